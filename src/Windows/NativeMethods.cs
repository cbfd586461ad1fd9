/*
 * Declares P/Invoke signatures for user32 and gdi32 calls used in screen capture: getting desktop
 * or window device contexts, creating a compatible memory context and bitmap, copying pixels with
 * BitBlt, and reading the foreground window's bounds. Callers must pair GetDC or GetWindowDC with
 * ReleaseDC, CreateCompatibleDC with DeleteDC and CreateCompatibleBitmap with DeleteObject.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace ScreenOCR.Windows
{
    internal static class NativeMethods
    {
        [DllImport("user32.dll")]
        internal static extern nint GetDC(nint windowHandle);

        [DllImport("user32.dll")]
        internal static extern nint GetDesktopWindow();

        [DllImport("user32.dll")]
        internal static extern bool ReleaseDC(nint windowHandle, nint dcHandle);

        [DllImport("user32.dll")]
        internal static extern nint GetWindowDC(nint windowHandle);

        [DllImport("gdi32.dll")]
        internal static extern nint CreateCompatibleDC(nint dcHandle);

        [DllImport("gdi32.dll")]
        internal static extern bool DeleteDC(nint dcHandle);

        [DllImport("gdi32.dll")]
        internal static extern bool DeleteObject(nint objectHandle);

        /// <summary>
        /// Returns the previously selected object, which should be selected back before the bitmap
        /// or context is deleted.
        /// </summary>
        [DllImport("gdi32.dll")]
        internal static extern nint SelectObject(nint dcHandle, nint objectHandle);

        [DllImport("gdi32.dll")]
        internal static extern nint CreateCompatibleBitmap(nint dcHandle, int width, int height);

        /// <summary>
        /// CopyPixelOperation values are the GDI raster codes, so SourceCopy does a plain pixel
        /// copy.
        /// </summary>
        [DllImport("gdi32.dll")]
        internal static extern bool BitBlt(
            nint destinationDcHandle,
            int destinationX,
            int destinationY,
            int width,
            int height,
            nint sourceDcHandle,
            int sourceX,
            int sourceY,
            CopyPixelOperation rasterOperation);

        [DllImport("user32.dll")]
        internal static extern nint GetForegroundWindow();

        /// <summary>
        /// The rectangle is in screen coordinates, and NativeRectangle must match the four-int
        /// Win32 RECT layout.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern bool GetWindowRect(nint windowHandle, out NativeRectangle rectangle);
    }
}
