/*
 * Checks that AxTLConnectCntl forwards calls to an attached TLConnectCntl and turns the control's
 * callbacks into wrapper events, with the wrapper as the sender.
 */
namespace AxTLCONNECTLib.Tests {
    using System.Collections.Generic;
    using System.Windows.Forms;
    using TLCONNECTLib;
    using Xunit;
    
    
    public class AxTLConnectCntlTests {
        
        [Fact]
        public void CallsBeforeAttachingThrow() {
            AxTLConnectCntl reader = new AxTLConnectCntl();
            // No control is attached, so both the void call and the value-returning call throw
            // instead of doing nothing.
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => reader.Restart());
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => reader.get_QueryNewData(1));
        }
        
        [Fact]
        public void ConfigurationAndRequestsReachTheControlAndRestartAndStopReportStatus() {
            AxTLConnectCntl reader = new AxTLConnectCntl();
            TLConnectCntl control = TLConnectCntl.Attach(reader);
            List<object> senders = new List<object>();
            List<object> statuses = new List<object>();
            reader.OnStatus += (sender, e) => { senders.Add(sender); statuses.Add(e.vData); };
            reader.SetServerUrl("http://localhost/tl");
            reader.SetReaderPath("/dev/reader0");
            reader.SetEventMode(2);
            reader.AddTrustData("t");
            reader.AddAnafimData("a");
            reader.AddClientData("c");
            Assert.Equal("http://localhost/tl", control.ServerUrl);
            Assert.Equal("/dev/reader0", control.ReaderPath);
            Assert.Equal(2, control.EventMode);
            // Requests keeps the calls in order, each prefixed with the method name.
            Assert.Equal(new[] { "AddTrustData t", "AddAnafimData a", "AddClientData c" }, control.Requests);
            reader.Restart();
            reader.StopReader();
            // Restart and StopReader each raise OnStatus once, and the sender is the wrapper, not
            // the control.
            Assert.Equal(new object[] { reader, reader }, senders);
            Assert.Equal(2, statuses.Count);
            // The second status comes from StopReader, whose text is "stopped " followed by the
            // reader path.
            Assert.Contains("/dev/reader0", (string)statuses[1]);
        }
        
        [Fact]
        public void DeliveriesAndSnapshotsRaiseEventsAndQueryNewDataGivesTheRows() {
            AxTLConnectCntl reader = new AxTLConnectCntl();
            TLConnectCntl control = TLConnectCntl.Attach(reader);
            // These events fire before any handler is subscribed, so they must leave data and
            // snapshot untouched; query 3's rows are still stored.
            control.Deliver(3, 1, "unheard");
            control.SnapShot(1);
            _ITLConnectCntlEvents_OnNewDataEvent data = null;
            object dataSender = null;
            int snapshot = 0;
            reader.OnNewData += (sender, e) => { dataSender = sender; data = e; };
            reader.OnSnapShotEvent += (sender, e) => snapshot = e.iEventId;
            control.Deliver(5, 2, "r1;r2");
            control.SnapShot(9);
            Assert.Same(reader, dataSender);
            Assert.Equal(5, data.iQueryId);
            Assert.Equal(2, data.lNrNum);
            Assert.Equal("r1;r2", data.vData);
            Assert.Equal("r1;r2", reader.get_QueryNewData(5));
            // Query 6 was never delivered, so the lookup finds nothing and returns null.
            Assert.Null(reader.get_QueryNewData(6));
            Assert.Equal(9, snapshot);
        }
    }
}
