// Stand-in for Managed DirectX 1.1's input (Microsoft.DirectX.DirectInput), with only the members
// that RotationConverter calls: the system mouse, read from Windows Forms' mouse state.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectInput
{
    public static class SystemGuid
    {
        public static readonly Guid Mouse = Guid.NewGuid();
    }

    [Flags]
    public enum CooperativeLevelFlags { NonExclusive = 2, Background = 8 }

    public struct MouseState
    {
        public int X, Y, Z;
        internal byte[] buttons;

        /// <summary>The left button's byte, 0x80 while it is down.</summary>
        public byte[] GetMouseButtons()
        {
            return buttons;
        }
    }

    public class Device : IDisposable
    {
        private Control control;
        private Point lastPosition;
        private int wheel;

        public Device(Guid deviceGuid) { }

        public void SetCooperativeLevel(Control control, CooperativeLevelFlags flags)
        {
            this.control = control;
            control.MouseWheel += OnMouseWheel;
        }

        public void Acquire()
        {
            lastPosition = Control.MousePosition;
        }

        /// <summary>X and Y move since the last read, Z is the wheel's movement since then.</summary>
        public MouseState CurrentMouseState
        {
            get
            {
                Point position = Control.MousePosition;
                MouseState state = new MouseState();
                state.X = position.X - lastPosition.X;
                state.Y = position.Y - lastPosition.Y;
                state.Z = wheel;
                state.buttons = new byte[] { (byte)((Control.MouseButtons & MouseButtons.Left) != 0 ? 0x80 : 0) };
                lastPosition = position;
                wheel = 0;
                return state;
            }
        }

        private void OnMouseWheel(object sender, MouseEventArgs e)
        {
            wheel += e.Delta;
        }

        public void Dispose()
        {
            control.MouseWheel -= OnMouseWheel;
        }
    }
}
