/*
 * Turns three rotation angles in one of the GSLIB, Vulcan or Isatis conventions into all three,
 * plus the azimuth and dip of the three axes, and draws the ellipsoid they orient. A Convert click
 * builds a Converter from its own group's boxes. ShowConverter writes every result back into the
 * form and keeps that Converter for Render. The axis boxes pass their values through the static
 * State.Ellipses, which can refuse them. InitializeGraphics must run before Render and initDI
 * before doDI; doDI moves State.Camera, which the next Render reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.DirectX;
using Direct3D = Microsoft.DirectX.Direct3D;
using DirectInput = Microsoft.DirectX.DirectInput;

namespace RotationConveter
{
    public partial class Form1 : Form
    {
        #region Variables

        /// <summary>
        /// The last conversion shown; the 3D view draws its GSLIB angles.
        /// </summary>
        internal Converter converter = new Converter(Converter.Convention.gslib, 0, 0, 0);
        internal Direct3D.Device device;
        private Direct3D.Mesh ellipsoid;
        private DirectInput.Device mouse;

        #endregion Variables

        public Form1()
        {
            InitializeComponent();
            foreach (NumericUpDown box in new NumericUpDown[] { gslibAng1, gslibAng2, gslibAng3, vulcanAboutX, vulcanAboutY, vulcanAboutZ, isatisAboutX, isatisAboutY, isatisAboutZ })
            {
                box.DecimalPlaces = 2;
                // ShowConverter writes Converter results into these boxes, and NumericUpDown
                // throws ArgumentOutOfRangeException for a value outside Minimum to Maximum, so
                // every angle a Converter returns must lie within ±360.
                box.Minimum = -360;
                box.Maximum = 360;
            }
            // These boxes keep NumericUpDown's default range of 0 to 100, so a State.Ellipses
            // value outside it throws on the assignments below.
            foreach (NumericUpDown box in new NumericUpDown[] { xAxis, yAxis, zAxis })
            {
                box.DecimalPlaces = 2;
                box.Increment = 0.1M;
            }
            // Each assignment that changes the box raises ValueChanged, whose handler writes the
            // same value back to State.
            xAxis.Value = (decimal)State.Ellipses.x;
            yAxis.Value = (decimal)State.Ellipses.y;
            zAxis.Value = (decimal)State.Ellipses.z;
            ShowConverter(converter);
        }

        #region Converting

        private void gslibConvert_Click(object sender, EventArgs e)
        {
            ShowConverter(new Converter(Converter.Convention.gslib, (double)gslibAng1.Value, (double)gslibAng2.Value, (double)gslibAng3.Value));
        }

        private void vulcanConvert_Click(object sender, EventArgs e)
        {
            ShowConverter(new Converter(Converter.Convention.vulcan, (double)vulcanAboutX.Value, (double)vulcanAboutY.Value, (double)vulcanAboutZ.Value));
        }

        private void isatisConvert_Click(object sender, EventArgs e)
        {
            ShowConverter(new Converter(Converter.Convention.isatisMathematical, (double)isatisAboutX.Value, (double)isatisAboutY.Value, (double)isatisAboutZ.Value));
        }

        private void ShowConverter(Converter result)
        {
            // Render draws whatever is stored here, so a conversion shows in the 3D view from the
            // next Render on.
            converter = result;
            // A value the Converter refused comes back as stored: GSLIB (30, 20, 10) shows one
            // message, and the ang3 box is reset to 0.
            gslibAng1.Value = (decimal)converter.gslib.ang1;
            gslibAng2.Value = (decimal)converter.gslib.ang2;
            gslibAng3.Value = (decimal)converter.gslib.ang3;
            vulcanAboutX.Value = (decimal)converter.vulcan.aboutX;
            vulcanAboutY.Value = (decimal)converter.vulcan.aboutY;
            vulcanAboutZ.Value = (decimal)converter.vulcan.aboutZ;
            isatisAboutX.Value = (decimal)converter.isatis.aboutX;
            isatisAboutY.Value = (decimal)converter.isatis.aboutY;
            isatisAboutZ.Value = (decimal)converter.isatis.aboutZ;
            hmaxAzimuth.Text = converter.azmdip.hmaxazimuth.ToString();
            hmaxDip.Text = converter.azmdip.hmaxdip.ToString();
            hminAzimuth.Text = converter.azmdip.hminazimuth.ToString();
            hminDip.Text = converter.azmdip.hmindip.ToString();
            vertAzimuth.Text = converter.azmdip.vertazimuth.ToString();
            vertDip.Text = converter.azmdip.vertdip.ToString();
        }

        #endregion Converting

        #region Ellipsoid Axes

        // State refuses a value that breaks x >= y >= z; the box then shows the value State holds.
        private void xAxis_ValueChanged(object sender, EventArgs e)
        {
            State.Ellipses.x = (double)xAxis.Value;
            // Setting the box to an unchanged value raises no event. After a refusal, this line
            // restores the held value, which raises ValueChanged once more; that value is then
            // accepted. With x 0.9 and y 0.3, typing 1.0 into y shows one message and leaves 0.3.
            xAxis.Value = (decimal)State.Ellipses.x;
        }

        private void yAxis_ValueChanged(object sender, EventArgs e)
        {
            State.Ellipses.y = (double)yAxis.Value;
            yAxis.Value = (decimal)State.Ellipses.y;
        }

        private void zAxis_ValueChanged(object sender, EventArgs e)
        {
            State.Ellipses.z = (double)zAxis.Value;
            zAxis.Value = (decimal)State.Ellipses.z;
        }

        #endregion Ellipsoid Axes

        #region 3D View

        public void InitializeGraphics()
        {
            Direct3D.PresentParameters presentParams = new Direct3D.PresentParameters();
            presentParams.Windowed = true;
            presentParams.SwapEffect = Direct3D.SwapEffect.Discard;
            presentParams.BackBufferWidth = State.Screen.width;
            presentParams.BackBufferHeight = State.Screen.height;
            device = new Direct3D.Device(0, Direct3D.DeviceType.Hardware, viewPanel, Direct3D.CreateFlags.SoftwareVertexProcessing, presentParams);
            // A unit sphere, 32 slices by 16 stacks; Render scales it into the ellipsoid on every
            // frame.
            ellipsoid = Direct3D.Mesh.Sphere(device, 1f, 32, 16);
        }

        /// <summary>
        /// Draws the unit sphere scaled to the axes, then turned by Converter.Gslib.Rotation, so
        /// that its x axis points along GSLIB ang1 and ang2.
        /// </summary>
        public void Render()
        {
            device.Clear(Direct3D.ClearFlags.Target, Color.Black, 1f, 0);
            device.BeginScene();
            // 45° field of view with the panel's aspect, near plane 0.1 and far plane 100; parts
            // of the ellipsoid outside that depth range from the camera are clipped.
            device.Transform.Projection = Matrix.PerspectiveFovLH((float)Math.PI / 4, (float)State.Screen.width / State.Screen.height, 0.1f, 100f);
            device.Transform.View = Matrix.LookAtLH(State.Camera.getCamPos(), new Vector3(0, 0, 0), new Vector3(0, 0, 1));
            // Row vectors: the scaling applies first, in the sphere's own axes, and the rotation
            // then turns the scaled shape. For GSLIB (30, 20, -10) the first row is the x axis,
            // length 1, at azimuth 30 and dip 20: (cos20°·sin30°, cos20°·cos30°, sin20°).
            device.Transform.World = Matrix.Multiply(Matrix.Scaling((float)State.Ellipses.xscaled, (float)State.Ellipses.yscaled, (float)State.Ellipses.zscaled), converter.gslib.Rotation());
            ellipsoid.DrawSubset(0);
            device.EndScene();
            device.Present();
        }

        public void DisposeGraphics()
        {
            // Needs both InitializeGraphics and initDI to have run; the mesh goes before the
            // device it was created on.
            ellipsoid.Dispose();
            device.Dispose();
            mouse.Dispose();
        }

        #endregion 3D View

        #region Mouse

        public void initDI()
        {
            mouse = new DirectInput.Device(DirectInput.SystemGuid.Mouse);
            mouse.SetCooperativeLevel(this, DirectInput.CooperativeLevelFlags.NonExclusive | DirectInput.CooperativeLevelFlags.Background);
            mouse.Acquire();
        }

        /// <summary>
        /// A drag with the left button turns the camera around the origin; the wheel moves it
        /// nearer or farther.
        /// </summary>
        public void doDI()
        {
            DirectInput.MouseState state = mouse.CurrentMouseState;
            State.mouse.x = state.X;
            State.mouse.y = state.Y;
            State.mouse.z = state.Z;
            // Button 0 is the left one; its byte has the high bit 0x80 set while it is held.
            State.mouse.mbDown = (state.GetMouseButtons()[0] & 0x80) != 0;
            if (State.mouse.mbDown)
            {
                // The readings are moves since the last read, so a 30-pixel drag to the right
                // while held adds 0.3 to rot, and heightrot falls as the mouse moves down.
                State.Camera.rot += State.mouse.x * 0.01f;
                State.Camera.heightrot -= State.mouse.y * 0.01f;
            }
            // This applies with or without a button; a wheel reading of 120 brings the camera 0.24
            // nearer.
            State.Camera.dist -= State.mouse.z * 0.002f;
        }

        #endregion Mouse
    }
}
