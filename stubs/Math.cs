// Stand-in for Managed DirectX 1.1's math types (Microsoft.DirectX), with only the members that
// RotationConverter calls. Real math in Direct3D's convention: row vectors, left-handed, so that
// Multiply(A, B) applies A first.
using System;

namespace Microsoft.DirectX
{
    public struct Vector3
    {
        public float X, Y, Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    public struct Matrix
    {
        public float M11, M12, M13, M14, M21, M22, M23, M24, M31, M32, M33, M34, M41, M42, M43, M44;

        public static Matrix Multiply(Matrix left, Matrix right)
        {
            float[] a = left.ToArray(), b = right.ToArray(), product = new float[16];
            for (int row = 0; row < 4; row++)
                for (int column = 0; column < 4; column++)
                    for (int k = 0; k < 4; k++)
                        product[row * 4 + column] += a[row * 4 + k] * b[k * 4 + column];
            return FromArray(product);
        }

        public static Matrix RotationX(float angle)
        {
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
            return FromArray(new float[] { 1, 0, 0, 0, 0, c, s, 0, 0, -s, c, 0, 0, 0, 0, 1 });
        }

        public static Matrix RotationY(float angle)
        {
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
            return FromArray(new float[] { c, 0, -s, 0, 0, 1, 0, 0, s, 0, c, 0, 0, 0, 0, 1 });
        }

        public static Matrix RotationZ(float angle)
        {
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
            return FromArray(new float[] { c, s, 0, 0, -s, c, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 });
        }

        public static Matrix Scaling(float x, float y, float z)
        {
            return FromArray(new float[] { x, 0, 0, 0, 0, y, 0, 0, 0, 0, z, 0, 0, 0, 0, 1 });
        }

        public static Matrix LookAtLH(Vector3 cameraPosition, Vector3 cameraTarget, Vector3 cameraUpVector)
        {
            Vector3 zAxis = Normalize(new Vector3(cameraTarget.X - cameraPosition.X, cameraTarget.Y - cameraPosition.Y, cameraTarget.Z - cameraPosition.Z));
            Vector3 xAxis = Normalize(Cross(cameraUpVector, zAxis));
            Vector3 yAxis = Cross(zAxis, xAxis);
            return FromArray(new float[] {
                xAxis.X, yAxis.X, zAxis.X, 0,
                xAxis.Y, yAxis.Y, zAxis.Y, 0,
                xAxis.Z, yAxis.Z, zAxis.Z, 0,
                -Dot(xAxis, cameraPosition), -Dot(yAxis, cameraPosition), -Dot(zAxis, cameraPosition), 1 });
        }

        public static Matrix PerspectiveFovLH(float fieldOfViewY, float aspectRatio, float znearPlane, float zfarPlane)
        {
            float yScale = 1 / (float)Math.Tan(fieldOfViewY / 2), depth = zfarPlane / (zfarPlane - znearPlane);
            return FromArray(new float[] { yScale / aspectRatio, 0, 0, 0, 0, yScale, 0, 0, 0, 0, depth, 1, 0, 0, -znearPlane * depth, 0 });
        }

        private float[] ToArray()
        {
            return new float[] { M11, M12, M13, M14, M21, M22, M23, M24, M31, M32, M33, M34, M41, M42, M43, M44 };
        }

        private static Matrix FromArray(float[] m)
        {
            Matrix result;
            result.M11 = m[0]; result.M12 = m[1]; result.M13 = m[2]; result.M14 = m[3];
            result.M21 = m[4]; result.M22 = m[5]; result.M23 = m[6]; result.M24 = m[7];
            result.M31 = m[8]; result.M32 = m[9]; result.M33 = m[10]; result.M34 = m[11];
            result.M41 = m[12]; result.M42 = m[13]; result.M43 = m[14]; result.M44 = m[15];
            return result;
        }

        private static float Dot(Vector3 a, Vector3 b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        private static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        private static Vector3 Normalize(Vector3 v)
        {
            float length = (float)Math.Sqrt(Dot(v, v));
            return new Vector3(v.X / length, v.Y / length, v.Z / length);
        }
    }
}
