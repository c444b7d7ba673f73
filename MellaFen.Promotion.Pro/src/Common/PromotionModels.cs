using System;
using System.Collections.Generic;
using MellaFen.WebApi.Client.Common;
using PromotionApp;

namespace MellaFen.WebApi.Client.Common.Models
{
    /// <summary>
    /// 促销方式；每一项的 PromotionAttribute 标明计算时机、门槛类别与计算类名
    /// </summary>
    public enum PosDiscountType : short
    {
        /// <summary>
        /// None carries no class name, so no calculation class is named for it.
        /// </summary>
        [Promotion(PromotionRuleComputeType.WhenPlu, PromotionAttribute.PromotionSendType.Qty, null)]
        None = 0,

        /// <summary>
        /// 商品特价
        /// </summary>
        [Promotion(PromotionRuleComputeType.WhenPlu, PromotionAttribute.PromotionSendType.Qty, "PromotionsSpecPrice")]
        POSSpecPrice = 1,

        /// <summary>
        /// 数量特价
        /// </summary>
        [Promotion(PromotionRuleComputeType.WhenPlu, PromotionAttribute.PromotionSendType.Qty, "PromotionsQntySpecPrice")]
        POSQntySpec = 2,

        /// <summary>
        /// 数量折扣
        /// </summary>
        [Promotion(PromotionRuleComputeType.WhenPlu, PromotionAttribute.PromotionSendType.Qty, "PromotionsQntySpecDiscount")]
        QntySpecDiscount = 3,

        /// <summary>
        /// 满额折扣
        /// </summary>
        [Promotion(PromotionRuleComputeType.WhenPlu, PromotionAttribute.PromotionSendType.Amt, "PromotionsCostOverSpecDiscount")]
        CostOverSpecDiscount = 4,

        /// <summary>
        /// 商品应收价特价方案
        /// </summary>
        [Promotion(PromotionRuleComputeType.WhenAccounts, PromotionAttribute.PromotionSendType.Amt, "PromotionsCostOverSpecPrice")]
        POSCostOverSpecPrice = 5
    }

    /// <summary>
    /// 方案范围：两套名称指同一组范围
    /// </summary>
    public enum PromotionSheetRangeFlag : short
    {
        /// <summary>
        /// Each Chinese name and its English alias share one value, so they compare equal, a switch
        /// can use only one name per value, and ToString may return either name.
        /// </summary>
        全场 = 0,
        Sheet = 0,
        品牌 = 1,
        Brand = 1,
        分类 = 2,
        Category = 2,
        单品 = 3,
        Item = 3,
        /// <summary>
        /// Item and Goods also equal 3, so the 单品 cases cover them too.
        /// </summary>
        Goods = 3
    }

    /// <summary>
    /// 销售明细
    /// </summary>
    public interface ISale
    {
        short RowNo { get; set; }
        long ItemId { get; set; }
        long BrandId { get; set; }
        string CategoryCode { get; set; }
        decimal Qty { get; set; }
        decimal Price { get; set; }
        decimal OriginalPrice { get; set; }
        decimal Amount { get; set; }
        bool AllowPromotion { get; set; }
        PosDiscountType DiscountType { get; set; }
        PosDiscountType DiscountType1 { get; set; }
        string DiscountSheetNo { get; set; }
        /// <summary>
        /// Clone is used to split a line into single-unit lines and its result is cast back to the
        /// line type, so it must return a separate object of the same runtime type.
        /// </summary>
        object Clone();
    }

    /// <summary>
    /// 销售流水
    /// </summary>
    [Serializable]
    public class SaleFlow : ISale
    {
        public short RowNo { get; set; }
        public long ItemId { get; set; }
        public long BrandId { get; set; }
        public string CategoryCode { get; set; }
        public decimal Qty { get; set; }
        public decimal Price { get; set; }
        public decimal OriginalPrice { get; set; }
        public decimal Amount { get; set; }
        public bool AllowPromotion { get; set; }
        public PosDiscountType DiscountType { get; set; }
        public PosDiscountType DiscountType1 { get; set; }
        public string DiscountSheetNo { get; set; }

        public object Clone()
        {
            // MemberwiseClone copies fields one level deep; every field here is a value type or an
            // immutable string, so the copy shares no mutable state.
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// 促销方案明细
    /// </summary>
    public class PromotionWorking
    {
        public string SheetNo { get; set; }
        public string BatchNo { get; set; }
        public string Name { get; set; }
        public long MasterId { get; set; }
        public PosDiscountType ModeType { get; set; }

        /// <summary>
        /// 数据表中方案类别的列名
        /// </summary>
        public PosDiscountType ModelType
        {
            // Both property names read and write the same backing value, so setting either changes
            // both.
            get { return ModeType; }
            set { ModeType = value; }
        }

        public PromotionSheetRangeFlag RangeFlag { get; set; }
        public long ItemId { get; set; }
        public long BrandId { get; set; }
        public long CategoryId { get; set; }
        public string CategoryCode { get; set; }
        public decimal SpecialPrice { get; set; }
        /// <summary>
        /// Quantity discounts read this as a percentage of the original price: 80 turns a price of
        /// 10 into 8.
        /// </summary>
        public decimal WelfareValue { get; set; }
        public decimal SatisfyLimit { get; set; }
        /// <summary>
        /// 0 leaves the gift multiplier uncapped, a positive value caps it, and a negative value
        /// keeps it at 1.
        /// </summary>
        public int MaxSatisfyRate { get; set; }
        public decimal SaleLimited { get; set; }
        public decimal MemberLimited { get; set; }
        public List<PromotionGift> Gifts { get; set; }
    }

    /// <summary>
    /// 促销赠品
    /// </summary>
    public class PromotionGift
    {
        public long MasterId { get; set; }
        public decimal Qty { get; set; }
        /// <summary>
        /// Holds the gift quantity for one time met, taken before Qty is scaled by the times met.
        /// </summary>
        public decimal BaseQty { get; set; }
    }
}
