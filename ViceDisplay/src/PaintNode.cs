/*
 * Describes pieces of styled text and lays them out left to right across one rectangle. PaintModel
 * holds the text, its style, an optional attached affix model and a right padding.
 * PaintFunc.RePaint gives each fixed-width item its pixel width and splits the leftover width
 * among percentage items. It then draws each string in the full, upper or lower band of the
 * rectangle.
 */
using System;
using System.Collections.Generic;
using Rallemex.Controls.Common;
using System.Drawing;

namespace ViceDisplay
{
    public class PaintModel
    {
        private string _text = string.Empty;
        public string Text
        {
            get { return _text; }
            set
            {
                // Null or empty values are ignored and the previous text is kept. Other values are
                // stored trimmed, so whitespace-only text becomes empty.
                if (!string.IsNullOrEmpty(value))
                {
                    _text = value.Trim();
                }
            }
        }
        private TextStyle _textStyle;
        public TextStyle TextStyle
        {
            get
            {
                // The style is created on first read, and null assignments are ignored, so callers
                // always get a non-null style.
                if (_textStyle == null)
                {
                    _textStyle = new TextStyle();
                }
                return _textStyle;
            }
            set
            {
                if (value != null)
                {
                    _textStyle = value;
                }
            }
        }
        private PaintModel _affixModel;
        public PaintModel AffixModel
        {
            get { return _affixModel; }
            set
            {
                _affixModel = value;
            }
        }

        private int _paddingRight;
        public int PaddingRight
        {
            get { return _paddingRight; }
            set
            {
                // Zero or negative values are ignored, so once the padding is set positive it
                // cannot be reset to zero through this setter.
                if (value > 0)
                {
                    _paddingRight = value;
                }
            }
        }
    }

    public static class PaintFunc
    {
        public static void RePaint(Graphics Graphics, float ignoreWidth, Rectangle ClipRectangle, List<PaintModel> listModel)
        {
            float curX = 0;
            float remainWidth = ClipRectangle.Width;
            // ignoreWidth reserves a strip at the left: it shifts the first item right and shrinks
            // the width shared by percentage items. A zero or negative value reserves nothing.
            if (ignoreWidth > 0)
            {
                curX += ignoreWidth;
                remainWidth -= ignoreWidth;
            }
            float nonePercentTotalWidth = 0;
            foreach (PaintModel model in listModel)
            {
                if (!model.TextStyle.IsPecent)
                {
                    nonePercentTotalWidth += model.TextStyle.Width;
                }
            }

            foreach (PaintModel model in listModel)
            {
                //文本宽度
                float curItemWidth = 0;
                if (model.TextStyle.IsPecent)
                {
                    // Percentage items share what is left after the reserved strip and all fixed
                    // widths. For example, width 400, ignoreWidth 20, fixed widths totalling 80
                    // and Width 0.45 give (380 - 80) * 0.45 = 135.
                    curItemWidth = (remainWidth - nonePercentTotalWidth) * model.TextStyle.Width;
                }
                else
                {
                    curItemWidth = model.TextStyle.Width;
                }

                RectangleF rect;
                switch (model.TextStyle.Align)
                {
                    case TextAlign.Top:
                        // Top uses the upper part of the rectangle and Bottom the lower part. With
                        // integer halving, a height of 31 gives a top band of 16 and a bottom band
                        // of 15 starting 16 below Y.
                        rect = new RectangleF(curX, ClipRectangle.Y, curItemWidth - model.PaddingRight, ClipRectangle.Height - ClipRectangle.Height / 2);
                        break;
                    case TextAlign.Bottom:
                        rect = new RectangleF(curX, ClipRectangle.Y + ClipRectangle.Height - ClipRectangle.Height / 2, curItemWidth - model.PaddingRight, ClipRectangle.Height / 2);
                        break;
                    default:
                        // Any other alignment uses the full height of the rectangle.
                        rect = new RectangleF(curX, ClipRectangle.Y, curItemWidth - model.PaddingRight, ClipRectangle.Height);
                        break;
                }

                Graphics.DrawString(model.Text, model.TextStyle.TextFont, model.TextStyle.FontBrush, rect, model.TextStyle.TextFormat);

                if (model.AffixModel != null)
                {
                    RectangleF affixRect = new RectangleF(rect.Width + 17, rect.Y, model.AffixModel.TextStyle.Width, rect.Height);
                    Graphics.DrawString(model.AffixModel.Text, model.AffixModel.TextStyle.TextFont, model.AffixModel.TextStyle.FontBrush, affixRect, model.AffixModel.TextStyle.TextFormat);
                }
                // The cursor advances by the full item width, so PaddingRight only narrows the
                // drawn text, not the spacing between items.
                curX += curItemWidth;
            }
        }
    }
}
