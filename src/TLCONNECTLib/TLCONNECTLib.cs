// The interfaces of the TLConnect control's type library, which tlbimp makes into Interop.TLCONNECTLib.dll on Windows,
// written here with the members that AxTLConnectCntl calls.
namespace TLCONNECTLib {
    
    
    /// <summary>
    /// AxTLConnectCntl forwards to these members by name, so changing one needs the matching
    /// wrapper method changed.
    /// </summary>
    public interface ITLConnectCntl {
        void SetServerUrl(string newVal);
        string get_QueryNewData(int iQueryId);
        void Restart();
        void AddTrustData(string newVal);
        void AddAnafimData(string newVal);
        void AddClientData(string newVal);
        void SetReaderPath(string newVal);
        void StopReader();
        void SetEventMode(int lMode);
    }
    
    /// <summary>
    /// The multicaster implements these, so a new event needs a member there.
    /// </summary>
    public interface _ITLConnectCntlEvents {
        void OnNewData(int iQueryId, int lNrNum, object vData);
        void OnStatus(object vData);
        void OnSnapShotEvent(int iEventId);
    }
}
