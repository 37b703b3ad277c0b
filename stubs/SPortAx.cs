// Stand-in for the serial-port ActiveX control, for the serial ports it drives and for the ActiveX
// host that creates it and connects its events, none of which exist under Mono. Each port is one
// end of a virtual null-modem cable. It is not the control: it only lets AxSPortAx run here.
namespace SPortLib
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using AxSPortLib;

    public class SPortAx : ISPortAx
    {
        // Win32 EV_... event mask bits, CE_... error flags and COMMPROP values.
        const int EV_RXCHAR = 0x1, EV_RXFLAG = 0x2, EV_TXEMPTY = 0x4, EV_CTS = 0x8, EV_DSR = 0x10,
            EV_RLSD = 0x20, EV_BREAK = 0x40, EV_ERR = 0x80, EV_RING = 0x100;
        const int CE_RXOVER = 0x1, CE_FRAME = 0x8;
        const int BAUD_USER = 0x10000000, PST_RS232 = 1, MaxQueue = 0x10000;

        /// <summary>
        /// One end of a cable. Dtr, Rts and Ring are the lines this end drives or sees.
        /// </summary>
        class Port
        {
            public string Name;
            public Port Peer;
            public SPortAx Owner;
            public bool Dtr, Rts, Ring;
        }

        static readonly SortedDictionary<string, Port> ports = new SortedDictionary<string, Port>(StringComparer.Ordinal);
        static readonly List<SPortAx> controls = new List<SPortAx>();
        static readonly Encoding latin1 = Encoding.GetEncoding("iso-8859-1");
        static int handles;

        readonly _ISPortAxEvents sink;
        readonly Timer latency;
        readonly List<byte> inQueue = new List<byte>();
        readonly List<byte> outQueue = new List<byte>();
        Port end;
        int handle;
        int latencyMs;
        int baudRate = 9600;
        byte databits = 8, parity, stopBits;
        int inBufferSize = 4096, outBufferSize = 4096;

        SPortAx(_ISPortAxEvents sink)
        {
            this.sink = sink;
            // System.Threading.Timer calls back on a thread-pool thread, so OnLatencyExpiry
            // reaches handlers away from the thread that wrote or read the data.
            this.latency = new Timer(state => sink.OnLatencyExpiry(), null, Timeout.Infinite, Timeout.Infinite);
            this.MonitorEvents = 0x1FF;
            this.CharXOn = 0x11;
            this.CharXOff = 0x13;
        }

        /// <summary>
        /// Plugs a cable: adds two ports joined to each other.
        /// </summary>
        public static void Plug(string port, string peer)
        {
            Port a = new Port { Name = port }, b = new Port { Name = peer, Peer = a };
            a.Peer = b;
            ports.Add(port, a);
            ports.Add(peer, b);
            PortsChanged(new[] { port, peer }, (s, name) => s.OnPortAdded(name));
        }

        /// <summary>
        /// Pulls the cable out: removes the port and its peer, closing them where open.
        /// </summary>
        public static void Unplug(string port)
        {
            Port p = ports[port];
            foreach (Port gone in new[] { p, p.Peer })
            {
                if (gone.Owner != null)
                {
                    gone.Owner.Close();
                }
                ports.Remove(gone.Name);
            }
            PortsChanged(new[] { p.Name, p.Peer.Name }, (s, name) => s.OnPortRemoved(name));
        }

        /// <summary>
        /// Sets the ring indicator seen at port, as a modem on the line would.
        /// </summary>
        public static void Ring(string port, bool on)
        {
            Port p = ports[port];
            if (p.Ring != on)
            {
                p.Ring = on;
                if (p.Owner != null)
                {
                    p.Owner.Raise(EV_RING, s => s.OnRing(on));
                }
            }
        }

        /// <summary>
        /// Does what the ActiveX host does on Windows: creates the control, hands it to the wrapper
        /// and connects the wrapper's multicaster as its event sink.
        /// </summary>
        public static SPortAx Attach(AxSPortAx host)
        {
            // On Windows, AxHost creates the control itself and the wrapper connects its
            // multicaster through a COM connection point. Here the control is built around the
            // multicaster directly. Reflection sets AxHost's private instance field and calls the
            // wrapper's AttachInterfaces, so the wrapper takes this object as its control.
            SPortAx control = new SPortAx(new AxSPortAxEventMulticaster(host));
            typeof(System.Windows.Forms.AxHost).GetField("instance", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(host, control);
            typeof(AxSPortAx).GetMethod("AttachInterfaces", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(host, null);
            controls.Add(control);
            return control;
        }

        static void PortsChanged(string[] names, Action<_ISPortAxEvents, string> each)
        {
            foreach (SPortAx control in controls.Where(c => c.EnableAutoDetectPorts))
            {
                foreach (string name in names)
                {
                    each(control.sink, name);
                }
                control.sink.OnChangePortsList();
            }
        }

        static int Settable(int value, int low, int high, string name)
        {
            if (value < low || value > high)
            {
                throw new ArgumentOutOfRangeException(name, value, "Not settable on this port.");
            }
            return value;
        }

        /// <summary>
        /// Raises an event that the mask lets through, followed by OnCommEvent.
        /// </summary>
        void Raise(int ev, Action<_ISPortAxEvents> raise)
        {
            if ((this.MonitorEvents & ev) != 0)
            {
                raise(this.sink);
                this.sink.OnCommEvent(ev);
            }
        }

        bool SameLine(SPortAx other)
        {
            return baudRate == other.baudRate && databits == other.databits && parity == other.parity && stopBits == other.stopBits;
        }

        int Send(byte[] data)
        {
            if (end == null)
            {
                return 0;
            }
            // On a real port without flow control, bytes go onto the wire whether or not the far
            // end is open, and unread ones are lost. Here, while the peer is closed, they wait in
            // outQueue up to OutBufferSize, anything beyond is dropped, and the returned count
            // says how many were kept.
            int count = end.Peer.Owner != null ? data.Length : Math.Min(data.Length, Math.Max(0, outBufferSize - outQueue.Count));
            outQueue.AddRange(data.Take(count));
            Flush();
            return count;
        }

        /// <summary>
        /// Sends the queued bytes when the far end is open.
        /// </summary>
        void Flush()
        {
            SPortAx receiver = end.Peer.Owner;
            if (receiver == null || outQueue.Count == 0)
            {
                return;
            }
            byte[] data = outQueue.ToArray();
            outQueue.Clear();
            receiver.Receive(data, SameLine(receiver));
            Raise(EV_TXEMPTY, s => s.OnTxEmpty());
        }

        void Receive(byte[] data, bool framed)
        {
            // A real receiver whose baud, data bits, parity or stop bits differ from the sender's
            // still gets bytes, garbled. Here the whole block is dropped and a single CE_FRAME
            // error is raised instead.
            if (!framed)
            {
                Raise(EV_ERR, s => s.OnCommError(CE_FRAME));
                return;
            }
            int count = Math.Min(data.Length, Math.Max(0, inBufferSize - inQueue.Count));
            inQueue.AddRange(data.Take(count));
            if (count > 0)
            {
                if (latencyMs > 0)
                {
                    latency.Change(latencyMs, Timeout.Infinite);
                }
                Raise(EV_RXCHAR, s => s.OnRxChar(count));
                if (Array.IndexOf(data, this.CharEvent, 0, count) >= 0)
                {
                    Raise(EV_RXFLAG, s => s.OnRxFlag());
                }
            }
            if (count < data.Length)
            {
                Raise(EV_ERR, s => s.OnCommError(CE_RXOVER));
            }
        }

        byte[] Take(int count)
        {
            byte[] data = inQueue.Take(count).ToArray();
            inQueue.RemoveRange(0, data.Length);
            return data;
        }

        public object ReadVariant(int count)
        {
            return Take(count);
        }

        public int WriteVariant(object data)
        {
            if (data is byte[])
            {
                return Send((byte[])data);
            }
            if (data is string)
            {
                return WriteStr((string)data);
            }
            throw new ArgumentException("A variant of byte[] or string is expected.", "data");
        }

        public void SetXon()
        {
            Send(new[] { this.CharXOn });
        }

        public void SetXoff()
        {
            Send(new[] { this.CharXOff });
        }

        public bool PortIsAvaliable(string port)
        {
            Port p;
            return ports.TryGetValue(port, out p) && p.Owner == null;
        }

        public void SetLatencyExpiry(int mSecs)
        {
            latencyMs = mSecs;
            if (mSecs == 0)
            {
                latency.Change(Timeout.Infinite, Timeout.Infinite);
            }
        }

        /// <summary>
        /// Reads settings such as "baud=19200 parity=E data=7 stop=2"; any subset, in any case.
        /// </summary>
        public void InitString(string @string)
        {
            int baud = baudRate, data = databits, par = parity, stop = stopBits;
            foreach (string setting in @string.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = setting.Split('=');
                string value = pair.Length == 2 ? pair[1].ToUpperInvariant() : "";
                switch (pair[0].ToLowerInvariant())
                {
                    case "baud":
                        baud = int.TryParse(value, out baud) ? baud : -1;
                        break;
                    case "data":
                        data = int.TryParse(value, out data) ? data : -1;
                        break;
                    case "parity":
                        par = Array.IndexOf(new[] { "N", "O", "E", "M", "S" }, value);
                        break;
                    case "stop":
                        stop = Array.IndexOf(new[] { "1", "1.5", "2" }, value);
                        break;
                    default:
                        throw new ArgumentException("Unknown setting: " + setting, "string");
                }
            }
            Settable(baud, 1, int.MaxValue, "baud");
            Settable(data, 5, 8, "data");
            Settable(par, 0, 4, "parity");
            Settable(stop, 0, 2, "stop");
            baudRate = baud;
            databits = (byte)data;
            parity = (byte)par;
            stopBits = (byte)stop;
        }

        public string GetPortName(int iNumber)
        {
            return ports.Keys.ElementAt(iNumber);
        }

        public bool Open(string port)
        {
            Port p;
            if (end != null || !ports.TryGetValue(port, out p) || p.Owner != null)
            {
                return false;
            }
            end = p;
            p.Owner = this;
            handle = ++handles;
            if (p.Peer.Owner != null)
            {
                p.Peer.Owner.Flush();
            }
            return true;
        }

        public bool Close()
        {
            if (end == null)
            {
                return false;
            }
            DTR = false;
            RTS = false;
            end.Owner = null;
            end = null;
            handle = 0;
            PurgeQueue();
            latency.Change(Timeout.Infinite, Timeout.Infinite);
            return true;
        }

        public int Read(out byte buf, out int count)
        {
            byte[] data = Take(1);
            count = data.Length;
            buf = count == 1 ? data[0] : (byte)0;
            return count;
        }

        public unsafe int Write(ref byte buf, int count)
        {
            byte[] data = new byte[count];
            fixed (byte* p = &buf)
            {
                for (int i = 0; i < count; i++)
                {
                    data[i] = p[i];
                }
            }
            return Send(data);
        }

        public string ReadStr()
        {
            return latin1.GetString(Take(inQueue.Count));
        }

        public int WriteStr(string @string)
        {
            return Send(latin1.GetBytes(@string));
        }

        public bool PurgeQueue()
        {
            inQueue.Clear();
            outQueue.Clear();
            return end != null;
        }

        public int Handle
        {
            get { return handle; }
        }

        public bool IsOpened
        {
            get { return end != null; }
        }

        /// <summary>
        /// This end's DTR is the peer's DSR and DCD.
        /// </summary>
        public bool DTR
        {
            set
            {
                if (end != null && end.Dtr != value)
                {
                    end.Dtr = value;
                    if (end.Peer.Owner != null)
                    {
                        end.Peer.Owner.Raise(EV_DSR, s => s.OnDSR(value));
                        end.Peer.Owner.Raise(EV_RLSD, s => s.OnDCD(value));
                    }
                }
            }
        }

        /// <summary>
        /// This end's RTS is the peer's CTS.
        /// </summary>
        public bool RTS
        {
            set
            {
                if (end != null && end.Rts != value)
                {
                    end.Rts = value;
                    if (end.Peer.Owner != null)
                    {
                        end.Peer.Owner.Raise(EV_CTS, s => s.OnCTS(value));
                    }
                }
            }
        }

        public bool Break
        {
            // A Win32 break state holds the line until it is cleared. Here each set to true only
            // raises one OnBreak at an open peer, and false does nothing.
            set
            {
                if (value && end != null && end.Peer.Owner != null)
                {
                    end.Peer.Owner.Raise(EV_BREAK, s => s.OnBreak());
                }
            }
        }

        public bool CTS
        {
            get { return end != null && end.Peer.Rts; }
        }

        public bool DSR
        {
            get { return end != null && end.Peer.Dtr; }
        }

        public bool DCD
        {
            get { return end != null && end.Peer.Dtr; }
        }

        public bool RING
        {
            get { return end != null && end.Ring; }
        }

        public int InCount
        {
            get { return inQueue.Count; }
        }

        public int OutCount
        {
            get { return outQueue.Count; }
        }

        public int BaudRate
        {
            get { return baudRate; }
            set { baudRate = Settable(value, 1, int.MaxValue, "BaudRate"); }
        }

        public byte Databits
        {
            get { return databits; }
            set { databits = (byte)Settable(value, 5, 8, "Databits"); }
        }

        public byte Parity
        {
            get { return parity; }
            set { parity = (byte)Settable(value, 0, 4, "Parity"); }
        }

        public byte StopBits
        {
            get { return stopBits; }
            set { stopBits = (byte)Settable(value, 0, 2, "StopBits"); }
        }

        public int InBufferSize
        {
            get { return inBufferSize; }
            set { inBufferSize = Settable(value, 1, MaxQueue, "InBufferSize"); }
        }

        public int OutBufferSize
        {
            get { return outBufferSize; }
            set { outBufferSize = Settable(value, 1, MaxQueue, "OutBufferSize"); }
        }

        public int MonitorEvents { get; set; }
        /// <summary>
        /// HandShake, FlowReplace, the XOn/XOff limits and the timeouts below are the Win32 DCB and
        /// COMMTIMEOUTS settings that govern waiting and flow control. Here they are only stored:
        /// reads return at once with what is queued, and no flow control is applied.
        /// </summary>
        public int HandShake { get; set; }
        public int FlowReplace { get; set; }
        public int XOnLimit { get; set; }
        public int XOffLimit { get; set; }
        public byte CharEof { get; set; }
        public byte CharError { get; set; }
        public byte CharBreak { get; set; }
        public byte CharEvent { get; set; }
        public byte CharXOn { get; set; }
        public byte CharXOff { get; set; }
        public int TimeoutReadInterval { get; set; }
        public int TimeoutReadTotalMultiplier { get; set; }
        public int TimeoutReadTotalConstant { get; set; }
        public int TimeoutWriteTotalMultiplier { get; set; }
        public int TimeoutWriteTotalConstant { get; set; }
        public bool BlockMode { get; set; }
        public bool EnableAutoDetectPorts { get; set; }

        public int CountPorts
        {
            get { return ports.Count; }
        }

        public string FullDeviceName
        {
            get { return end == null ? "" : end.Name + " <-> " + end.Peer.Name; }
        }

        public int MaxInQueue
        {
            get { return MaxQueue; }
        }

        public int MaxOutQueue
        {
            get { return MaxQueue; }
        }

        /// <summary>
        /// BAUD_USER: any rate above zero.
        /// </summary>
        public int MaxBaud
        {
            get { return BAUD_USER; }
        }

        public int ProvSubType
        {
            get { return PST_RS232; }
        }

        /// <summary>
        /// PCF_DTRDSR, PCF_RTSCTS, PCF_RLSD, PCF_PARITY_CHECK, PCF_SETXCHAR, PCF_SPECIALCHARS.
        /// </summary>
        public int ProvCapabilities
        {
            get { return 0x1 | 0x2 | 0x4 | 0x8 | 0x20 | 0x100; }
        }

        /// <summary>
        /// SP_PARITY, SP_BAUD, SP_DATABITS, SP_STOPBITS, SP_HANDSHAKING.
        /// </summary>
        public int SettableParams
        {
            get { return 0x1 | 0x2 | 0x4 | 0x8 | 0x10; }
        }

        /// <summary>
        /// DATABITS_5 to DATABITS_8: the Databits setter takes 5 to 8.
        /// </summary>
        public int SettableData
        {
            get { return 0x1 | 0x2 | 0x4 | 0x8; }
        }

        /// <summary>
        /// STOPBITS_10, _15, _20 (StopBits 0 to 2) and PARITY_NONE to PARITY_SPACE (Parity 0 to 4).
        /// </summary>
        public int SettableStopParity
        {
            get { return 0x1 | 0x2 | 0x4 | 0x100 | 0x200 | 0x400 | 0x800 | 0x1000; }
        }
    }
}
