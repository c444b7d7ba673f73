/*
 * Supplies a data grid that paints with double buffering and draws its BackgroundImage at natural
 * size over the grid area. By default it also gives every cell a back color with zero alpha before
 * the cell is painted.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace ViceDisplay
{
    public class MyDataGridView : DataGridView
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 获取或设置一个值，该值表示是否执行重写的OnCellPainting事件。
        /// </summary>
        [Category("属性"), DefaultValue(true), EditorBrowsable(EditorBrowsableState.Always), Browsable(true), Description("获取或设置一个值，该值表示是否执行重写的OnCellPainting事件。")]
        public bool OverrideCellPaintingFlag
        {
            // Starts as true, as the DefaultValue attribute says, so the override is on until it
            // is set off.
            get;
            set;
        } = true;

        public MyDataGridView()
        {
            InitializeComponent();
            // UserPaint together with AllPaintingInWmPaint and OptimizedDoubleBuffer makes the
            // control paint in a single off-screen pass, avoiding flicker on redraw.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void PaintBackground(Graphics graphics, Rectangle clipBounds, Rectangle gridBounds)
        {
            base.PaintBackground(graphics, clipBounds, gridBounds);

            if (this.BackgroundImage != null)
            {
                // The image is drawn after the base background, unscaled and clipped to
                // gridBounds, so an image larger than the grid is cut off rather than shrunk.
                graphics.DrawImageUnscaledAndClipped(this.BackgroundImage, gridBounds);
            }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            if (OverrideCellPaintingFlag)
            {
                // Alpha 0 makes the color fully transparent. The style is changed before
                // base.OnCellPainting, so CellPainting handlers and the default cell painting both
                // see it.
                e.CellStyle.BackColor = Color.FromArgb(0, 100, 100, 100);
            }

            base.OnCellPainting(e);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
