// Stand-in for Managed DirectX 1.1's renderer (Microsoft.DirectX.Direct3D), with only the members
// that RotationConverter calls: the device and the mesh keep what they are handed and draw nothing.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.DirectX.Direct3D
{
    public enum DeviceType { Hardware = 1 }

    [Flags]
    public enum CreateFlags { SoftwareVertexProcessing = 32 }

    public enum SwapEffect { Discard = 1 }

    [Flags]
    public enum ClearFlags { Target = 1 }

    public class PresentParameters
    {
        public bool Windowed;
        public SwapEffect SwapEffect;
        public int BackBufferWidth, BackBufferHeight;
    }

    public class Transforms
    {
        public Matrix World, View, Projection;
    }

    public class Device : IDisposable
    {
        public readonly Transforms Transform = new Transforms();

        /// <summary>
        /// Every argument is ignored here, unlike Managed DirectX, whose constructor creates a
        /// device that renders into the given control.
        /// </summary>
        public Device(int adapter, DeviceType deviceType, Control renderWindow, CreateFlags behaviorFlags, params PresentParameters[] presentationParameters)
        {
        }

        public void Clear(ClearFlags flags, Color color, float zdepth, int stencil) { }
        public void BeginScene() { }
        public void EndScene() { }
        public void Present() { }
        public void Dispose() { }
    }

    public class Mesh : IDisposable
    {
        public static Mesh Sphere(Device device, float radius, int slices, int stacks)
        {
            return new Mesh();
        }

        public void DrawSubset(int attributeID) { }
        public void Dispose() { }
    }
}
