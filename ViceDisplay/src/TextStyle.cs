/*
 * Holds how one piece of text is drawn: font, brush, string format, alignment band, and a width.
 * The width is in pixels, or, when IsPecent is set, a fraction of the leftover width.
 */
using System.Drawing;

namespace ViceDisplay
{
    public class TextStyle
    {
        private bool _isPecent;
        /// <summary>
        /// 是否百分比
        /// </summary>
        public bool IsPecent
        {
            get { return _isPecent; }
            set { _isPecent = value; }
        }

        /// <summary>
        /// Width is read as pixels when IsPecent is false and as a fraction such as 0.45 when it is
        /// true. The property itself does no range check.
        /// </summary>
        private float _width;
        /// <summary>
        /// 宽度（百分比）
        /// </summary>
        public float Width
        {
            get { return _width; }
            set { _width = value; }
        }

        private TextAlign _align;
        /// <summary>
        /// 对齐方式
        /// </summary>
        public TextAlign Align
        {
            get { return _align; }
            set { _align = value; }
        }

        /// <summary>
        /// Each new instance starts with its own 9-point font, black brush and centred format. The
        /// setters below ignore null, so these three properties never return null.
        /// </summary>
        private Font _textFont = new Font("宋体", 9F);
        /// <summary>
        /// 文本字体
        /// </summary>
        public Font TextFont
        {
            get { return _textFont; }
            set
            {
                if (value != null)
                {
                    _textFont = value;
                }
            }
        }

        private SolidBrush _fontBrush = new SolidBrush(Color.Black);
        /// <summary>
        /// 文本色
        /// </summary>
        public SolidBrush FontBrush
        {
            get { return _fontBrush; }
            set
            {
                if (value != null)
                {
                    _fontBrush = value;
                }
            }
        }
        private StringFormat _textFormat = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
        /// <summary>
        /// 文本格式
        /// </summary>
        public StringFormat TextFormat
        {
            get { return _textFormat; }
            set
            {
                if (value != null)
                {
                    _textFormat = value;
                }
            }
        }
    }
}
