// Stand-in for the outside control library SISS.ExControls, which can't be had: only the members
// the keyboard helper's forms use, written from those callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SISS.ExControls
{
    public enum DisplayStyle
    {
        Text
    }

    /// <summary>
    /// A key: its background image, with the caption MyText (the same value as Text) painted
    /// over it in MyFont and MyForeColor. The other look properties are kept values.
    /// </summary>
    public class ButtonForPos : Control, ISupportInitialize
    {
        private Font _myFont;
        private Color _myForeColor = Color.Black;

        public ButtonForPos()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
        }

        public string MyText
        {
            get { return Text; }
            set { Text = value; }
        }

        public Font MyFont
        {
            get { return _myFont ?? Font; }
            set { _myFont = value; Invalidate(); }
        }

        public Color MyForeColor
        {
            get { return _myForeColor; }
            set { _myForeColor = value; Invalidate(); }
        }

        public Color BaseColor { get; set; }
        public Color BeginColor { get; set; }
        public Color BorderColor { get; set; }
        public Color DirectionColor { get; set; }
        public Padding DirectionTextPading { get; set; }
        public int DirectionWidth { get; set; }
        public DisplayStyle DisplayStyle { get; set; }
        public Color HoverColor { get; set; }
        public ContentAlignment ImageAlign { get; set; }
        public bool IsDirection { get; set; }
        public bool IsDirectionFill { get; set; }
        public bool IsDrawBorder { get; set; }
        public bool IsGrass { get; set; }
        public Color NoEnableDirectionColor { get; set; }
        public int Radius { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var brush = new SolidBrush(MyForeColor))
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                e.Graphics.DrawString(MyText, MyFont, brush, ClientRectangle, format);
            }
        }
    }

    /// <summary>
    /// A panel filled with BackGroungColor and bordered in BorderColor on the BorderType side
    /// (Fill: all sides; None: no border).
    /// </summary>
    public class PanelEx : Panel
    {
        public PanelEx(IContainer container)
        {
            container.Add(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color BackGroungColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public Color BorderColor { get; set; }

        public DockStyle BorderType { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderType == DockStyle.None)
            {
                return;
            }
            using (var pen = new Pen(BorderColor))
            {
                int r = Width - 1, b = Height - 1;
                if (BorderType == DockStyle.Top || BorderType == DockStyle.Fill) e.Graphics.DrawLine(pen, 0, 0, r, 0);
                if (BorderType == DockStyle.Bottom || BorderType == DockStyle.Fill) e.Graphics.DrawLine(pen, 0, b, r, b);
                if (BorderType == DockStyle.Left || BorderType == DockStyle.Fill) e.Graphics.DrawLine(pen, 0, 0, 0, b);
                if (BorderType == DockStyle.Right || BorderType == DockStyle.Fill) e.Graphics.DrawLine(pen, r, 0, r, b);
            }
        }
    }
}
