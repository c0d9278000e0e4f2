/*
 * xUnit tests that drive Form1 through its internal controls. Setting the GSLIB boxes and clicking
 * Convert must fill the other groups, and a refused axis value must snap back. Render must set
 * World and View from the GSLIB angles and State.Camera, and doDI must read mouse moves. The
 * Direct3D device used here draws nothing, and the DirectInput mouse is read from the system
 * cursor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Xunit;

namespace RotationConveter.Tests
{
    public class Form1Tests
    {
        private static Form1 ConvertFromGslib(double ang1, double ang2, double ang3)
        {
            Form1 form = new Form1();
            // PerformClick does nothing on a button that cannot be selected, and controls on a
            // form that was never shown are not visible, so the form is shown first.
            form.Show();
            form.gslibAng1.Value = (decimal)ang1;
            form.gslibAng2.Value = (decimal)ang2;
            form.gslibAng3.Value = (decimal)ang3;
            form.gslibConvert.PerformClick();
            return form;
        }

        [Fact]
        public void ConvertFillsEveryGroup()
        {
            using (Form1 form = ConvertFromGslib(30, 20, -10))
            {
                Assert.Equal(new decimal[] { 30, 20, 10, 60, -20, -10 }, new[] { form.vulcanAboutX.Value, form.vulcanAboutY.Value,
                    form.vulcanAboutZ.Value, form.isatisAboutX.Value, form.isatisAboutY.Value, form.isatisAboutZ.Value });
                Assert.Equal(new[] { "30", "20", "-56.55", "-9.39", "-122.73", "67.73" }, new[] { form.hmaxAzimuth.Text, form.hmaxDip.Text,
                    form.hminAzimuth.Text, form.hminDip.Text, form.vertAzimuth.Text, form.vertDip.Text });
            }
        }

        [Fact]
        public void RefusedAxisShowsTheValueStateHolds()
        {
            using (Form1 form = new Form1())
            {
                // State holds x 0.9, so y 1.0 is refused with one message, and the handler puts
                // back 0.3.
                Assert.Equal(1, MessageBoxes.CountWhile(() => form.yAxis.Value = 1.0M));
                Assert.Equal(0.3M, form.yAxis.Value);
            }
        }

        [Fact]
        public void RenderTurnsTheEllipsoidAlongTheGslibAnglesAndViewsItFromTheCamera()
        {
            using (Form1 form = ConvertFromGslib(30, 20, -10))
            {
                form.InitializeGraphics();
                form.Render();
                Matrix world = form.device.Transform.World, view = form.device.Transform.View;
                Vector3 eye = State.Camera.getCamPos();
                // LookAtLH stores the unit line of sight, (origin − eye)/dist, in column 3, and
                // M43 = −dot(sight, eye) = dist, as long as getCamPos lies dist from the origin.
                float dist = State.Camera.dist;
                // The x axis (scaled to 1) along azimuth 30 and dip 20, the lengths of y and z, then
                // the view's line of sight from getCamPos to the origin, dist ahead.
                double[] expected = { Math.Cos(Math.PI / 9) / 2, Math.Cos(Math.PI / 9) * Math.Sqrt(3) / 2, Math.Sin(Math.PI / 9),
                    State.Ellipses.yscaled, State.Ellipses.zscaled, -eye.X / dist, -eye.Y / dist, -eye.Z / dist, dist };
                // Rows 2 and 3 are checked by length only, since a rotation keeps lengths; Math.PI
                // / 9 is the dip of 20°, and the halves come from sin 30° and cos 30°.
                double[] actual = { world.M11, world.M12, world.M13, Math.Sqrt(world.M21 * world.M21 + world.M22 * world.M22 + world.M23 * world.M23),
                    Math.Sqrt(world.M31 * world.M31 + world.M32 * world.M32 + world.M33 * world.M33), view.M13, view.M23, view.M33, view.M43 };
                for (int i = 0; i < expected.Length; i++)
                    Assert.Equal(expected[i], actual[i], 5);
            }
        }

        [Fact]
        public void MouseMovesAreReadWithoutTurningTheCameraWhileNoButtonIsDown()
        {
            using (Form1 form = new Form1())
            {
                form.initDI();
                Cursor.Position = new Point(100, 100);
                // The first read only moves the device's last position to (100, 100), so the
                // second read gives just the move of (30, -10).
                form.doDI();
                float rot = State.Camera.rot, heightrot = State.Camera.heightrot;
                Cursor.Position = new Point(130, 90);
                form.doDI();
                Assert.Equal(new[] { 30, -10, 0 }, new[] { State.mouse.x, State.mouse.y, State.mouse.z });
                // This holds only while no physical button is pressed during the run.
                Assert.False(State.mouse.mbDown);
                Assert.Equal(new[] { rot, heightrot }, new[] { State.Camera.rot, State.Camera.heightrot });
            }
        }
    }
}
