using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScreenOCR.Forms
{
    /// <summary>
    /// A full-screen overlay on a frozen image of the screen. Dragging selects the area to
    /// capture, and Esc cancels.
    /// </summary>
    internal class CaptureForm : Form
    {
        private readonly Bitmap screen;
        private Point start;
        private Rectangle selection;
        private bool dragging;

        /// <summary>
        /// Raised with the selected part of the screen, or with null when it has no area.
        /// </summary>
        internal event Action<Bitmap> Captured;

        public CaptureForm()
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            screen = new Bitmap(bounds.Width, bounds.Height);
            using (Graphics graphics = Graphics.FromImage(screen))
            {
                graphics.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            }
            BackgroundImage = screen;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Bounds = bounds;
            TopMost = true;
            ShowInTaskbar = false;
            DoubleBuffered = true;
            Cursor = Cursors.Cross;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            start = e.Location;
            selection = Rectangle.Empty;
            dragging = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (dragging)
            {
                selection = Rectangle.FromLTRB(Math.Min(start.X, e.X), Math.Min(start.Y, e.Y), Math.Max(start.X, e.X), Math.Max(start.Y, e.Y));
                selection.Intersect(new Rectangle(Point.Empty, screen.Size));
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (!dragging)
            {
                return;
            }
            OnMouseMove(e);
            dragging = false;
            Close();
            Captured?.Invoke(selection.Width > 0 && selection.Height > 0 ? screen.Clone(selection, screen.PixelFormat) : null);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(Pens.Red, selection);
        }
    }
}
