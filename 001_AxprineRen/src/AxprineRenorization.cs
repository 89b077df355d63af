/*
 * Hosts a COM ActiveX control on a Windows Forms surface and passes calls through to it. AxHost
 * creates the control from the class id, and AttachInterfaces casts it to _prineRenorization and
 * stores it in ocx. After that, every method and property checks ocx, throws
 * InvalidActiveXStateException while it is null, and otherwise calls straight through. CreateSink
 * connects an event multicaster to the control's __prineRenorization connection point, and
 * DetachSink disconnects it through the stored cookie. CodeStatusChange handlers live in a private
 * delegate field that RaiseOnCodeStatusChange invokes.
 */
namespace AxprineRen
{
    using prineRen;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// DefaultEvent makes CodeStatusChange the event the designer wires on double-click; the Clsid
    /// attribute carries the same class id that the constructor passes to the base class.
    /// </summary>
    [DefaultEvent("CodeStatusChange"), DesignTimeVisible(true), AxHost.Clsid("{cbbde59f-e1d1-11d2-8b2e-004033919348}")]
    public class AxprineRenorization : AxHost
    {
        /// <summary>
        /// Typed view of the live control; it stays null until the cast in AttachInterfaces
        /// succeeds, and the null check in every member relies on that.
        /// </summary>
        private _prineRenorization ocx;
        private AxprineRenorizationEventMulticaster eventMulticaster;
        /// <summary>
        /// Cookie returned by the connection point; DetachSink needs it to unhook the sink.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// Backing delegate for CodeStatusChange; it is null whenever no handler is attached.
        /// </summary>
        private __prineRenorization_CodeStatusChangeEventHandler CodeStatusChangeEvent;

        public event __prineRenorization_CodeStatusChangeEventHandler CodeStatusChange
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot lose
            // a handler while the combined delegate is rebuilt.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.CodeStatusChangeEvent = (__prineRenorization_CodeStatusChangeEventHandler) Delegate.Combine(this.CodeStatusChangeEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove yields null once the last handler is removed, which is why
                // RaiseOnCodeStatusChange checks for null.
                this.CodeStatusChangeEvent = (__prineRenorization_CodeStatusChangeEventHandler) Delegate.Remove(this.CodeStatusChangeEvent, value);
            }
        }

        /// <summary>
        /// AxHost uses this class id string to create the COM object that the wrapper hosts.
        /// </summary>
        public AxprineRenorization() : base("cbbde59f-e1d1-11d2-8b2e-004033919348")
        {
        }

        protected override void AttachInterfaces()
        {
            try
            {
                // If the object does not implement _prineRenorization, the cast throws and the
                // exception is swallowed, leaving ocx null so that every later member call raises
                // InvalidActiveXStateException instead.
                this.ocx = (_prineRenorization) this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Internal entry point that lets code in this assembly raise CodeStatusChange on this
        /// host's subscribers; with no subscribers it does nothing.
        /// </summary>
        internal void RaiseOnCodeStatusChange(object sender, __prineRenorization_CodeStatusChangeEvent e)
        {
            if (this.CodeStatusChangeEvent != null)
            {
                this.CodeStatusChangeEvent(sender, e);
            }
        }

        protected override void CreateSink()
        {
            try
            {
                // The multicaster is built around this host and registered as the sink for the
                // control's __prineRenorization event interface; any failure here is swallowed,
                // which leaves cookie unset and delivers no events.
                this.eventMulticaster = new AxprineRenorizationEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(__prineRenorization));
            }
            catch (Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // If CreateSink never set cookie, this call throws and the catch swallows it, so
                // detaching does nothing in that case.
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Every method and property below follows one pattern: when ocx is null it throws
        /// InvalidActiveXStateException naming the member and the kind of access, and otherwise it
        /// returns the control's own result unchanged.
        /// </summary>
        public virtual prineRen.AuthErrorCodes ApplyCode()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("ApplyCode", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ApplyCode();
        }

        /// <summary>
        /// nDays is passed by reference, so after the call the caller's variable holds whatever
        /// value the control left in it.
        /// </summary>
        public virtual prineRen.AuthErrorCodes EnableTrial(ref int nDays)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("EnableTrial", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.EnableTrial(ref nDays);
        }

        /// <summary>
        /// sAuthCode is passed by reference, like nDays above, and the control's boolean result is
        /// returned as is.
        /// </summary>
        public virtual bool SetAuthCode(ref string sAuthCode)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("SetAuthCode", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetAuthCode(ref sAuthCode);
        }

        public virtual prineRen.AuthTrialStatus TrialPeriodStatus()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("TrialPeriodStatus", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TrialPeriodStatus();
        }

        /// <summary>
        /// Hidden from designer serialization, so the value is not written into generated form
        /// code; ComAliasName marks the COM side as an unsigned OLE color.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1745027076), ComAliasName("System.UInt32")]
        public virtual Color CtlForeColor
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CtlForeColor", ActiveXInvokeKind.PropertyGet);
                }
                // AxHost's helper converts the OLE color to a Color; for example, an OLE value of
                // 0x0000FF, whose low byte holds red, comes back with red 255 and green and blue
                // 0.
                return GetColorFromOleColor(this.ocx.ForeColor);
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CtlForeColor", ActiveXInvokeKind.PropertySet);
                }
                // The setter does the reverse conversion before it hands the value to the control.
                this.ocx.ForeColor = GetOleColorFromColor(value);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("System.UInt32"), DispId(1745027075)]
        public virtual Color CtlBackColor
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CtlBackColor", ActiveXInvokeKind.PropertyGet);
                }
                // Same conversion as CtlForeColor, applied to the control's BackColor.
                return GetColorFromOleColor(this.ocx.BackColor);
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CtlBackColor", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BackColor = GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// Browsable(false) also keeps this property out of the property grid; it is read-only and
        /// returns the control's own object.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1745027074)]
        public virtual prineRen.ListFeatures ListFeatures
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ListFeatures", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ListFeatures;
            }
        }

        /// <summary>
        /// Read-only integer taken directly from the control, with no decoding of its bits here.
        /// </summary>
        [DispId(1745027073), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AuthorizationFlags
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("AuthorizationFlags", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AuthorizationFlags;
            }
        }

        /// <summary>
        /// Read and written straight through, with no validation of the value on this side.
        /// </summary>
        [DispId(1745027072), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ApplicationID
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ApplicationID", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ApplicationID;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ApplicationID", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ApplicationID = value;
            }
        }

        /// <summary>
        /// Read-only; the wrapper applies no range check to what the control reports.
        /// </summary>
        [DispId(1745027116), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TrialDaysRemaining
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("TrialDaysRemaining", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TrialDaysRemaining;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1745027115)]
        public virtual int RegisteredFlags
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("RegisteredFlags", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RegisteredFlags;
            }
        }

        /// <summary>
        /// The three order button properties pass values unchanged in both directions, so strings
        /// reach the control without any checks.
        /// </summary>
        [DispId(1745027119), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string OrderBtnText
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("OrderBtnText", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OrderBtnText;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("OrderBtnText", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OrderBtnText = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1745027118)]
        public virtual string OrderBtnURL
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("OrderBtnURL", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OrderBtnURL;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("OrderBtnURL", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OrderBtnURL = value;
            }
        }

        [DispId(1745027117), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool OrderBtnVisible
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("OrderBtnVisible", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OrderBtnVisible;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("OrderBtnVisible", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OrderBtnVisible = value;
            }
        }
    }
}
