/*
 * Hosts a COM ActiveX control, identified by its class ID, inside Windows Forms through AxHost,
 * and exposes its file and Loop properties and its Play, PlayTimes, Stop and AboutBox calls. Each
 * wrapper member forwards straight to the typed interface held in ocx, which AttachInterfaces
 * fills from GetOcx. Until ocx is set, each member throws InvalidActiveXStateException. CreateSink
 * connects an event sink to the control's event interface through a connection point, and
 * DetachSink disconnects it. All three hooks swallow their exceptions, so a failed attach leaves
 * every forwarded member throwing instead of the host failing.
 */
namespace AxMCIACTIVEXCONTROLLib {
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Windows.Forms;
    
    
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{1a9139d0-5f94-11d3-acb9-0040c7296c9e}")]
    public class AxMCIActiveXcontrol : System.Windows.Forms.AxHost {
        /// <summary>
        /// Typed COM interface of the hosted control; it stays null until AttachInterfaces
        /// succeeds, and the null check in every member relies on that.
        /// </summary>
        private MCIACTIVEXCONTROLLib._DMCIActiveXcontrol ocx;
        private AxMCIActiveXcontrolEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection between the control's event source and eventMulticaster, kept so DetachSink
        /// can disconnect it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        public AxMCIActiveXcontrol() : 
                base("1a9139d0-5f94-11d3-acb9-0040c7296c9e") {
            // Registers AboutBox as the about-box delegate, so AxHost routes its about-box request
            // to the control's own AboutBox method.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(AboutBox));
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual string file {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("file", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.file;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("file", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.file = value;
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual bool Loop {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Loop", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Loop;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Loop", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Loop = value;
            }
        }
        
        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AboutBox();
        }
        
        /// <summary>
        /// Passes times to the control unchanged, since this wrapper does no range check of its
        /// own.
        /// </summary>
        public virtual void PlayTimes(int times) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("PlayTimes", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.PlayTimes(times);
        }
        
        public virtual void Stop() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Stop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Stop();
        }
        
        public virtual void Play() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Play", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Play();
        }
        
        protected override void CreateSink() {
            // Create the sink and register it with the ActiveX control
            try {
                eventMulticaster = new AxMCIActiveXcontrolEventMulticaster(this);
                // Uses this.ocx as the event source, so it expects AttachInterfaces to have set
                // ocx first; if this throws, cookie stays unset.
                cookie = new AxHost.ConnectionPointCookie(this.ocx, eventMulticaster, typeof(MCIACTIVEXCONTROLLib._DMCIActiveXcontrolEvents));
            }
            catch (Exception ) {
            }
        }
        
        protected override void DetachSink() {
            // Detach the event sink
            try {
                // Exceptions here are discarded, so a failed disconnect is not passed back to
                // AxHost.
                this.cookie.Disconnect();
            }
            catch (Exception) {
            }
        }
        
        protected override void AttachInterfaces() {
            // Attach to the ActiveX control's interface
            try {
                // If the object returned by GetOcx does not implement the interface, the cast
                // throws, the exception is swallowed and ocx stays null.
                this.ocx = ((MCIACTIVEXCONTROLLib._DMCIActiveXcontrol)(this.GetOcx()));
            }
            catch (Exception ) {
            }
        }
    }

    /// <summary>
    /// Sink object that implements the control's event interface and keeps a reference to the host
    /// control that CreateSink built it for.
    /// </summary>
    public class AxMCIActiveXcontrolEventMulticaster : MCIACTIVEXCONTROLLib._DMCIActiveXcontrolEvents {
        private AxMCIActiveXcontrol parent;
        
        public AxMCIActiveXcontrolEventMulticaster(AxMCIActiveXcontrol parent) {
            this.parent = parent;
        }
    }
}
