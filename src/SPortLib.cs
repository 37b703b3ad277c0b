/*
 * Declares the two interfaces that join the AxSPortAx wrapper to the control. ISPortAx carries the
 * wrapper's calls into the control, and _ISPortAxEvents carries the control's notifications back
 * to the sink it was built with. In this program SPortAx implements ISPortAx and takes the
 * multicaster as its sink, so WriteStr on one wrapper can come back as OnRxChar on another.
 */
namespace SPortLib
{


    /// <summary>
    /// The control's interface, as AxSPortAx calls it through ocx.
    /// </summary>
    public interface ISPortAx
    {
        /// <summary>
        /// object stands for a COM VARIANT: SPortAx returns a byte[] from ReadVariant and accepts a
        /// byte[] or a string in WriteVariant.
        /// </summary>
        object ReadVariant(int count);
        int WriteVariant(object data);
        void SetXon();
        void SetXoff();
        bool PortIsAvaliable(string port);
        void SetLatencyExpiry(int mSecs);
        void InitString(string @string);
        string GetPortName(int iNumber);
        bool Open(string port);
        bool Close();
        int Read(out byte buf, out int count);
        /// <summary>
        /// buf is the first of count consecutive bytes passed by reference, so ref array[i] sends
        /// from index i onward; SPortAx.Write reads them through a pointer.
        /// </summary>
        int Write(ref byte buf, int count);
        string ReadStr();
        int WriteStr(string @string);
        bool PurgeQueue();

        int Handle { get; }
        bool IsOpened { get; }
        /// <summary>
        /// DTR and RTS are set-only lines that this end drives; what the far end drives is read
        /// back through CTS, DSR and DCD.
        /// </summary>
        bool DTR { set; }
        bool RTS { set; }
        int InCount { get; }
        byte Databits { get; set; }
        int MonitorEvents { get; set; }
        byte Parity { get; set; }
        bool CTS { get; }
        bool DSR { get; }
        byte StopBits { get; set; }
        int HandShake { get; set; }
        int FlowReplace { get; set; }
        int XOnLimit { get; set; }
        int XOffLimit { get; set; }
        byte CharEof { get; set; }
        byte CharError { get; set; }
        byte CharBreak { get; set; }
        byte CharEvent { get; set; }
        byte CharXOn { get; set; }
        byte CharXOff { get; set; }
        int OutCount { get; }
        int BaudRate { get; set; }
        int InBufferSize { get; set; }
        int OutBufferSize { get; set; }
        bool Break { set; }
        int TimeoutReadInterval { get; set; }
        int TimeoutReadTotalMultiplier { get; set; }
        int TimeoutReadTotalConstant { get; set; }
        int TimeoutWriteTotalMultiplier { get; set; }
        int TimeoutWriteTotalConstant { get; set; }
        bool DCD { get; }
        int CountPorts { get; }
        bool BlockMode { get; set; }
        int MaxOutQueue { get; }
        int MaxInQueue { get; }
        int MaxBaud { get; }
        int ProvSubType { get; }
        int ProvCapabilities { get; }
        int SettableParams { get; }
        int SettableData { get; }
        int SettableStopParity { get; }
        string FullDeviceName { get; }
        bool RING { get; }
        bool EnableAutoDetectPorts { get; set; }
    }



    /// <summary>
    /// The control's event interface, implemented by AxSPortAxEventMulticaster.
    /// </summary>
    public interface _ISPortAxEvents
    {
        void OnRxChar(int lCount);
        void OnCTS(bool bCts);
        void OnDSR(bool bDsr);
        void OnRing(bool bRing);
        void OnBreak();
        void OnDCD(bool bDcd);
        void OnTxEmpty();
        void OnRxFlag();
        void OnCommEvent(int lEvent);
        void OnCommError(int lError);
        void OnLatencyExpiry();
        void OnPortAdded(string name);
        void OnPortRemoved(string name);
        void OnChangePortsList();
    }
}
