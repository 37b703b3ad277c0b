/*
 * Turns sink callbacks from the SPortLib serial-port COM object into .NET events on an AxSPortAx
 * control. Each callback reaches AxSPortAxEventMulticaster, which packs its arguments into a new
 * single-field event object (or a plain EventArgs when there are none) and passes it to a matching
 * RaiseOnOn method on the parent control, with the parent as sender. The delegates at the end give
 * handler signatures for the nine event types that carry a value. Nothing is stored between
 * callbacks except the parent reference.
 */
namespace AxSPortLib
{


    /// <summary>
    /// Each event class here holds one public field set by its constructor; the multicaster builds
    /// a new instance per callback and never reads the field back after raising.
    /// </summary>
    public class _ISPortAxEvents_OnRxCharEvent
    {
                        /// <summary>
                        /// Copied unchanged from the lCount argument of OnRxChar, with no range
                        /// check.
                        /// </summary>
                        public int lCount;
        public _ISPortAxEvents_OnRxCharEvent(int lCount)
        {
            this.lCount = lCount;
        }
    }



    public class _ISPortAxEvents_OnCTSEvent
    {
                        /// <summary>
                        /// Line-state classes such as this one carry the bool exactly as the
                        /// callback delivered it.
                        /// </summary>
                        public bool bCts;
        public _ISPortAxEvents_OnCTSEvent(bool bCts)
        {
            this.bCts = bCts;
        }
    }



    public class _ISPortAxEvents_OnDSREvent
    {
                        public bool bDsr;
        public _ISPortAxEvents_OnDSREvent(bool bDsr)
        {
            this.bDsr = bDsr;
        }
    }



    public class _ISPortAxEvents_OnRingEvent
    {
                        public bool bRing;
        public _ISPortAxEvents_OnRingEvent(bool bRing)
        {
            this.bRing = bRing;
        }
    }



    public class _ISPortAxEvents_OnDCDEvent
    {
                        public bool bDcd;
        public _ISPortAxEvents_OnDCDEvent(bool bDcd)
        {
            this.bDcd = bDcd;
        }
    }



    public class _ISPortAxEvents_OnCommEventEvent
    {
                        /// <summary>
                        /// The raw int from OnCommEvent is stored as is; nothing here maps it to
                        /// named values.
                        /// </summary>
                        public int lEvent;
        public _ISPortAxEvents_OnCommEventEvent(int lEvent)
        {
            this.lEvent = lEvent;
        }
    }



    public class _ISPortAxEvents_OnCommErrorEvent
    {
                        /// <summary>
                        /// Likewise the raw int from OnCommError, with no translation or
                        /// validation.
                        /// </summary>
                        public int lError;
        public _ISPortAxEvents_OnCommErrorEvent(int lError)
        {
            this.lError = lError;
        }
    }



    public class _ISPortAxEvents_OnPortAddedEvent
    {
                        /// <summary>
                        /// Stored exactly as received, including null or empty strings.
                        /// </summary>
                        public string name;
        public _ISPortAxEvents_OnPortAddedEvent(string name)
        {
            this.name = name;
        }
    }



    public class _ISPortAxEvents_OnPortRemovedEvent
    {
                        public string name;
        public _ISPortAxEvents_OnPortRemovedEvent(string name)
        {
            this.name = name;
        }
    }



    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxSPortAxEventMulticaster : SPortLib._ISPortAxEvents
    {
        /// <summary>
        /// Target of every forwarded callback; the constructor does not check it, so a null parent
        /// throws NullReferenceException on the first event.
        /// </summary>
        AxSPortAx parent;

        public AxSPortAxEventMulticaster(AxSPortAx parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Same pattern for each callback: wrap the arguments in a fresh object, then call the
        /// parent's raise method with the parent as sender rather than this multicaster.
        /// </summary>
        public virtual void OnRxChar(int lCount)
        {
            _ISPortAxEvents_OnRxCharEvent e = new _ISPortAxEvents_OnRxCharEvent(lCount);
            parent.RaiseOnOnRxChar(parent, e);
        }

        public virtual void OnCTS(bool bCts)
        {
            _ISPortAxEvents_OnCTSEvent e = new _ISPortAxEvents_OnCTSEvent(bCts);
            parent.RaiseOnOnCTS(parent, e);
        }

        public virtual void OnDSR(bool bDsr)
        {
            _ISPortAxEvents_OnDSREvent e = new _ISPortAxEvents_OnDSREvent(bDsr);
            parent.RaiseOnOnDSR(parent, e);
        }

        public virtual void OnRing(bool bRing)
        {
            _ISPortAxEvents_OnRingEvent e = new _ISPortAxEvents_OnRingEvent(bRing);
            parent.RaiseOnOnRing(parent, e);
        }

        /// <summary>
        /// Callbacks without arguments, such as this one, pass a new System.EventArgs instead of a
        /// dedicated class.
        /// </summary>
        public virtual void OnBreak()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnBreak(parent, e);
        }

        public virtual void OnDCD(bool bDcd)
        {
            _ISPortAxEvents_OnDCDEvent e = new _ISPortAxEvents_OnDCDEvent(bDcd);
            parent.RaiseOnOnDCD(parent, e);
        }

        public virtual void OnTxEmpty()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnTxEmpty(parent, e);
        }

        public virtual void OnRxFlag()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnRxFlag(parent, e);
        }

        public virtual void OnCommEvent(int lEvent)
        {
            _ISPortAxEvents_OnCommEventEvent e = new _ISPortAxEvents_OnCommEventEvent(lEvent);
            parent.RaiseOnOnCommEvent(parent, e);
        }

        public virtual void OnCommError(int lError)
        {
            _ISPortAxEvents_OnCommErrorEvent e = new _ISPortAxEvents_OnCommErrorEvent(lError);
            parent.RaiseOnOnCommError(parent, e);
        }

        public virtual void OnLatencyExpiry()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnLatencyExpiry(parent, e);
        }

        /// <summary>
        /// Port names pass through untouched, so added and removed events may report names in any
        /// form the COM object supplies.
        /// </summary>
        public virtual void OnPortAdded(string name)
        {
            _ISPortAxEvents_OnPortAddedEvent e = new _ISPortAxEvents_OnPortAddedEvent(name);
            parent.RaiseOnOnPortAdded(parent, e);
        }

        public virtual void OnPortRemoved(string name)
        {
            _ISPortAxEvents_OnPortRemovedEvent e = new _ISPortAxEvents_OnPortRemovedEvent(name);
            parent.RaiseOnOnPortRemoved(parent, e);
        }

        /// <summary>
        /// The last forwarded callback; it carries no port name, so a handler that needs the
        /// current list has to query it itself.
        /// </summary>
        public virtual void OnChangePortsList()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnChangePortsList(parent, e);
        }
    }



    /// <summary>
    /// Delegates exist only for the nine event classes with a field; the EventArgs-only callbacks
    /// have no delegate declared here.
    /// </summary>
    public delegate void _ISPortAxEvents_OnCTSEventHandler(object sender,_ISPortAxEvents_OnCTSEvent e);

    public delegate void _ISPortAxEvents_OnCommErrorEventHandler(object sender,_ISPortAxEvents_OnCommErrorEvent e);

    public delegate void _ISPortAxEvents_OnCommEventEventHandler(object sender,_ISPortAxEvents_OnCommEventEvent e);

    public delegate void _ISPortAxEvents_OnDCDEventHandler(object sender,_ISPortAxEvents_OnDCDEvent e);

    public delegate void _ISPortAxEvents_OnDSREventHandler(object sender,_ISPortAxEvents_OnDSREvent e);

    public delegate void _ISPortAxEvents_OnPortAddedEventHandler(object sender,_ISPortAxEvents_OnPortAddedEvent e);

    public delegate void _ISPortAxEvents_OnPortRemovedEventHandler(object sender,_ISPortAxEvents_OnPortRemovedEvent e);

    public delegate void _ISPortAxEvents_OnRingEventHandler(object sender,_ISPortAxEvents_OnRingEvent e);

    /// <summary>
    /// Declared last, though OnRxChar is the first callback in the multicaster; the order of these
    /// delegates carries no meaning.
    /// </summary>
    public delegate void _ISPortAxEvents_OnRxCharEventHandler(object sender,_ISPortAxEvents_OnRxCharEvent e);
};
