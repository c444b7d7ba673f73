/*
 * Gives one concrete set of layout sizes, colors and text styles by overriding members of
 * PlStyle1607. The constructor fixes the left area width, the item row height and the item font
 * size. Each TextStyle property builds its style from those values on first read and caches it in
 * a backing field. Because styles are cached, changing PlLeftWidth or the font size after a style
 * has been read does not alter that style. Fixed styles carry pixel widths, while IsPecent styles
 * carry a fraction of the width left after fixed items.
 */
using System.Drawing;
using Rallemex.Controls.Common;

namespace ViceDisplay
{
    public class PlStyle1607_Custom : PlStyle1607
    {
        /// <summary>
        /// itemFontSize becomes the point size of all item-row fonts, replacing the field's initial
        /// 9.
        /// </summary>
        public PlStyle1607_Custom(int leftWidth, int leftItemRowHeight, int itemFontSize)
        {
            PlLeftWidth = leftWidth;
            PlPay_dgvItems_Row_Height = leftItemRowHeight;
            _itemFontSize = itemFontSize;
        }

        /// <summary>
        /// plLeft区域宽度
        /// </summary>
        public override int PlLeftWidth { get; set; }
        /// <summary>
        /// 支付页面，交易明细dataGridView区域行高
        /// </summary>
        public override int PlPay_dgvItems_Row_Height { get; set; }

        /// <summary>
        /// This size is used by every item-row style below; the total-area styles use their own
        /// fixed sizes of 14 and 14.25 points.
        /// </summary>
        private float _itemFontSize = 9;

        /// <summary>
        /// The override exposes only a getter, so this class always returns DarkGray.
        /// </summary>
        private Color _rowSeparatorLineColor = Color.DarkGray;
        public override Color RowSeparatorLineColor
        {
            get { return _rowSeparatorLineColor; }
        }

        private TextStyle _dgvItems_ItemIndex_Style;
        public override TextStyle DgvItems_ItemIndex_Style
        {
            get
            {
                if (_dgvItems_ItemIndex_Style == null)
                {
                    // A fixed 30-pixel centred column in the regular item font.
                    _dgvItems_ItemIndex_Style = new TextStyle()
                    {
                        Width = 30,
                        TextFont = new System.Drawing.Font(FontName, _itemFontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                        FontBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black),
                        Align = TextAlign.Center,
                        IsPecent = false,
                        TextFormat = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center }
                    };
                }
                return _dgvItems_ItemIndex_Style;
            }
        }

        private TextStyle _dgvItems_ItemName_Style;
        public override TextStyle DgvItems_ItemName_Style
        {
            get
            {
                if (_dgvItems_ItemName_Style == null)
                {
                    // 190 is only a threshold here. A left area wider than 190 gives PlLeftWidth -
                    // 10, otherwise PlLeftWidth - 50; for example, 300 gives 290 and 150 gives
                    // 100.
                    int width = 190;
                    if (width < PlLeftWidth)
                    {
                        width = PlLeftWidth - 10;
                    }
                    else
                    {
                        width = PlLeftWidth - 50;   //30边距，20的附加
                    }
                    // Bold text with Top alignment places the name in the upper band of the row,
                    // while the price, quantity and amount styles use Bottom.
                    _dgvItems_ItemName_Style = new TextStyle()
                    {
                        Width = width,
                        TextFont = new System.Drawing.Font(FontName, _itemFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134))),
                        FontBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black),
                        Align = TextAlign.Top,
                        IsPecent = false,
                        TextFormat = new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center }
                    };
                }
                return _dgvItems_ItemName_Style;
            }
        }

        private TextStyle _dgvItems_ItemNameAffix_Style;
        public override TextStyle DgvItems_ItemNameAffix_Style
        {
            get
            {
                if (_dgvItems_ItemNameAffix_Style == null)
                {
                    // Red bold text, pushed to the far edge of a fixed 20-pixel width.
                    _dgvItems_ItemNameAffix_Style = new TextStyle()
                    {
                        Width = 20,
                        TextFont = new System.Drawing.Font(FontName, _itemFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134))),
                        FontBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Red),
                        Align = TextAlign.Top,
                        IsPecent = false,
                        TextFormat = new StringFormat() { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center }
                    };
                }
                return _dgvItems_ItemNameAffix_Style;
            }
        }

        private TextStyle _dgvItems_Price_Style;
        public override TextStyle DgvItems_ItemPrice_Style
        {
            get
            {
                if (_dgvItems_Price_Style == null)
                {
                    // IsPecent makes 0.45 a fraction. With the amount's 0.55, the two percentage
                    // columns take all the width left after fixed columns, split 45 to 55.
                    _dgvItems_Price_Style = new TextStyle()
                    {
                        Width = 0.45F,
                        TextFont = new System.Drawing.Font(FontName, _itemFontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                        FontBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black),
                        Align = TextAlign.Bottom,
                        IsPecent = true,
                        TextFormat = new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center }
                    };
                }
                return _dgvItems_Price_Style;
            }
        }
        private TextStyle _dgvItems_ItemQty_Style;
        public override TextStyle DgvItems_ItemQty_Style
        {
            get
            {
                if (_dgvItems_ItemQty_Style == null)
                {
                    // Quantity has a fixed 50-pixel width, which counts toward the fixed total
                    // subtracted before the percentage columns are sized.
                    _dgvItems_ItemQty_Style = new TextStyle()
                    {
                        Width = 50,
                        TextFont = new System.Drawing.Font(FontName, _itemFontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                        FontBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black),
                        Align = TextAlign.Bottom,
                        IsPecent = false,
                        TextFormat = new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center }
                    };
                }
                return _dgvItems_ItemQty_Style;
            }
        }
        private TextStyle _dgvItems_Amt_Style;
        public override TextStyle DgvItems_ItemAmt_Style
        {
            get
            {
                if (_dgvItems_Amt_Style == null)
                {
                    _dgvItems_Amt_Style = new TextStyle()
                    {
                        Width = 0.55F,
                        TextFont = new System.Drawing.Font(FontName, _itemFontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                        FontBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black),
                        Align = TextAlign.Bottom,
                        IsPecent = true,
                        TextFormat = new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center }
                    };
                }
                return _dgvItems_Amt_Style;
            }
        }

        /// <summary>
        /// 支付展示页，应收金额展示高度
        /// </summary>
        public override int PlPay_plTotal_Height
        {
            // The total-amount area is always 30 high, whatever the constructor arguments.
            get { return 30; }
        }
        private TextStyle _plPay_plTotal_Title_Style;
        public override TextStyle PlPay_plTotal_Title_Style
        {
            get
            {
                if (_plPay_plTotal_Title_Style == null)
                {
                    // The total title uses its own 14-point bold font instead of the item font
                    // size, in a fixed 60-pixel centred column.
                    _plPay_plTotal_Title_Style = new TextStyle()
                    {
                        Width = 60,
                        TextFont = new System.Drawing.Font(FontName, 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134))),
                        FontBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black),
                        Align = TextAlign.Center,
                        IsPecent = false,
                        TextFormat = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center }
                    };
                }
                return _plPay_plTotal_Title_Style;
            }
        }
        private TextStyle _plTotal_Amt_Style;
        public override TextStyle PlTotal_Amt_Style
        {
            get
            {
                if (_plTotal_Amt_Style == null)
                {
                    // Width 1 with IsPecent takes the whole width left after fixed items such as
                    // the 60-pixel title. The amount is drawn in red and pushed to the far edge.
                    _plTotal_Amt_Style = new TextStyle()
                    {
                        Width = 1,
                        TextFont = new System.Drawing.Font(FontName, 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134))),
                        FontBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Red),
                        Align = TextAlign.Center,
                        IsPecent = true,
                        TextFormat = new StringFormat() { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center }
                    };
                }
                return _plTotal_Amt_Style;
            }
        }
    }
}
