namespace AxSPortLib.Example
{
    using System;
    using SPortLib;

    /// <summary>
    /// Sends text from one port to the other over a null-modem cable, and shows the modem lines.
    /// Usage: Example [PORT1 PORT2 TEXT], by default COM1 COM2 "hello".
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                args = new[] { "COM1", "COM2", "hello" };
            }
            // The hardware of this example: one cable between COM1 and COM2.
            SPortAx.Plug("COM1", "COM2");
            AxSPortAx sender = new AxSPortAx(), receiver = new AxSPortAx();
            SPortAx.Attach(sender);
            SPortAx.Attach(receiver);
            receiver.OnRxChar += (s, e) => Console.WriteLine("received: " + receiver.ReadStr());
            receiver.OnDSR += (s, e) => Console.WriteLine("DSR " + (e.bDsr ? "on" : "off"));
            receiver.OnDCD += (s, e) => Console.WriteLine("DCD " + (e.bDcd ? "on" : "off"));
            receiver.OnCTS += (s, e) => Console.WriteLine("CTS " + (e.bCts ? "on" : "off"));
            string closed = !sender.Open(args[0]) ? args[0] : !receiver.Open(args[1]) ? args[1] : null;
            if (closed != null)
            {
                Console.Error.WriteLine("cannot open " + closed);
                return 1;
            }
            sender.InitString("baud=19200 parity=N data=8 stop=1");
            receiver.InitString("baud=19200 parity=N data=8 stop=1");
            sender.WriteStr(args[2]);
            sender.DTR = true;
            sender.RTS = true;
            return 0;
        }
    }
}
