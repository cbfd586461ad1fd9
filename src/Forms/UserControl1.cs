/*
 * A WinForms overlay control that covers a host control with a translucent wash of its BackColor,
 * with an optional loading image centred on it. It starts hidden. Assigning ByControl adds it to
 * the host's child controls. ShowLoad then brings it to the front and docks it over the whole
 * host, and HideLoad hides it again.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Themes;

namespace ScreenOCR.Forms
{
    [ToolboxBitmap(typeof(UserControl1))]
    public class UserControl1 : Control
    {
        private Control _byControl;
        private IContainer components;
        private Office2013LightTheme office2013LightTheme1;
        // 设置控件的透明色
        private bool _isTransparent = true;

        private int _alpha = 125;

        /// <summary>
        /// Chains to the two-argument constructor first, so the overlay has alpha 125 and the
        /// loading image before InitializeComponent sets BackColor.
        /// </summary>
        public UserControl1() :
            this(125, true)
        {
            InitializeComponent();
        }

        public UserControl1(int Alpha, bool IsShowLoadingImage)
        {
            // With the Opaque style the base class skips painting the background, so OnPaint alone
            // decides what appears.
            SetStyle(ControlStyles.Opaque, true);
            CreateControl();
            // 设置透明度
            _alpha = Alpha;

            // 在控件中增加PictureBox控件，该控件显示一个Loaing浏览器控件为
            // 现实加载状态的gif图片
            if (IsShowLoadingImage)
            {
                var pic = new PictureBox();
                pic.BackColor = Color.White;
                pic.Image = Properties.Resources.loading;
                pic.Size = new Size(130, 20);
                pic.SizeMode = PictureBoxSizeMode.AutoSize;
                // Centring uses the overlay's size at construction time. AnchorStyles.None then
                // keeps the image proportionally placed as the overlay resizes.
                pic.Location = new Point((Location.X + (Width - pic.Width)/2),
                    (Location.Y + (Height - pic.Height)/2));
                pic.Anchor = AnchorStyles.None;
                Controls.Add(pic);
            }
            // 默认控件不可视
            Visible = false;
        }

        public bool IsTransparent
        {
            get { return _isTransparent; }
            set { _isTransparent = value; }
        }

        public int Alpha
        {
            get { return _alpha; }
            set { _alpha = value; }
        }

        public Control ByControl
        {
            get { return _byControl; }
            set
            {
                _byControl = value;
                // A null value only clears the field and adds nothing to any host.
                if (_byControl != null)
                {
                    _byControl.Controls.Add(this);
                }
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 启用背景透明
                cp.ExStyle |= 0x20;
                return cp;
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Pen pen;
            SolidBrush sb;
            if (_isTransparent)
            {
                //设置背景透明色的各种参数
                Color pencolor = Color.FromArgb(_alpha, BackColor);
                pen = new Pen(pencolor, 0);
                sb = new SolidBrush(pencolor);
            }
            else
            {
                pen = new Pen(BackColor, 0);
                sb = new SolidBrush(BackColor);
            }
            base.OnPaint(pe);
            pe.Graphics.DrawRectangle(pen, 0, 0, Width, Height);
            pe.Graphics.FillRectangle(sb, 0, 0, Width, Height);
            pen.Dispose();
            sb.Dispose();
        }

        public void ShowLoad()
        {
            BringToFront();
            // Docking to Fill makes the overlay cover the host's whole client area.
            Dock = DockStyle.Fill;
            Visible = true;
        }

        public void HideLoad()
        {
            Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            office2013LightTheme1 = new Office2013LightTheme();
            SuspendLayout();
            BackColor = SystemColors.Control;
            ResumeLayout(false);
        }
    }
}
