/*
 * Checks that an AxSPortAx wrapper that was never given a control throws
 * InvalidActiveXStateException from a method, a getter and a setter alike.
 */
namespace AxSPortLib.Tests
{
    using System.Windows.Forms;
    using Xunit;

    public class DetachedTests
    {
        [Fact]
        public void MembersThrowWhileNoControlIsAttached()
        {
            AxSPortAx port = new AxSPortAx();
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => port.Open("COM1"));
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => port.BaudRate);
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => port.DTR = true);
        }
    }
}
