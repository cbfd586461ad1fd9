using System.Runtime.InteropServices;

namespace ScreenOCR.Windows
{
    /// <summary>
    /// The RECT layout: four 32-bit ints in screen coordinates.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct NativeRectangle
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
