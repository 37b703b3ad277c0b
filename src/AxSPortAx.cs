/*
 * Hosts a COM serial-port control inside Windows Forms so that .NET code can call the control's
 * methods and properties and receive its events as ordinary .NET events. AxHost creates the COM
 * object from the class id passed to the constructor, and AttachInterfaces then casts it to
 * SPortLib.ISPortAx and stores it in ocx. Every public method and property forwards straight to
 * ocx and throws InvalidActiveXStateException while ocx is still null. CreateSink connects an
 * AxSPortAxEventMulticaster to the control's _ISPortAxEvents connection point, and DetachSink
 * breaks that link. Incoming events reach subscribers through the internal RaiseOnOn methods,
 * which invoke private delegate fields that the public event accessors fill under a lock on the
 * instance.
 */
namespace AxSPortLib
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// DefaultEvent makes OnRxChar the event a designer wires up by default. The ClsidAttribute
    /// carries the same class id string that the constructor passes to AxHost.
    /// DesignTimeVisible(true) lets the control appear on design surfaces.
    /// </summary>
    [DefaultEvent("OnRxChar"), ClsidAttribute("{14e95046-bec7-46d2-b9e3-74b1ad14ac65}"), DesignTimeVisible(true)]
    public class AxSPortAx : AxHost
    {
        /// <summary>
        /// The control's COM interface, assigned only in AttachInterfaces. It is null until that
        /// has run, and it stays null if the cast there failed. Each public member checks it before
        /// use and throws instead of making a call on null.
        /// </summary>
        private SPortLib.ISPortAx ocx;
        /// <summary>
        /// The sink object handed to the connection point in CreateSink. It is built with a
        /// reference back to this host, which is how the control's callbacks can reach the
        /// RaiseOnOn methods below.
        /// </summary>
        private AxSPortAxEventMulticaster eventMulticaster;
        /// <summary>
        /// The connection made in CreateSink and closed by DetachSink. It remains null when
        /// CreateSink's constructor call threw, and DetachSink copes with that through its catch.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// The private backing delegates for the public events follow, one field per event. The add
        /// and remove accessors combine handlers into them, and the matching RaiseOnOn method
        /// invokes them. Events without data use plain EventHandler, and the others use the
        /// _ISPortAxEvents_ handler types that carry event arguments.
        /// </summary>
        private _ISPortAxEvents_OnRxCharEventHandler OnOnRxCharEvent;
        private _ISPortAxEvents_OnCTSEventHandler OnOnCTSEvent;
        private _ISPortAxEvents_OnDSREventHandler OnOnDSREvent;
        private _ISPortAxEvents_OnRingEventHandler OnOnRingEvent;
        private EventHandler OnOnBreakEvent;
        private _ISPortAxEvents_OnDCDEventHandler OnOnDCDEvent;
        private EventHandler OnOnTxEmptyEvent;
        private EventHandler OnOnRxFlagEvent;
        private _ISPortAxEvents_OnCommEventEventHandler OnOnCommEventEvent;
        private _ISPortAxEvents_OnCommErrorEventHandler OnOnCommErrorEvent;
        private EventHandler OnOnLatencyExpiryEvent;
        private _ISPortAxEvents_OnPortAddedEventHandler OnOnPortAddedEvent;
        private _ISPortAxEvents_OnPortRemovedEventHandler OnOnPortRemovedEvent;
        private EventHandler OnOnChangePortsListEvent;

        /// <summary>
        /// Passes the class id string to AxHost, which uses it to create the COM object later.
        /// Nothing else is set up here, so until AttachInterfaces runs, every wrapped member throws
        /// InvalidActiveXStateException.
        /// </summary>
        public AxSPortAx() : base("14e95046-bec7-46d2-b9e3-74b1ad14ac65")
        {
        }

        /// <summary>
        /// Forwards count unchanged and returns whatever object the control produces. The runtime
        /// type of that object is decided by the control, so callers must check or cast it
        /// themselves.
        /// </summary>
        public virtual object ReadVariant(int count)
        {
            // ocx is null before AttachInterfaces has run, or after its cast failed. The exception
            // records the member name and that a method call was attempted, which lets the caller
            // tell which call hit an unready control.
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ReadVariant", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ReadVariant(count);
        }

        /// <summary>
        /// Passes data to the control as given and returns the control's int result unchanged. No
        /// conversion or validation is done on this side, so a null or an unexpected object type is
        /// for the control to accept or reject.
        /// </summary>
        public virtual int WriteVariant(object data)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("WriteVariant", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.WriteVariant(data);
        }

        /// <summary>
        /// Forwards to the control's SetXon with no arguments. Like every wrapper here, it fails
        /// with InvalidActiveXStateException rather than NullReferenceException when the control is
        /// not attached.
        /// </summary>
        public virtual void SetXon()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetXon", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetXon();
        }

        /// <summary>
        /// Forwards to the control's SetXoff with no arguments. It is the counterpart of SetXon
        /// above and uses the same guard on ocx.
        /// </summary>
        public virtual void SetXoff()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetXoff", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetXoff();
        }

        /// <summary>
        /// Asks the control about the named port and returns its bool answer. The port string is
        /// passed through without checks, so a null, empty or unknown name is handled entirely by
        /// the control.
        /// </summary>
        public virtual bool PortIsAvaliable(string port)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PortIsAvaliable", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PortIsAvaliable(port);
        }

        /// <summary>
        /// Forwards mSecs unchanged. This wrapper does no range check, so zero or negative values
        /// reach the control exactly as given.
        /// </summary>
        public virtual void SetLatencyExpiry(int mSecs)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetLatencyExpiry", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetLatencyExpiry(mSecs);
        }

        /// <summary>
        /// The @ prefix lets the keyword string serve as the parameter name. The text goes to the
        /// control unchanged.
        /// </summary>
        public virtual void InitString(string @string)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InitString", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InitString(@string);
        }

        /// <summary>
        /// Returns the control's name for the port at iNumber. The index is forwarded unchanged,
        /// and which indexes are valid, and what comes back for one out of range, is decided by the
        /// control.
        /// </summary>
        public virtual string GetPortName(int iNumber)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetPortName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPortName(iNumber);
        }

        /// <summary>
        /// Returns the control's bool result for opening the named port. The IsOpened property can
        /// be read afterwards to see the state the control reports.
        /// </summary>
        public virtual bool Open(string port)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Open", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Open(port);
        }

        /// <summary>
        /// Returns the control's bool result for closing the port. The wrapper keeps no open or
        /// closed state of its own, so IsOpened is the only place to check.
        /// </summary>
        public virtual bool Close()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Close", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Close();
        }

        /// <summary>
        /// Both parameters are out, so the caller's variables are overwritten with whatever the
        /// control writes. buf is a single byte, as declared on the control's interface. The int
        /// result is returned unchanged.
        /// </summary>
        public virtual int Read(out byte buf, out int count)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Read", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Read(out buf, out count);
        }

        /// <summary>
        /// buf is passed by reference and count by value, both straight to the control. The
        /// control's int result is returned unchanged.
        /// </summary>
        public virtual int Write(ref byte buf, int count)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Write", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Write(ref buf, count);
        }

        /// <summary>
        /// Returns the string the control produces. Whether that string is empty or null when
        /// nothing is available is up to the control.
        /// </summary>
        public virtual string ReadStr()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ReadStr", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ReadStr();
        }

        /// <summary>
        /// Sends the text to the control unchanged and returns its int result as is.
        /// </summary>
        public virtual int WriteStr(string @string)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("WriteStr", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.WriteStr(@string);
        }

        /// <summary>
        /// Returns the control's bool result. No local buffer exists in this wrapper, so nothing on
        /// the .NET side is cleared.
        /// </summary>
        public virtual bool PurgeQueue()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PurgeQueue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PurgeQueue();
        }

        /// <summary>
        /// Exposed under a different name because Control already defines Handle as the window
        /// handle. This property returns the control's own Handle value instead. DispId ties the
        /// property to the control's dispatch id 8, and Hidden stops designers from serializing it.
        /// </summary>
        [DispId(8), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CtlHandle
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CtlHandle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Handle;
            }
        }

        /// <summary>
        /// Read-only view of the state the control reports. The guard applies here too, so reading
        /// IsOpened before the control is attached throws rather than returning false.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(9)]
        public virtual bool IsOpened
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IsOpened", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IsOpened;
            }
        }

        /// <summary>
        /// Write-only, because only a setter is declared, so the value cannot be read back through
        /// this wrapper. Browsable(false) keeps it out of the property grid, since a grid would
        /// have no value to show.
        /// </summary>
        [DispId(10), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool DTR
        {
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DTR", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DTR = value;
            }
        }

        /// <summary>
        /// Write-only like DTR, with the same Browsable(false) and Hidden attributes. The bool is
        /// handed to the control unchanged.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), DispId(11)]
        public virtual bool RTS
        {
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RTS", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RTS = value;
            }
        }

        /// <summary>
        /// Read-only count reported by the control, fetched on every read. It is never cached, so
        /// two reads in a row can differ as data arrives.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(12)]
        public virtual int InCount
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("InCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InCount;
            }
        }

        /// <summary>
        /// A byte in both directions with no range check here. The control decides which values it
        /// accepts and what happens with others.
        /// </summary>
        [DispId(13), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual byte Databits
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Databits", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Databits;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Databits", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Databits = value;
            }
        }

        /// <summary>
        /// An int passed both ways without interpretation. Any meaning of individual bits belongs
        /// to the control, not to this wrapper.
        /// </summary>
        [DispId(14), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int MonitorEvents
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MonitorEvents", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MonitorEvents;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MonitorEvents", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MonitorEvents = value;
            }
        }

        /// <summary>
        /// A byte forwarded in both directions. The encoding of parity choices is set by the
        /// control.
        /// </summary>
        [DispId(15), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual byte Parity
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Parity", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Parity;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Parity", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Parity = value;
            }
        }

        /// <summary>
        /// DispId is written in hex from here on. 0x10 is 16, continuing the sequence after
        /// MonitorEvents at 14 and Parity at 15. This is a read-only line state taken live from the
        /// control.
        /// </summary>
        [DispId(0x10), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CTS
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CTS", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CTS;
            }
        }

        /// <summary>
        /// Read-only, with the value read from the control each time. DispId 0x11 is 17.
        /// </summary>
        [DispId(0x11), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DSR
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DSR", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DSR;
            }
        }

        /// <summary>
        /// A byte passed both ways unchanged. The valid codes are whatever the control accepts.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x12)]
        public virtual byte StopBits
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("StopBits", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StopBits;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("StopBits", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StopBits = value;
            }
        }

        /// <summary>
        /// An int forwarded unchanged in both directions. How the value combines options is defined
        /// by the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x13)]
        public virtual int HandShake
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("HandShake", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HandShake;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("HandShake", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HandShake = value;
            }
        }

        /// <summary>
        /// An int forwarded unchanged in both directions, with no checks on this side.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(20)]
        public virtual int FlowReplace
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FlowReplace", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FlowReplace;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FlowReplace", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FlowReplace = value;
            }
        }

        /// <summary>
        /// The getter and setter forward to the control without bounds checks. How this value
        /// relates to XOffLimit and the buffer sizes is enforced, if at all, by the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x15)]
        public virtual int XOnLimit
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("XOnLimit", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.XOnLimit;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("XOnLimit", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.XOnLimit = value;
            }
        }

        /// <summary>
        /// An int forwarded unchanged, and the companion of XOnLimit above.
        /// </summary>
        [DispId(0x16), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int XOffLimit
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("XOffLimit", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.XOffLimit;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("XOffLimit", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.XOffLimit = value;
            }
        }

        /// <summary>
        /// A single byte value stored by the control. The wrapper neither validates nor caches it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x17)]
        public virtual byte CharEof
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CharEof", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CharEof;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CharEof", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CharEof = value;
            }
        }

        /// <summary>
        /// A byte forwarded in both directions, following the same pattern as CharEof.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x18)]
        public virtual byte CharError
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CharError", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CharError;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CharError", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CharError = value;
            }
        }

        /// <summary>
        /// A byte forwarded in both directions with no local state.
        /// </summary>
        [DispId(0x19), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual byte CharBreak
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CharBreak", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CharBreak;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CharBreak", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CharBreak = value;
            }
        }

        /// <summary>
        /// A byte forwarded in both directions. DispId 0x1a is 26.
        /// </summary>
        [DispId(0x1a), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual byte CharEvent
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CharEvent", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CharEvent;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CharEvent", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CharEvent = value;
            }
        }

        /// <summary>
        /// A byte forwarded unchanged. No check stops it from being set to the same value as
        /// CharXOff.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x1b)]
        public virtual byte CharXOn
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CharXOn", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CharXOn;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CharXOn", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CharXOn = value;
            }
        }

        /// <summary>
        /// A byte forwarded unchanged, and the partner of CharXOn.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x1c)]
        public virtual byte CharXOff
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CharXOff", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CharXOff;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CharXOff", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CharXOff = value;
            }
        }

        /// <summary>
        /// Read-only count taken from the control on each read. Like InCount, it is never cached.
        /// </summary>
        [DispId(0x1d), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int OutCount
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OutCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OutCount;
            }
        }

        /// <summary>
        /// DispId 30 is decimal here while its neighbours are hex (0x1f is 31). The int is
        /// forwarded unchanged, and MaxBaud can be read to see the control's reported upper value.
        /// </summary>
        [DispId(30), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int BaudRate
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BaudRate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BaudRate;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BaudRate", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BaudRate = value;
            }
        }

        /// <summary>
        /// An int forwarded unchanged. Whether a new size takes effect at once or only on the next
        /// Open is decided by the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x1f)]
        public virtual int InBufferSize
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("InBufferSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InBufferSize;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("InBufferSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.InBufferSize = value;
            }
        }

        /// <summary>
        /// An int forwarded unchanged, mirroring InBufferSize.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x20)]
        public virtual int OutBufferSize
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OutBufferSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OutBufferSize;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OutBufferSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OutBufferSize = value;
            }
        }

        /// <summary>
        /// Write-only and hidden from the grid, like DTR and RTS. Setting true or false is passed
        /// straight to the control.
        /// </summary>
        [DispId(0x21), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool Break
        {
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Break", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Break = value;
            }
        }

        /// <summary>
        /// This is the first of five timeout properties, each a plain int passed both ways. The
        /// wrapper does no unit conversion or range check, so zero and negative values reach the
        /// control as given.
        /// </summary>
        [DispId(0x22), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TimeoutReadInterval
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TimeoutReadInterval", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TimeoutReadInterval;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TimeoutReadInterval", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TimeoutReadInterval = value;
            }
        }

        /// <summary>
        /// An int forwarded unchanged in both directions.
        /// </summary>
        [DispId(0x23), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TimeoutReadTotalMultiplier
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TimeoutReadTotalMultiplier", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TimeoutReadTotalMultiplier;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TimeoutReadTotalMultiplier", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TimeoutReadTotalMultiplier = value;
            }
        }

        /// <summary>
        /// An int forwarded unchanged in both directions.
        /// </summary>
        [DispId(0x24), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TimeoutReadTotalConstant
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TimeoutReadTotalConstant", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TimeoutReadTotalConstant;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TimeoutReadTotalConstant", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TimeoutReadTotalConstant = value;
            }
        }

        /// <summary>
        /// An int forwarded unchanged in both directions.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x25)]
        public virtual int TimeoutWriteTotalMultiplier
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TimeoutWriteTotalMultiplier", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TimeoutWriteTotalMultiplier;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TimeoutWriteTotalMultiplier", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TimeoutWriteTotalMultiplier = value;
            }
        }

        /// <summary>
        /// The last timeout property, an int forwarded unchanged in both directions.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x26)]
        public virtual int TimeoutWriteTotalConstant
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TimeoutWriteTotalConstant", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TimeoutWriteTotalConstant;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TimeoutWriteTotalConstant", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TimeoutWriteTotalConstant = value;
            }
        }

        /// <summary>
        /// Read-only line state queried from the control each time. DispId 0x27 is 39.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x27)]
        public virtual bool DCD
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DCD", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DCD;
            }
        }

        /// <summary>
        /// Read-only count from the control. It can change between reads, so a loop using it with
        /// GetPortName should read it once and tolerate a changed list.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x29)]
        public virtual int CountPorts
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CountPorts", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CountPorts;
            }
        }

        /// <summary>
        /// A bool forwarded in both directions. DispId jumps to 0x2d (45) here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x2d)]
        public virtual bool BlockMode
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BlockMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BlockMode;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BlockMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BlockMode = value;
            }
        }

        /// <summary>
        /// Read-only capability value reported by the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x2e)]
        public virtual int MaxOutQueue
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MaxOutQueue", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MaxOutQueue;
            }
        }

        /// <summary>
        /// Read-only capability value reported by the control.
        /// </summary>
        [DispId(0x2f), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int MaxInQueue
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MaxInQueue", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MaxInQueue;
            }
        }

        /// <summary>
        /// Read-only value from the control. Nothing in this wrapper stops BaudRate from being set
        /// above it.
        /// </summary>
        [DispId(0x30), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int MaxBaud
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MaxBaud", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MaxBaud;
            }
        }

        /// <summary>
        /// Read-only int reported by the control, returned without interpretation.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x31)]
        public virtual int ProvSubType
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ProvSubType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ProvSubType;
            }
        }

        /// <summary>
        /// DispId 50 is decimal, equal to 0x32, so the sequence continues without a gap. The value
        /// is read-only and passed through as is.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(50)]
        public virtual int ProvCapabilities
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ProvCapabilities", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ProvCapabilities;
            }
        }

        /// <summary>
        /// Read-only int from the control.
        /// </summary>
        [DispId(0x33), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int SettableParams
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SettableParams", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SettableParams;
            }
        }

        /// <summary>
        /// Read-only int from the control.
        /// </summary>
        [DispId(0x34), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int SettableData
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SettableData", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SettableData;
            }
        }

        /// <summary>
        /// Read-only int from the control. DispId 0x35 is 53.
        /// </summary>
        [DispId(0x35), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int SettableStopParity
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SettableStopParity", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SettableStopParity;
            }
        }

        /// <summary>
        /// Read-only string taken from the control. Whether it is empty when no port is open is up
        /// to the control.
        /// </summary>
        [DispId(0x36), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string FullDeviceName
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FullDeviceName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FullDeviceName;
            }
        }

        /// <summary>
        /// Read-only line state. DispId 0x39 is 57.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x39)]
        public virtual bool RING
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RING", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RING;
            }
        }

        /// <summary>
        /// A bool forwarded in both directions. DispId 60 is decimal.
        /// </summary>
        [DispId(60), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool EnableAutoDetectPorts
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableAutoDetectPorts", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EnableAutoDetectPorts;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableAutoDetectPorts", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EnableAutoDetectPorts = value;
            }
        }

        /// <summary>
        /// MethodImplOptions.Synchronized makes add and remove lock on this instance. Without that
        /// lock, two threads subscribing at once could each combine from the same old delegate, and
        /// one handler would be lost.
        /// </summary>
        public event _ISPortAxEvents_OnRxCharEventHandler OnRxChar
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate combination appends value to the invocation list. Adding the same
                // handler twice makes it run twice per event, and one removal takes off only the
                // last copy.
                this.OnOnRxCharEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnOnRxCharEvent -= value;
            }
        }

        /// <summary>
        /// Same locked add and remove pattern as OnRxChar, here backed by OnOnCTSEvent.
        /// </summary>
        public event _ISPortAxEvents_OnCTSEventHandler OnCTS
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnOnCTSEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnOnCTSEvent -= value;
            }
        }

        /// <summary>
        /// Locked add and remove backed by OnOnDSREvent.
        /// </summary>
        public event _ISPortAxEvents_OnDSREventHandler OnDSR
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnOnDSREvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnOnDSREvent -= value;
            }
        }

        /// <summary>
        /// Locked add and remove backed by OnOnRingEvent.
        /// </summary>
        public event _ISPortAxEvents_OnRingEventHandler OnRing
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnOnRingEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnOnRingEvent -= value;
            }
        }

        /// <summary>
        /// Uses plain EventHandler, so subscribers receive EventArgs with no data from the control.
        /// </summary>
        public event EventHandler OnBreak
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnOnBreakEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnOnBreakEvent -= value;
            }
        }

        /// <summary>
        /// Locked add and remove backed by OnOnDCDEvent.
        /// </summary>
        public event _ISPortAxEvents_OnDCDEventHandler OnDCD
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnOnDCDEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnOnDCDEvent -= value;
            }
        }

        /// <summary>
        /// A plain EventHandler event with no data, backed by OnOnTxEmptyEvent.
        /// </summary>
        public event EventHandler OnTxEmpty
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnOnTxEmptyEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnOnTxEmptyEvent -= value;
            }
        }

        /// <summary>
        /// A plain EventHandler event with no data, backed by OnOnRxFlagEvent.
        /// </summary>
        public event EventHandler OnRxFlag
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnOnRxFlagEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnOnRxFlagEvent -= value;
            }
        }

        /// <summary>
        /// Locked add and remove backed by OnOnCommEventEvent.
        /// </summary>
        public event _ISPortAxEvents_OnCommEventEventHandler OnCommEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnOnCommEventEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnOnCommEventEvent -= value;
            }
        }

        /// <summary>
        /// Locked add and remove backed by OnOnCommErrorEvent.
        /// </summary>
        public event _ISPortAxEvents_OnCommErrorEventHandler OnCommError
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnOnCommErrorEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnOnCommErrorEvent -= value;
            }
        }

        /// <summary>
        /// A plain EventHandler event with no data, backed by OnOnLatencyExpiryEvent.
        /// </summary>
        public event EventHandler OnLatencyExpiry
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnOnLatencyExpiryEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnOnLatencyExpiryEvent -= value;
            }
        }

        /// <summary>
        /// Locked add and remove backed by OnOnPortAddedEvent.
        /// </summary>
        public event _ISPortAxEvents_OnPortAddedEventHandler OnPortAdded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnOnPortAddedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnOnPortAddedEvent -= value;
            }
        }

        /// <summary>
        /// Locked add and remove backed by OnOnPortRemovedEvent.
        /// </summary>
        public event _ISPortAxEvents_OnPortRemovedEventHandler OnPortRemoved
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnOnPortRemovedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnOnPortRemovedEvent -= value;
            }
        }

        /// <summary>
        /// A plain EventHandler event with no data, backed by OnOnChangePortsListEvent.
        /// </summary>
        public event EventHandler OnChangePortsList
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnOnChangePortsListEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Omitting this. changes nothing, because it names the same backing field as the
                // add accessor. Removing a handler that was never added leaves the field as it
                // was.
                OnOnChangePortsListEvent -= value;
            }
        }

        /// <summary>
        /// AxHost calls this after AttachInterfaces, when it is time to start receiving events. The
        /// catch means a failure here leaves the control usable for calls but with no events
        /// delivered.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The sink must exist before the cookie, because the cookie constructor registers
                // this object with the control.
                this.eventMulticaster = new AxSPortAxEventMulticaster(this);
                // ConnectionPointCookie looks up the control's connection point for
                // _ISPortAxEvents and advises it with the multicaster. It needs ocx, so
                // AttachInterfaces must have run first. If ocx is null or the point is missing,
                // the constructor throws, the catch discards that, and cookie stays null.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(SPortLib._ISPortAxEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this when the control is being torn down, so that the COM object stops
        /// calling back into a host that is going away.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // When cookie is null because CreateSink failed, this call throws, and the catch
                // drops it. Otherwise Disconnect unadvises the sink, after which no RaiseOnOn call
                // comes from the control.
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this once the COM object exists. It is the only place ocx is assigned.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // GetOcx returns the underlying COM object, and the cast fails if that object does
                // not implement ISPortAx. The catch then leaves ocx null, so every wrapped member
                // throws InvalidActiveXStateException instead of failing later in a less clear
                // way.
                this.ocx = (SPortLib.ISPortAx)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Callable only from inside this assembly. It passes sender and e to every handler
        /// subscribed to OnRxChar, in the order they were added, and does nothing when none is
        /// subscribed. If a handler throws, the handlers after it are skipped and the exception
        /// propagates to the caller of this method.
        /// </summary>
        internal void RaiseOnOnRxChar(object sender, _ISPortAxEvents_OnRxCharEvent e)
        {
            if (this.OnOnRxCharEvent != null)
            {
                this.OnOnRxCharEvent(sender, e);
            }
        }

        /// <summary>
        /// Invokes the OnCTS handlers with the given sender and arguments. The null test skips the
        /// call when there are no subscribers.
        /// </summary>
        internal void RaiseOnOnCTS(object sender, _ISPortAxEvents_OnCTSEvent e)
        {
            if (this.OnOnCTSEvent != null)
            {
                this.OnOnCTSEvent(sender, e);
            }
        }

        /// <summary>
        /// Invokes the OnDSR handlers. With no subscribers, the call is a no-op.
        /// </summary>
        internal void RaiseOnOnDSR(object sender, _ISPortAxEvents_OnDSREvent e)
        {
            if (this.OnOnDSREvent != null)
            {
                this.OnOnDSREvent(sender, e);
            }
        }

        /// <summary>
        /// Invokes the OnRing handlers. With no subscribers, the call is a no-op.
        /// </summary>
        internal void RaiseOnOnRing(object sender, _ISPortAxEvents_OnRingEvent e)
        {
            if (this.OnOnRingEvent != null)
            {
                this.OnOnRingEvent(sender, e);
            }
        }

        /// <summary>
        /// Passes EventArgs through unchanged to the OnBreak handlers, since this event carries no
        /// data of its own.
        /// </summary>
        internal void RaiseOnOnBreak(object sender, EventArgs e)
        {
            if (this.OnOnBreakEvent != null)
            {
                this.OnOnBreakEvent(sender, e);
            }
        }

        /// <summary>
        /// Invokes the OnDCD handlers. With no subscribers, the call is a no-op.
        /// </summary>
        internal void RaiseOnOnDCD(object sender, _ISPortAxEvents_OnDCDEvent e)
        {
            if (this.OnOnDCDEvent != null)
            {
                this.OnOnDCDEvent(sender, e);
            }
        }

        /// <summary>
        /// Passes EventArgs through unchanged to the OnTxEmpty handlers. With no subscribers, the
        /// call is a no-op.
        /// </summary>
        internal void RaiseOnOnTxEmpty(object sender, EventArgs e)
        {
            if (this.OnOnTxEmptyEvent != null)
            {
                this.OnOnTxEmptyEvent(sender, e);
            }
        }

        /// <summary>
        /// Passes EventArgs through unchanged to the OnRxFlag handlers.
        /// </summary>
        internal void RaiseOnOnRxFlag(object sender, EventArgs e)
        {
            if (this.OnOnRxFlagEvent != null)
            {
                this.OnOnRxFlagEvent(sender, e);
            }
        }

        /// <summary>
        /// Invokes the OnCommEvent handlers with the event object as given. Any values it carries
        /// are not inspected here.
        /// </summary>
        internal void RaiseOnOnCommEvent(object sender, _ISPortAxEvents_OnCommEventEvent e)
        {
            if (this.OnOnCommEventEvent != null)
            {
                this.OnOnCommEventEvent(sender, e);
            }
        }

        /// <summary>
        /// Invokes the OnCommError handlers. Error details travel only in e, and this method
        /// neither logs them nor acts on them.
        /// </summary>
        internal void RaiseOnOnCommError(object sender, _ISPortAxEvents_OnCommErrorEvent e)
        {
            if (this.OnOnCommErrorEvent != null)
            {
                this.OnOnCommErrorEvent(sender, e);
            }
        }

        /// <summary>
        /// Passes EventArgs through unchanged to the OnLatencyExpiry handlers.
        /// </summary>
        internal void RaiseOnOnLatencyExpiry(object sender, EventArgs e)
        {
            if (this.OnOnLatencyExpiryEvent != null)
            {
                this.OnOnLatencyExpiryEvent(sender, e);
            }
        }

        /// <summary>
        /// Invokes the OnPortAdded handlers with the event object as given.
        /// </summary>
        internal void RaiseOnOnPortAdded(object sender, _ISPortAxEvents_OnPortAddedEvent e)
        {
            if (this.OnOnPortAddedEvent != null)
            {
                this.OnOnPortAddedEvent(sender, e);
            }
        }

        /// <summary>
        /// Invokes the OnPortRemoved handlers with the event object as given.
        /// </summary>
        internal void RaiseOnOnPortRemoved(object sender, _ISPortAxEvents_OnPortRemovedEvent e)
        {
            if (this.OnOnPortRemovedEvent != null)
            {
                this.OnOnPortRemovedEvent(sender, e);
            }
        }

        /// <summary>
        /// Passes EventArgs through unchanged to the OnChangePortsList handlers. With no
        /// subscribers, the call is a no-op.
        /// </summary>
        internal void RaiseOnOnChangePortsList(object sender, EventArgs e)
        {
            if (this.OnOnChangePortsListEvent != null)
            {
                this.OnOnChangePortsListEvent(sender, e);
            }
        }
    }
}
