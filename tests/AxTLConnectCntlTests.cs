namespace AxTLCONNECTLib.Tests {
    using System.Windows.Forms;
    using Xunit;
    
    
    public class AxTLConnectCntlTests {
        
        [Fact]
        public void CallsBeforeAttachingThrow() {
            AxTLConnectCntl reader = new AxTLConnectCntl();
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => reader.Restart());
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => reader.get_QueryNewData(1));
        }
    }
}
