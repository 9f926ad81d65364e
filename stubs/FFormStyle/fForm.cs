// Stand-in for the outside FFormStyle library (no registry serves it): fForm, the base of the
// UI's forms. A borderless form with its own title bar (Title in TitleColor), close, maximise and
// minimise boxes in the colours the forms set, dragged by the title bar. Only what the forms use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FFormStyle
{
    public class fForm : Form
    {
        private const int TitleHeight = 36;
        private const int BoxWidth = 40;

        private readonly Label FF_BT_Close = new Label();
        private readonly Label FF_BT_Maxi = new Label();
        private readonly Label FF_BT_Mini = new Label();
        private string title = "";
        private Color titleColor = Color.White;
        private bool closeBox = true;
        private Point dragOffset;
        private bool dragging;

        public fForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.Padding = new Padding(0, TitleHeight, 0, 0);
            // the forms handle their hotkeys in the form's own KeyDown
            this.KeyPreview = true;
            InitBox(FF_BT_Close, "×", (s, e) => FF_BT_Close_Click(s, e));
            InitBox(FF_BT_Maxi, "□", (s, e) => this.WindowState = this.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized);
            InitBox(FF_BT_Mini, "—", (s, e) => this.WindowState = FormWindowState.Minimized);
        }

        private void InitBox(Label box, string text, EventHandler click)
        {
            box.Text = text;
            box.TextAlign = ContentAlignment.MiddleCenter;
            box.Font = new Font(FontFamily.GenericSansSerif, 12F);
            box.Size = new Size(BoxWidth, TitleHeight);
            box.BackColor = Color.FromArgb(0, 153, 204);
            box.ForeColor = Color.White;
            box.Cursor = Cursors.Hand;
            box.Click += click;
            this.Controls.Add(box);
        }

        /// <summary>标题栏文字</summary>
        public string Title
        {
            get { return title; }
            set { title = value ?? ""; Invalidate(); }
        }

        /// <summary>标题文字颜色</summary>
        public Color TitleColor
        {
            get { return titleColor; }
            set { titleColor = value; Invalidate(); }
        }

        /// <summary>是否显示关闭按钮</summary>
        public bool CloseBox
        {
            get { return closeBox; }
            set { closeBox = value; PerformLayout(); }
        }

        /// <summary>关闭按钮背景色，也是标题栏的底色</summary>
        public Color CloseBoxBackColor
        {
            get { return FF_BT_Close.BackColor; }
            set { FF_BT_Close.BackColor = value; Invalidate(); }
        }

        public Color CloseBoxForeColor
        {
            get { return FF_BT_Close.ForeColor; }
            set { FF_BT_Close.ForeColor = value; }
        }

        public Color MaxiBoxBackColor
        {
            get { return FF_BT_Maxi.BackColor; }
            set { FF_BT_Maxi.BackColor = value; }
        }

        public Color MaxiBoxForeColor
        {
            get { return FF_BT_Maxi.ForeColor; }
            set { FF_BT_Maxi.ForeColor = value; }
        }

        public Color MiniBoxBackColor
        {
            get { return FF_BT_Mini.BackColor; }
            set { FF_BT_Mini.BackColor = value; }
        }

        public Color MiniBoxForeColor
        {
            get { return FF_BT_Mini.ForeColor; }
            set { FF_BT_Mini.ForeColor = value; }
        }

        /// <summary>
        /// 标题栏关闭按钮单击：关闭窗口（派生窗口可重写）
        /// </summary>
        public virtual void FF_BT_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // the boxes sit at the right of the title bar: close, then maximise and minimise as
        // CloseBox, MaximizeBox and MinimizeBox allow
        protected override void OnLayout(LayoutEventArgs levent)
        {
            int right = this.ClientSize.Width;
            foreach (var box in new[] { Tuple.Create(FF_BT_Close, closeBox), Tuple.Create(FF_BT_Maxi, this.MaximizeBox), Tuple.Create(FF_BT_Mini, this.MinimizeBox) })
            {
                box.Item1.Visible = box.Item2;
                if (box.Item2)
                {
                    right -= BoxWidth;
                    box.Item1.Location = new Point(right, 0);
                }
            }
            base.OnLayout(levent);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var back = new SolidBrush(FF_BT_Close.BackColor))
            using (var fore = new SolidBrush(titleColor))
            {
                e.Graphics.FillRectangle(back, 0, 0, this.ClientSize.Width, TitleHeight);
                var size = e.Graphics.MeasureString(title, this.Font);
                e.Graphics.DrawString(title, this.Font, fore, 10, (TitleHeight - size.Height) / 2);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        // dragging the window by its title bar
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Y < TitleHeight && this.WindowState == FormWindowState.Normal)
            {
                dragging = true;
                dragOffset = e.Location;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (dragging)
            {
                Point p = Control.MousePosition;
                this.Location = new Point(p.X - dragOffset.X, p.Y - dragOffset.Y);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            dragging = false;
            base.OnMouseUp(e);
        }
    }
}
