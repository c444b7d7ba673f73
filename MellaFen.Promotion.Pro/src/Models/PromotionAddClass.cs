using System.Collections.Generic;
using MellaFen.WebApi.Client.Common.Models;

namespace MellaFen.Promotion.Pro.Models
{
    /// <summary>
    /// 产生费用偏移后销售方案详细
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class PromotionCostOver<T>
        where T : ISale
    {
        /// <summary>
        /// 促销商品方案
        /// </summary>
        public PromotionWorking Plan { get; set; }

        /// <summary>
        /// 其他符合方案类别的ID集合
        /// </summary>
        public long[] OherInPlanItemIds { get; set; }

        /// <summary>
        /// 其他符合方案品牌的Id
        /// </summary>
        public long[] OherInPlanBrandIds { get; set; }

        /// <summary>
        /// 其他符合方案的类别Id
        /// </summary>
        public long[] OherInPlanCategoryIds { get; set; }

        /// <summary>
        /// 已符合金额
        /// </summary>
        public decimal SaleAmount { get; set; }

        /// <summary>
        /// 达成门槛金额
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// 已符合商品数量
        /// </summary>
        public decimal Qty { get; set; }

        /// <summary>
        /// 促销方案赠品数据
        /// </summary>
        public List<PromotionGift> Gifts { get; set; }

        /// <summary>
        /// 账组处理实例
        /// </summary>
        public IACCPromotion AccInstance { get; set; }
    }

    /// <summary>
    /// 计算要求
    /// </summary>
    public class PromotionAffect
    {
        /// <summary>
        /// 是否会员数据
        /// </summary>
        public bool HasMember { get; set; }

        /// <summary>
        /// 是否启用自动累计单品数量
        /// </summary>
        public bool IsAutoSumItemQnty { get; set; }
    }

    /// <summary>
    /// 方案参数设定
    /// </summary>
    public class PromotionParams
    {
        /// <summary>
        /// When nothing is set, each read of Current builds a new default object, so changes made
        /// to an unset Current are lost.
        /// </summary>
        private static PromotionParams _instance;

        public PromotionParams()
        {
            IsSpePriceJoinFull = true;
            IsPromotionBySource = false;
            IsPromotionQtyNsNz = false;
            IsAutoSelectOptimalPlan = false;
        }

        /// <summary>
        /// 获取当前默认参数
        /// </summary>
        public static PromotionParams Current
        {
            // Assigning null brings back fresh defaults on every read.
            get { return _instance ?? Default(); }
            set { _instance = value; }
        }

        private static PromotionParams Default()
        {
            return new PromotionParams();
        }

        /// <summary>
        /// 会员特价是否满足其他会员价条目累计规则
        /// </summary>
        public bool IsSpePriceJoinFull { get; set; }

        /// <summary>
        /// 促销方式来源数据累计
        /// </summary>
        public bool IsPromotionBySource { get; set; }

        /// <summary>
        /// 数量验收，正数龄机制
        /// </summary>
        public bool IsPromotionQtyNsNz { get; set; }

        /// <summary>
        /// POS促销方案选择的积分积分倍赠次商品无效
        /// </summary>
        public bool IsNotPosCxMaMultiple { get; set; }

        /// <summary>
        /// 自动选择最优方案
        /// </summary>
        public bool IsAutoSelectOptimalPlan { get; set; }
    }
}
