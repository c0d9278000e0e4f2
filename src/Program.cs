/*
 * Starts the app: builds Form1, calls initDI and InitializeGraphics, shows the form, then runs its
 * own loop until the form is gone, and finally calls DisposeGraphics. Any exception ends the run
 * with a message box showing it.
 */
using System;
using System.Windows.Forms;

using Microsoft.DirectX.DirectInput;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX;

namespace RotationConveter
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Form1 form = new Form1();
                form.initDI();
                form.InitializeGraphics();
                form.Show();
                // Created becomes false once the form is destroyed, which ends the loop.
                while (form.Created)
                {
                    form.Render();
                    form.doDI();
                    // DoEvents pumps window messages between frames so the form can respond and be
                    // closed.
                    Application.DoEvents();
                }
                form.DisposeGraphics();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }
    }
}
