/*
 * Wraps a COM ActiveX control in a Windows Forms AxHost so it can sit on a form and be called from
 * managed code. AxHost calls AttachInterfaces to store the control's interface in ocx, and
 * CreateSink to connect an AxTLConnectCntlEventMulticaster to the control's event interface. Each
 * public method forwards to ocx and throws InvalidActiveXStateException while ocx is null. Events
 * from the control pass through the multicaster, which packs their arguments into small event
 * objects and hands them to the RaiseOn methods, which fire the matching managed events.
 */
#pragma warning disable 1591

namespace AxTLCONNECTLib {
    using System;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    
    
    ///<remarks>
    ///AxHost class to wrap ActiveX control TLCONNECTLib.TLConnectCntl
    ///</remarks>
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.ComponentModel.DefaultEvent("OnNewData")]
    [System.Windows.Forms.AxHost.ClsidAttribute("{3eb95010-a6f8-458f-b4b3-0b2610e312cf}")]
    public class AxTLConnectCntl : System.Windows.Forms.AxHost {
        /// <summary>
        /// Typed interface of the live control. It is null until AttachInterfaces succeeds, and
        /// every forwarding method checks it first.
        /// </summary>
        private TLCONNECTLib.ITLConnectCntl ocx;
        /// <summary>
        /// Receives COM event calls and relays them to this host; it is created in CreateSink.
        /// </summary>
        private AxTLConnectCntlEventMulticaster eventMulticaster;
        /// <summary>
        /// Keeps the connection point link open so events keep arriving; DetachSink disconnects it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// Passes the class ID to AxHost, which uses it to create the ActiveX control.
        /// </summary>
        public AxTLConnectCntl() : 
                base("3eb95010-a6f8-458f-b4b3-0b2610e312cf") {
        }
        /// <summary>
        /// Raised for each OnNewData call from the control, with this host as sender.
        /// </summary>
        public event _ITLConnectCntlEvents_OnNewDataEventHandler OnNewData;
        
        public event _ITLConnectCntlEvents_OnStatusEventHandler OnStatus;
        
        public event _ITLConnectCntlEvents_OnSnapShotEventEventHandler OnSnapShotEvent;
        
        /// <summary>
        /// The null check turns a call made before the control exists, or after its interface cast
        /// failed, into an InvalidActiveXStateException naming the method instead of a null
        /// reference error. The other forwarding methods follow the same pattern.
        /// </summary>
        public virtual void SetServerUrl(string newVal) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetServerUrl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetServerUrl(newVal);
        }
        
        /// <summary>
        /// Returns the string the control reports for the given query id, with no conversion or
        /// caching here.
        /// </summary>
        public virtual string get_QueryNewData(int iQueryId) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_QueryNewData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.get_QueryNewData(iQueryId);
        }
        
        public virtual void Restart() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Restart", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Restart();
        }
        
        public virtual void AddTrustData(string newVal) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddTrustData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddTrustData(newVal);
        }
        
        public virtual void AddAnafimData(string newVal) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddAnafimData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddAnafimData(newVal);
        }
        
        public virtual void AddClientData(string newVal) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddClientData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddClientData(newVal);
        }
        
        public virtual void SetReaderPath(string newVal) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetReaderPath", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetReaderPath(newVal);
        }
        
        public virtual void StopReader() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopReader", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StopReader();
        }
        
        /// <summary>
        /// lMode is passed through unchanged, and the control defines what it means.
        /// </summary>
        public virtual void SetEventMode(int lMode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetEventMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetEventMode(lMode);
        }
        
        /// <summary>
        /// Called by AxHost once the control exists. Any failure here, including ocx being null, is
        /// swallowed, so the host still loads but raises no events.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxTLConnectCntlEventMulticaster(this);
                // Registers the multicaster as a sink on the control's event interface. The
                // returned cookie is kept so the link can be disconnected later.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(TLCONNECTLib._ITLConnectCntlEvents));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Called by AxHost when the control is torn down. If CreateSink never set cookie, the
        /// exception from calling Disconnect on null is caught and ignored.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// If the object from GetOcx does not implement the interface, the cast throws and the
        /// exception is swallowed. ocx then stays null, so later method calls throw
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((TLCONNECTLib.ITLConnectCntl)(this.GetOcx()));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Called only by the multicaster. It skips firing when no handler is attached, because
        /// invoking a null delegate would throw.
        /// </summary>
        internal void RaiseOnOnNewData(object sender, _ITLConnectCntlEvents_OnNewDataEvent e) {
            if ((this.OnNewData != null)) {
                this.OnNewData(sender, e);
            }
        }
        
        internal void RaiseOnOnStatus(object sender, _ITLConnectCntlEvents_OnStatusEvent e) {
            if ((this.OnStatus != null)) {
                this.OnStatus(sender, e);
            }
        }
        
        internal void RaiseOnOnSnapShotEvent(object sender, _ITLConnectCntlEvents_OnSnapShotEventEvent e) {
            if ((this.OnSnapShotEvent != null)) {
                this.OnSnapShotEvent(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Carries the three OnNewData arguments as public fields, stored as received from the control.
    /// </summary>
    public class _ITLConnectCntlEvents_OnNewDataEvent {
        public int iQueryId;
        public int lNrNum;
        public object vData;
        
        public _ITLConnectCntlEvents_OnNewDataEvent(int iQueryId, int lNrNum, object vData) {
            this.iQueryId = iQueryId;
            this.lNrNum = lNrNum;
            this.vData = vData;
        }
    }
    
    /// <summary>
    /// vData is kept as an object, exactly as the control sent it.
    /// </summary>
    public class _ITLConnectCntlEvents_OnStatusEvent {
        public object vData;
        
        public _ITLConnectCntlEvents_OnStatusEvent(object vData) {
            this.vData = vData;
        }
    }
    
    /// <summary>
    /// Holds the single id sent with a snapshot event.
    /// </summary>
    public class _ITLConnectCntlEvents_OnSnapShotEventEvent {
        public int iEventId;
        
        public _ITLConnectCntlEvents_OnSnapShotEventEvent(int iEventId) {
            this.iEventId = iEventId;
        }
    }
    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented event interface to COM, so the control
    /// reaches these methods through that interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxTLConnectCntlEventMulticaster : TLCONNECTLib._ITLConnectCntlEvents {
        
        /// <summary>
        /// The host whose events this sink fires; it is set once in the constructor.
        /// </summary>
        private AxTLConnectCntl parent;
        
        public AxTLConnectCntlEventMulticaster(AxTLConnectCntl parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// Called by the control. It wraps the arguments and passes the host, not this sink, as
        /// sender, so handlers see the control they subscribed to.
        /// </summary>
        public virtual void OnNewData(int iQueryId, int lNrNum, object vData) {
            this.parent.RaiseOnOnNewData(parent, new _ITLConnectCntlEvents_OnNewDataEvent(iQueryId, lNrNum, vData));
        }
        
        public virtual void OnStatus(object vData) {
            this.parent.RaiseOnOnStatus(parent, new _ITLConnectCntlEvents_OnStatusEvent(vData));
        }
        
        public virtual void OnSnapShotEvent(int iEventId) {
            this.parent.RaiseOnOnSnapShotEvent(parent, new _ITLConnectCntlEvents_OnSnapShotEventEvent(iEventId));
        }
    }
    /// <summary>
    ///Represents the method that will handle the OnNewData event of a AxTLConnectCntl.
    ///</summary>
    public delegate void _ITLConnectCntlEvents_OnNewDataEventHandler(object sender, _ITLConnectCntlEvents_OnNewDataEvent e);
    /// <summary>
    ///Represents the method that will handle the OnSnapShotEvent event of a AxTLConnectCntl.
    ///</summary>
    public delegate void _ITLConnectCntlEvents_OnSnapShotEventEventHandler(object sender, _ITLConnectCntlEvents_OnSnapShotEventEvent e);
    /// <summary>
    ///Represents the method that will handle the OnStatus event of a AxTLConnectCntl.
    ///</summary>
    public delegate void _ITLConnectCntlEvents_OnStatusEventHandler(object sender, _ITLConnectCntlEvents_OnStatusEvent e);
}
#pragma warning restore 1591
