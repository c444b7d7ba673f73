using System.Drawing;
using ViceDisplay;

namespace Rallemex.Controls.Common
{
    /// <summary>
    /// 副屏商品列表与合计栏的样式
    /// </summary>
    public abstract class PlStyle1607
    {
        /// <summary>
        /// 样式字体
        /// </summary>
        public string FontName
        {
            // All subclass fonts use this one face name.
            get { return "微软雅黑"; }
        }

        /// <summary>
        /// plLeft区域宽度
        /// </summary>
        public abstract int PlLeftWidth { get; set; }

        /// <summary>
        /// 支付页面，交易明细dataGridView区域行高
        /// </summary>
        public abstract int PlPay_dgvItems_Row_Height { get; set; }

        /// <summary>
        /// Colour of the line drawn under each item row.
        /// </summary>
        public abstract Color RowSeparatorLineColor { get; }

        public abstract TextStyle DgvItems_ItemIndex_Style { get; }

        public abstract TextStyle DgvItems_ItemName_Style { get; }

        public abstract TextStyle DgvItems_ItemNameAffix_Style { get; }

        public abstract TextStyle DgvItems_ItemPrice_Style { get; }

        public abstract TextStyle DgvItems_ItemQty_Style { get; }

        public abstract TextStyle DgvItems_ItemAmt_Style { get; }

        /// <summary>
        /// 支付展示页，应收金额展示高度
        /// </summary>
        public abstract int PlPay_plTotal_Height { get; }

        /// <summary>
        /// Styles for the "合计" title and the amount in the total panel.
        /// </summary>
        public abstract TextStyle PlPay_plTotal_Title_Style { get; }

        public abstract TextStyle PlTotal_Amt_Style { get; }
    }
}
