namespace AxSPortLib.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using SPortLib;
    using Xunit;

    /// <summary>
    /// Two wrappers with the stand-in attached, and one cable between COM1 and COM2.
    /// </summary>
    public class PortTests : IDisposable
    {
        readonly AxSPortAx a = Attached(), b = Attached();

        public PortTests()
        {
            SPortAx.Plug("COM1", "COM2");
        }

        public void Dispose()
        {
            // Unplug removes both COM1 and COM2 and closes any end still open. Without this, the
            // next test's Plug would call SortedDictionary.Add with keys that already exist, and
            // Add throws.
            SPortAx.Unplug("COM1");
        }

        static AxSPortAx Attached()
        {
            AxSPortAx port = new AxSPortAx();
            SPortAx.Attach(port);
            return port;
        }

        void OpenBoth()
        {
            Assert.True(a.Open("COM1"));
            Assert.True(b.Open("COM2"));
        }

        [Fact]
        public void FindsPorts()
        {
            Assert.Equal(2, a.CountPorts);
            // Port names follow the ordinal order of the sorted port table, so index 0 is COM1,
            // and a COM10 would sort before COM2.
            Assert.Equal(new[] { "COM1", "COM2" }, new[] { a.GetPortName(0), a.GetPortName(1) });
            Assert.True(a.PortIsAvaliable("COM2"));
            // Availability is per port, not per control: once b holds COM2, a sees it as taken
            // too.
            b.Open("COM2");
            Assert.False(a.PortIsAvaliable("COM2"));
            Assert.False(a.PortIsAvaliable("COM9"));
        }

        [Fact]
        public void OpensAndClosesAPort()
        {
            Assert.True(a.Open("COM1"));
            Assert.True(a.IsOpened);
            // The stub numbers handles from 1 on each Open and resets them to 0 on Close, so the
            // handle is nonzero only while the port is open.
            Assert.NotEqual(0, a.CtlHandle);
            Assert.Contains("COM1", a.FullDeviceName);
            Assert.Contains("COM2", a.FullDeviceName);
            Assert.True(a.Close());
            Assert.False(a.IsOpened);
            Assert.Equal(0, a.CtlHandle);
            Assert.False(a.Close());
        }

        [Fact]
        public void SetsTheLine()
        {
            a.BaudRate = 19200;
            a.Parity = 2;
            a.Databits = 7;
            a.StopBits = 2;
            // Keys are matched case-insensitively and values are upper-cased, so "e" gives parity
            // index 2 and stop=2 gives index 2. These are the same values a received through its
            // properties.
            b.InitString("BAUD=19200 parity=e data=7 stop=2");
            Assert.Equal(new[] { 19200, 2, 7, 2 }, new[] { b.BaudRate, b.Parity, b.Databits, b.StopBits });
            // Both ends must agree on all four settings, or Receive drops the block as a frame
            // error; that is why b is set to match a.
            OpenBoth();
            a.WriteStr("ok");
            Assert.Equal("ok", b.ReadStr());
        }

        [Fact]
        public void SendsAndReceives()
        {
            OpenBoth();
            List<int> arrived = new List<int>();
            b.OnRxChar += (s, e) => arrived.Add(e.lCount);
            // é is a single Latin-1 byte, so the five characters are five bytes and arrive as one
            // OnRxChar with count 5.
            Assert.Equal(5, a.WriteStr("h\u00e9llo"));
            Assert.Equal(5, b.InCount);
            Assert.Equal("h\u00e9llo", b.ReadStr());
            byte[] bytes = { 1, 2, 3 };
            // Passing ref bytes[1] with count 2 sends {2, 3}, starting at that element.
            Assert.Equal(2, a.Write(ref bytes[1], 2));
            byte buf;
            int count;
            // Read takes one byte, 2, and leaves 3 queued, so the later ReadVariant(2) returns 3
            // followed by 7.
            Assert.Equal(1, b.Read(out buf, out count));
            Assert.Equal(new[] { 2, 1 }, new[] { buf, count });
            Assert.Equal(3, a.WriteVariant(new byte[] { 7, 8, 9 }));
            Assert.Equal(new byte[] { 3, 7 }, b.ReadVariant(2));
            // PurgeQueue returns true because b is open. It drops the queued 8 and 9, so the next
            // Read finds nothing and returns 0.
            Assert.True(b.PurgeQueue());
            Assert.Equal(0, b.Read(out buf, out count));
            Assert.Equal(0, count);
            // An int is neither byte[] nor string, so nothing is sent and arrived keeps three
            // counts: 5, 2, 3.
            Assert.Throws<ArgumentException>(() => a.WriteVariant(1));
            Assert.Equal(new[] { 5, 2, 3 }, arrived);
        }

        [Fact]
        public void BytesWaitWhileTheFarEndIsClosed()
        {
            a.Open("COM1");
            int emptied = 0;
            a.OnTxEmpty += (s, e) => emptied++;
            // With COM2 closed, Send keeps at most OutBufferSize bytes: "abcd" returns 3, d is
            // dropped, and OnTxEmpty waits for a delivery.
            a.OutBufferSize = 3;
            Assert.Equal(3, a.WriteStr("abcd"));
            Assert.Equal(3, a.OutCount);
            Assert.Equal(0, emptied);
            // Opening the peer flushes a's queue into b and raises a's OnTxEmpty once.
            b.Open("COM2");
            Assert.Equal(0, a.OutCount);
            Assert.Equal(1, emptied);
            Assert.Equal("abc", b.ReadStr());
        }

        [Fact]
        public void ModemLinesReachTheFarEnd()
        {
            OpenBoth();
            List<string> seen = new List<string>();
            b.OnDSR += (s, e) => seen.Add("DSR " + e.bDsr);
            b.OnDCD += (s, e) => seen.Add("DCD " + e.bDcd);
            b.OnCTS += (s, e) => seen.Add("CTS " + e.bCts);
            b.OnBreak += (s, e) => seen.Add("Break");
            b.OnRing += (s, e) => seen.Add("Ring " + e.bRing);
            // a's DTR drives both DSR and DCD at b, so one set yields two events, DSR first; RTS
            // yields CTS.
            a.DTR = true;
            a.RTS = true;
            a.Break = true;
            // Ring is set on COM2, the end b holds, not on a's end.
            SPortAx.Ring("COM2", true);
            Assert.True(b.DSR && b.DCD && b.CTS && b.RING);
            // Close drops a's DTR and RTS first, so b sees the three lines fall. Ring stays on
            // because it belongs to b's own end.
            a.Close();
            Assert.False(b.DSR || b.DCD || b.CTS);
            Assert.Equal(new[] { "DSR True", "DCD True", "CTS True", "Break", "Ring True", "DSR False", "DCD False", "CTS False" }, seen);
        }

        [Fact]
        public void MonitorEventsMasksEventsAndOnCommEvent()
        {
            OpenBoth();
            List<int> seen = new List<int>();
            b.OnRxChar += (s, e) => seen.Add(-e.lCount);
            b.OnCommEvent += (s, e) => seen.Add(e.lEvent);
            a.WriteStr("x");
            // Clearing 0x1 (EV_RXCHAR) suppresses both OnRxChar and its paired OnCommEvent for
            // "y". The byte is still queued, so seen holds only -1 and 0x1 from "x", while ReadStr
            // returns "xy".
            b.MonitorEvents = 0x1FF & ~0x1;
            Assert.Equal(0x1FE, b.MonitorEvents);
            a.WriteStr("y");
            Assert.Equal(new[] { -1, 0x1 }, seen);
            Assert.Equal("xy", b.ReadStr());
        }

        [Fact]
        public void SpecialCharacters()
        {
            OpenBoth();
            int flagged = 0;
            b.OnRxFlag += (s, e) => flagged++;
            // CharEvent is the receiver's setting: "no" leaves flagged at 0, and "line\n" contains
            // it once, giving 1.
            b.CharEvent = (byte)'\n';
            a.WriteStr("no");
            Assert.Equal(0, flagged);
            a.WriteStr("line\n");
            Assert.Equal(1, flagged);
            b.PurgeQueue();
            // SetXon and SetXoff send a's CharXOn and CharXOff as plain bytes: 0x01 after this
            // change, and the constructor's default 0x13.
            a.CharXOn = 0x01;
            a.SetXon();
            a.SetXoff();
            Assert.Equal("\u0001\u0013", b.ReadStr());
        }

        [Fact]
        public void LatencyExpiresOnceDataStops()
        {
            OpenBoth();
            ManualResetEventSlim expired = new ManualResetEventSlim();
            b.OnLatencyExpiry += (s, e) => expired.Set();
            b.SetLatencyExpiry(50);
            a.WriteStr("x");
            // Setting 0 cancels the timer that "x" started, so no expiry can arrive during the 300
            // ms wait.
            b.SetLatencyExpiry(0);
            Assert.False(expired.Wait(300));
            b.SetLatencyExpiry(50);
            // With 50 again, "y" starts a one-shot timer that fires on another thread about 50 ms
            // later, so the test waits on an event instead of checking at once.
            a.WriteStr("y");
            Assert.True(expired.Wait(5000));
        }

        [Fact]
        public void PortHotPlug()
        {
            List<string> seen = new List<string>();
            // Only a enables auto-detect, so b's handler never adds "not enabled". a gets each
            // name, then one list change per Plug or Unplug.
            a.EnableAutoDetectPorts = true;
            a.OnPortAdded += (s, e) => seen.Add("+" + e.name);
            a.OnPortRemoved += (s, e) => seen.Add("-" + e.name);
            a.OnChangePortsList += (s, e) => seen.Add("list " + a.CountPorts);
            b.OnChangePortsList += (s, e) => seen.Add("not enabled");
            SPortAx.Plug("COM3", "COM4");
            Assert.True(b.Open("COM4"));
            // Unplugging COM4 also removes its peer COM3 and closes b, which held COM4. Names come
            // port first, then peer, hence -COM4 before -COM3, followed by a count back at 2.
            SPortAx.Unplug("COM4");
            Assert.False(b.IsOpened);
            Assert.Equal(new[] { "+COM3", "+COM4", "list 4", "-COM4", "-COM3", "list 2" }, seen);
        }

        [Fact]
        public void CapabilitiesBoundTheSettings()
        {
            // 0xF is DATABITS_5 to _8; 0x1F07 is the three stop-bit flags (0x7) plus the five
            // parity flags (0x1F00).
            Assert.Equal(new[] { 0x10000000, 1, 0xF, 0x1F07 }, new[] { a.MaxBaud, a.ProvSubType, a.SettableData, a.SettableStopParity });
            Assert.Equal(0x1F, a.SettableParams);
            Assert.Equal(0x1, a.ProvCapabilities & 0x1);
            a.InBufferSize = a.MaxInQueue;
            a.OutBufferSize = a.MaxOutQueue;
            a.Databits = 5;
            a.Parity = 4;
            a.StopBits = 1;
            // MaxInQueue is 0x10000, so 0x10001 is one past the limit. Settable's
            // ArgumentOutOfRangeException satisfies ThrowsAny<ArgumentException>.
            Assert.ThrowsAny<ArgumentException>(() => a.InBufferSize = a.MaxInQueue + 1);
            Assert.ThrowsAny<ArgumentException>(() => a.Databits = 4);
            Assert.ThrowsAny<ArgumentException>(() => a.Parity = 5);
            Assert.ThrowsAny<ArgumentException>(() => a.StopBits = 3);
        }

        [Fact]
        public void RefusedOpens()
        {
            // COM9 does not exist, a cannot open a second port while holding COM1, and b cannot
            // take COM1 from a.
            Assert.False(a.Open("COM9"));
            Assert.True(a.Open("COM1"));
            Assert.False(a.Open("COM2"));
            Assert.False(b.Open("COM1"));
        }

        [Fact]
        public void BadInitStringChangesNothing()
        {
            // Every setting is parsed and checked before any field is assigned. A bad parity (X
            // gives index -1) or the unknown key "speed" throws and leaves 9600, N and 8 in place.
            Assert.ThrowsAny<ArgumentException>(() => a.InitString("baud=19200 parity=X"));
            Assert.ThrowsAny<ArgumentException>(() => a.InitString("data=7 speed=19200"));
            Assert.Equal(new[] { 9600, 0, 8 }, new[] { a.BaudRate, a.Parity, a.Databits });
        }

        [Fact]
        public void LineFaultsRaiseCommErrors()
        {
            OpenBoth();
            List<int> errors = new List<int>();
            b.OnCommError += (s, e) => errors.Add(e.lError);
            // Parity 2 against a's 0 fails SameLine, so "abc" is dropped with CE_FRAME (0x8). With
            // parity matched but a 2-byte input buffer, "ab" is kept and the overflow raises
            // CE_RXOVER (0x1).
            b.Parity = 2;
            a.WriteStr("abc");
            Assert.Equal(0, b.InCount);
            b.Parity = 0;
            b.InBufferSize = 2;
            a.WriteStr("abc");
            Assert.Equal(2, b.InCount);
            Assert.Equal(new[] { 0x8, 0x1 }, errors);
        }
    }
}
