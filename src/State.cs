/*
 * Holds program-wide settings as static members: screen size, a camera position worked out from
 * two angles and a distance, three ellipsoid values, and mouse state. The ellipsoid setters keep x
 * ≥ y ≥ z. Every member is static, so all callers share one copy of each value.
 */
using System;
using System.Windows.Forms;
using Microsoft.DirectX;

namespace RotationConveter {
    class State {
        public static int returnCode;
        public struct Screen
        {
            public static int width = 800;
            public static int height = 600;
        }
        public struct Camera
        {
            public static float rot = (float)(5 * Math.PI / 4f); 
            public static float heightrot = (float)(Math.PI / 4f); 
            public static float dist = 4f;
            /// <summary>
            /// Spherical coordinates: rot turns around Z in the XY plane and heightrot is the angle
            /// from the Z axis. With the defaults (225°, 45°, dist 4), sin 225° = -0.707 and sin
            /// 45° = 0.707, giving about (-2.0, -2.0, 2.83).
            /// </summary>
            public static Vector3 getCamPos()
            {
                float camX = (float)Math.Sin(rot) * dist;
                camX = (float)Math.Sin(heightrot) * camX;

                float camY = (float)Math.Cos(rot) * dist;
                camY = (float)Math.Sin(heightrot) * camY;

                float camZ = (float)Math.Cos(heightrot) * dist;

                return new Vector3(camX, camY, camZ);
            }
        }
        public struct Ellipses
        {
            /// <summary>
            /// The defaults 0.9 ≥ 0.3 ≥ 0.2 already meet the order that the setters enforce.
            /// </summary>
            private static double xi = 0.9;
            private static double yi = 0.3;
            private static double zi = 0.2;
            public static double x
            {
                get
                {
                    return xi;
                }
                set
                {
                    // A rejected value only shows a message and keeps the old value. No exception
                    // is thrown, so callers cannot tell whether the set worked.
                    if (value < yi||value<zi)
                    {
                        MessageBox.Show("x cannot be less than y or z");
                    }
                    else
                    {
                        xi = value;
                    }
                }
            }
            public static double y
            {
                get
                {
                    return yi;
                }
                set
                {
                    if (value > xi || value < zi)
                    {
                        MessageBox.Show("y cannot be greater than x or less than z");
                    }
                    else
                    {
                        yi = value;
                    }
                }
            }
            public static double z
            {
                get
                {
                    return zi;
                }
                set
                {
                    if (value > yi || value > xi)
                    {
                        MessageBox.Show("z cannot be greater than x or y");
                    }
                    else
                    {
                        zi = value;
                    }
                }
            }
            /// <summary>
            /// Given the order the setters keep, the largest value is x, so xscaled is 1. With the
            /// defaults the three results are 1, 0.333 and 0.222.
            /// </summary>
            public static double xscaled
            {
                get
                {
                    return x / maxEllipsoid();
                }
            }
            public static double yscaled
            {
                get
                {
                    return y / maxEllipsoid();
                }
            }
            public static double zscaled
            {
                get
                {
                    return z / maxEllipsoid();
                }
            }
            public static double maxEllipsoid()
            {
                return Math.Max(Math.Max(x, y), z);
            }
            private static double deg2rad(double degrees)
            {
                return degrees / 180 * Math.PI;
            }
            private static double rad2deg(double radians)
            {
                return radians * 180 / Math.PI;
            }
        }
        /// <summary>
        /// Plain fields with no checks; each keeps whatever value was last assigned.
        /// </summary>
        public struct mouse
        {
            public static int x;
            public static int y;
            public static int z;
            public static bool mbDown;
        }
    }
}
