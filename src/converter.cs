/*
 * Converts a triple of rotation angles given in one of three angle conventions into all three
 * conventions plus an axis-by-axis azimuth and dip description. The constructor builds the struct
 * for the input convention, turns it into a Gslib, and then derives every other form from that
 * Gslib, so Gslib is the hub each conversion passes through. Each angle struct checks its third
 * angle against a range when it is constructed. An out-of-range value is shown to the user in a
 * message box and replaced by 0, so bad input is corrected rather than rejected. The azimuth and
 * dip form is computed from a rotation matrix built by Gslib and cannot be used as input.
 */
using System;
using Microsoft.DirectX;

namespace RotationConveter
{
    internal class Converter
    {
        #region Variables

        public Gslib gslib;
        public Vulcan vulcan;
        public IsatisMathematical isatis;
        public Azmdip azmdip;
        public enum Convention { gslib, vulcan, isatisMathematical, azmdip };

        #endregion Variables

        #region Converter Constructor

        /// <summary>
        /// After a gslib, vulcan or isatisMathematical input, all four fields are filled. The input
        /// struct itself is replaced by its round trip through Gslib, so it comes back normalized.
        /// Example: isatis aboutX 270 gives gslib ang1 -180, which converts back to isatis aboutX
        /// 90.
        /// </summary>
        public Converter(Convention convention, double a1, double a2, double a3)
        {
            switch (convention)
            {
                case Convention.gslib:
                    this.gslib = new Gslib(a1, a2, a3);
                    // convert to vulcan
                    this.vulcan = gslib.VulcanConvert();
                    // convert to isatis mathematical
                    this.isatis = gslib.IsatisConvert();
                    this.azmdip = gslib.AzmdipConvert();
                    return;

                case Convention.isatisMathematical:
                    this.isatis = new IsatisMathematical(a1, a2, a3);
                    // convert to gslib
                    this.gslib = isatis.convert();
                    // convert to vulcan
                    this.vulcan = gslib.VulcanConvert();
                    // convert to isatis mathematical
                    this.isatis = gslib.IsatisConvert();
                    this.azmdip = gslib.AzmdipConvert();
                    return;

                case Convention.vulcan:
                    this.vulcan = new Vulcan(a1, a2, a3);
                    // convert to gslib
                    this.gslib = vulcan.convert();
                    // convert to vulcan
                    this.vulcan = gslib.VulcanConvert();
                    // convert to isatis mathematical
                    this.isatis = gslib.IsatisConvert();
                    this.azmdip = gslib.AzmdipConvert();
                    return;

                case Convention.azmdip:
                    // Azmdip input throws NotImplementedException, so no Converter is constructed.
                    throw new System.NotImplementedException();

                default:
                    // An enum value outside the four named ones returns with all four fields left
                    // at their zero defaults.
                    return;
            }
        }

        #endregion Converter Constructor


        #region Helper Functions

        private static double deg2rad(double degrees) { return (degrees / 180.0 * Math.PI); }
        private static double rad2deg(double radians) { return (radians * 180.0 / Math.PI); }

        #endregion Helper Functions


        #region Conversion Tables

        // Converter.Gslib
        public struct Gslib
        {
            public double ang1, ang2, ang3;

            public Gslib(double a1, double a2, double a3)
            {
                ang1 = a1;
                ang2 = a2;
                // ang3 must lie in [-90, 0]; a value outside that range is reported to the user
                // and replaced by 0.
                if (a3 > 0 || a3 < -90)
                {
                    System.Windows.Forms.MessageBox.Show("GSLIB ang3 was set to " + a3 + " degrees" + Environment.NewLine +
                        "Please adjust your angles so that the GSLIB ang3 is between 0 and -90 degrees." + Environment.NewLine +
                        "This angle has been set to 0.");
                    ang3 = 0;
                }
                else
                    ang3 = a3;
            }

            public Vulcan VulcanConvert()
            {
                // Vulcan stores the same dip as a positive number, so ang3 -30 becomes aboutZ 30,
                // inside the [0, 90] range that Vulcan checks.
                return new Vulcan(ang1, ang2, -ang3);
            }

            public IsatisMathematical IsatisConvert()
            {
                // The first angle is measured from the other axis as 90 minus ang1, wrapped into
                // [-180, 180]. Example: ang1 -120 gives 210, which wraps to -150. The second angle
                // flips sign and the dip is kept.
                double newang1 = 90.0-ang1;
                if (newang1 > 180)
                    newang1 -= 360;
                else if (newang1 < -180)
                    newang1 += 360;
                return new IsatisMathematical(newang1, -ang2, ang3);
            }


            /// <summary>
            /// Turns the x, y and z axes into the hmax, hmin and vert axes: row 1 of the result is
            /// hmax, row 2 hmin and row 3 vert.
            /// </summary>
            public Matrix Rotation()
            {
                Matrix Rota1 = Matrix.RotationZ((float)deg2rad(90.0 - ang1));
                Matrix Rota2 = Matrix.RotationY((float)deg2rad(-ang2));
                Matrix Rota3 = Matrix.RotationX((float)deg2rad(ang3));

                // Managed DirectX matrices act on row vectors, so this product applies the ang3
                // rotation about X first, then the ang2 tilt about Y, then the Z rotation by 90 -
                // ang1. The angles pass through float, so the results carry single-precision
                // error.
                return Matrix.Multiply(Matrix.Multiply(Rota3, Rota2), Rota1);
            }

            public Azmdip AzmdipConvert()
            {
                #region conversion

                double hminazimuth, hmindip, vertazimuth, vertdip;
                // Example: ang1 90, ang2 0 and ang3 0 make every rotation the identity, which
                // gives hmin azimuth 0, hmin dip 0 and vert dip 90.
                Matrix mat = Rotation();

                // Row 2 is the hmin axis. atan2 gives its angle from the x axis, and 90 minus that
                // angle measures it from the y axis instead; the result is then wrapped into
                // [-180, 180].
                hminazimuth = (90.0 - rad2deg(Math.Atan2(mat.M22, mat.M21)));
                if (hminazimuth > 180)
                    hminazimuth -= 360;
                else if (hminazimuth < -180)
                    hminazimuth += 360;

                // The dip is the arcsine of the axis's z component.
                hmindip = rad2deg(Math.Asin(mat.M23));
                if (hmindip > 180)
                    hmindip -= 360;
                else if (hmindip < -180)
                    hmindip += 360;

                vertazimuth = (90.0 - rad2deg(Math.Atan2(mat.M32, mat.M31)));
                if (vertazimuth > 180)
                    vertazimuth -= 360;
                else if (vertazimuth < -180)
                    vertazimuth += 360;


                vertdip = rad2deg(Math.Asin(mat.M33));
                if (vertdip > 180)
                    vertdip -= 360;
                else if (vertdip < -180)
                    vertdip += 360;

                // A vert axis straight along z has M31 and M32 equal to zero, so atan2 returns 0
                // and the azimuth would read 90; it is set to 0 instead.
                if (vertazimuth == 90.0 && vertdip == 90.0)
                    vertazimuth = 0.0;
                #endregion conversion

                // The hmax azimuth and dip are taken straight from ang1 and ang2 rather than from
                // row 1 of the matrix.
                return new Azmdip(Math.Round(ang1, 2), Math.Round(ang2, 2), Math.Round(hminazimuth, 2),
                                    Math.Round(hmindip, 2), Math.Round(vertazimuth, 2), Math.Round(vertdip, 2));
            }


        }

        // Converter.Vulcan
        public struct Vulcan
        {
            public double aboutX, aboutY, aboutZ;

            public Vulcan(double ax, double ay, double az)
            {
                // The dip must lie in [0, 90]; outside that range the user is told and 0 is
                // stored.
                if (az < 0 || az > 90)
                {
                    System.Windows.Forms.MessageBox.Show("Vulcan dip was set to " + az + " degrees" + Environment.NewLine +
                        "Please adjust your angles so that the dip is between 0 and 90 degrees." + Environment.NewLine +
                        "This angle has been reset to 0.");
                    aboutZ = 0;
                }
                else
                    aboutZ = az;
                aboutY = ay;
                aboutX = ax;
            }

            public Gslib convert()
            {
                // Negating the dip puts it back into the [-90, 0] range that Gslib checks, so a
                // Vulcan built by Gslib.VulcanConvert converts back to the same Gslib.
                return new Gslib(aboutX, aboutY, -aboutZ);
            }
        }

        // Converter.IsatisMathematical
        public struct IsatisMathematical
        {
            public double aboutX, aboutY, aboutZ;

            public IsatisMathematical(double ax, double ay, double az)
            {
                aboutX = ax;
                aboutY = ay;
                // As in Gslib, the third angle must lie in [-90, 0] and is replaced by 0
                // otherwise.
                if (az > 0 || az < -90)
                {
                    System.Windows.Forms.MessageBox.Show("GSLIB ang3 was set to " + az + " degrees" + Environment.NewLine +
                        "Please adjust your angles so that the isatis dip is between 0 and -90 degrees." + Environment.NewLine +
                        "This angle has been set to 0.");
                    aboutZ = 0;
                }
                else
                    aboutZ = az;
            }

            public Gslib convert()
            {
                // convert from the isatis to the gslib convention
                double newAboutX;
                // This is the same 90-minus mapping as Gslib.IsatisConvert, so the two undo each
                // other apart from the wrap into [-180, 180].
                double tempAboutX = 90 - aboutX;
                if (tempAboutX > 180) newAboutX = tempAboutX - 360;
                else if (tempAboutX < -180) newAboutX = tempAboutX + 360;
                else newAboutX = tempAboutX;
                return new Gslib(newAboutX, -aboutY, aboutZ);
            }
        }

        // Converter.Azmdip
        public struct Azmdip
        {
            public double hmaxazimuth, hmaxdip, hminazimuth, hmindip, vertazimuth, vertdip;

            public Azmdip(double _hmaxazimuth, double _hmaxdip, double _hminazimuth, double _hmindip, double _vertazimuth, double _vertdip)
            {
                // Every value is rounded to two decimal places, so callers that have already
                // rounded, as AzmdipConvert does, get the same numbers.
                hmaxazimuth = Math.Round(_hmaxazimuth, 2);
                hmaxdip = Math.Round(_hmaxdip, 2);
                hminazimuth = Math.Round(_hminazimuth, 2);
                hmindip = Math.Round(_hmindip, 2);
                vertazimuth = Math.Round(_vertazimuth, 2);
                vertdip = Math.Round(_vertdip, 2);
            }
            
            public Gslib convert()
            {
                throw new System.NotImplementedException("azmdip conversion not implemented");
            }
        }
        #endregion Conversion Tables

    }
}
