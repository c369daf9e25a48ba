/*
 * Runs the TLConnect reader wrapper from the console. A call made before attaching is caught and
 * printed. The program then attaches the control, subscribes to its three events, configures and
 * restarts the reader, raises two deliveries and a snapshot, and stops the reader.
 */
namespace Example {
    using System;
    using System.Windows.Forms;
    using AxTLCONNECTLib;
    using TLCONNECTLib;
    
    
    public static class Program {
        
        // Usage: Example.exe SERVER_URL READER_PATH
        public static void Main(string[] args) {
            // args[0] is the server URL and args[1] is the reader path; if either is missing,
            // indexing args throws.
            AxTLConnectCntl reader = new AxTLConnectCntl();
            try {
                reader.SetServerUrl(args[0]);
            }
            catch (AxHost.InvalidActiveXStateException e) {
                Console.WriteLine("before attaching: " + e.Message);
            }
            TLConnectCntl control = TLConnectCntl.Attach(reader);
            reader.OnStatus += (sender, e) => Console.WriteLine("OnStatus: " + e.vData);
            reader.OnNewData += (sender, e) => Console.WriteLine("OnNewData: query " + e.iQueryId + ", " + e.lNrNum + " rows: " + reader.get_QueryNewData(e.iQueryId));
            reader.OnSnapShotEvent += (sender, e) => Console.WriteLine("OnSnapShotEvent: " + e.iEventId);
            // The URL is set again because the call before Attach did not reach the control.
            reader.SetServerUrl(args[0]);
            reader.SetReaderPath(args[1]);
            reader.SetEventMode(1);
            reader.AddTrustData("trust 1001");
            reader.AddAnafimData("anafim 2002");
            reader.AddClientData("client 3003");
            reader.Restart();
            // Deliver stores the rows before raising OnNewData, so the handler's get_QueryNewData
            // call returns "1001;1002" for query 1.
            control.Deliver(1, 2, "1001;1002");
            control.Deliver(2, 1, "3003");
            control.SnapShot(7);
            reader.StopReader();
            Console.WriteLine("the control was told: " + control.ServerUrl + ", " + control.ReaderPath + ", event mode " + control.EventMode + ", " + string.Join(", ", control.Requests));
        }
    }
}
