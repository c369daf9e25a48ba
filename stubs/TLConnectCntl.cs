// Stand-in for the vendor's TLConnect ActiveX control (TLCONNECTLib.TLConnectCntl) and for the COM plumbing
// that creates it and hands it to AxHost on Windows; neither can be had here. It keeps what it is told,
// and its Deliver and SnapShot calls play the server's part.
namespace TLCONNECTLib {
    using System.Collections.Generic;
    using System.Reflection;
    using System.Windows.Forms;
    using AxTLCONNECTLib;
    
    
    public class TLConnectCntl : ITLConnectCntl {
        public string ServerUrl;
        public string ReaderPath;
        public int EventMode;
        public List<string> Requests = new List<string>();
        public _ITLConnectCntlEvents Sink;
        private Dictionary<int, string> rows = new Dictionary<int, string>();
        
        // What COM and AxHost do on Windows: create the control, attach it to the wrapper and advise the wrapper's sink.
        public static TLConnectCntl Attach(AxTLConnectCntl host) {
            TLConnectCntl control = new TLConnectCntl();
            typeof(AxHost).GetField("instance", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(host, control);
            typeof(AxTLConnectCntl).GetMethod("AttachInterfaces", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(host, null);
            // The sink is handed over directly, so the wrapper's CreateSink and its
            // connection-point cookie are never used here.
            control.Sink = new AxTLConnectCntlEventMulticaster(host);
            return control;
        }
        
        public void SetServerUrl(string newVal) {
            this.ServerUrl = newVal;
        }
        
        public void SetReaderPath(string newVal) {
            this.ReaderPath = newVal;
        }
        
        public void SetEventMode(int lMode) {
            this.EventMode = lMode;
        }
        
        public void AddTrustData(string newVal) {
            this.Requests.Add("AddTrustData " + newVal);
        }
        
        public void AddAnafimData(string newVal) {
            this.Requests.Add("AddAnafimData " + newVal);
        }
        
        public void AddClientData(string newVal) {
            this.Requests.Add("AddClientData " + newVal);
        }
        
        public void Restart() {
            this.Sink.OnStatus("reading " + this.ReaderPath + " from " + this.ServerUrl + ", event mode " + this.EventMode + ", " + this.Requests.Count + " requests");
        }
        
        public void StopReader() {
            this.Sink.OnStatus("stopped " + this.ReaderPath);
        }
        
        public string get_QueryNewData(int iQueryId) {
            string found;
            return this.rows.TryGetValue(iQueryId, out found) ? found : null;
        }
        
        public void Deliver(int iQueryId, int lNrNum, string rows) {
            this.rows[iQueryId] = rows;
            this.Sink.OnNewData(iQueryId, lNrNum, rows);
        }
        
        public void SnapShot(int iEventId) {
            this.Sink.OnSnapShotEvent(iEventId);
        }
    }
}
