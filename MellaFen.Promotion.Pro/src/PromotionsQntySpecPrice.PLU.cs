/*
 * Quantity special price. Once the total quantity of the current item across the sale list reaches
 * a plan's SatisfyLimit, every line of that item priced above the lowest qualifying special price
 * gets that price. First, plans already stamped on lines but no longer met by the total are rolled
 * back. Returns true only when a special price was applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MellaFen.WebApi.Client.Common;
using MellaFen.WebApi.Client.Common.Models;
using MellaFen.Promotion.Pro.Models;

namespace MellaFen.Promotion.Pro
{
    /// <summary>
    /// 数量特价促销
    /// </summary>
    public class PromotionsQntySpecPrice : PromotionBase
    {
        public PromotionsQntySpecPrice()
            : base(PosDiscountType.POSQntySpec)
        {
        }

        /// <summary>
        /// 数量特价促销
        /// </summary>
        /// <param name="lstPlan">促销方案</param>
        /// <param name="lstSale">销售单</param>
        /// <param name="currentSale">当前计算的销售数据</param>
        /// <param name="affect">要求</param>
        /// <returns></returns>
        public override bool Compute<T>(List<PromotionWorking> lstPlan, List<T> lstSale, T currentSale, PromotionAffect affect)
        {
            //当前销售单是否参与促销
            if (currentSale == null || !currentSale.AllowPromotion )
            {
                return false;
            }

            //当前销售商品的数量
            var saleQty = lstSale.Where(f => f.ItemId == currentSale.ItemId).Sum(f => f.Qty);
            // Returns and matching negatives stop here. Example: lines of 3 and -3 sum to 0, so no
            // plan applies.
            if (saleQty <= 0)
            {
                return false;
            }

            #region 计算追加促销当前销售数量

            // Finds this mode's plans already stamped on some line whose SatisfyLimit is now above
            // the total. Example: with limit 5, the total falls from 6 to 4, so that plan is
            // undone.
            var hasComputedPlans = lstPlan.Where(f => lstSale.Any(g =>
                        (g.DiscountType == _discountType || g.DiscountType1 == _discountType) && !string.IsNullOrEmpty(g.DiscountSheetNo) && g.DiscountSheetNo.Contains(f.SheetNo))
                        && f.RangeFlag == PromotionSheetRangeFlag.Goods
                        && f.ModeType == _discountType && f.ItemId == currentSale.ItemId
                        && f.SatisfyLimit > 0 && f.SatisfyLimit > saleQty);
            if (hasComputedPlans.Any())
            {
                foreach (var hasComputedPlanI in hasComputedPlans)
                {
                    var hasComputedSales = lstSale.Where(f => (f.DiscountType == _discountType || f.DiscountType1 == _discountType)
                            && !string.IsNullOrEmpty(f.DiscountSheetNo) && f.DiscountSheetNo.Contains(hasComputedPlanI.SheetNo));
                    foreach (var hasComputedSale in hasComputedSales)
                    {
                        if (hasComputedPlanI.ItemId == hasComputedSale.ItemId)
                        {
                            if (hasComputedSale.DiscountType == hasComputedPlanI.ModeType || hasComputedSale.DiscountType1 == hasComputedPlanI.ModeType)
                            {
                                if ((hasComputedSale.DiscountSheetNo??"").Contains(hasComputedPlanI.SheetNo))
                                {
                                    // Restores the original price, clears the discount and
                                    // recomputes Amount before the plans are chosen again.
                                    ComputeFilished(hasComputedSale , true);
                                }
                            }
                        }
                    }
                }
            }

            #endregion


            //获取当前当前商品特价
            var specPrice = default(decimal);
            // Qualifying plans are those that are met: for example, limit 3 at 8.00 and limit 6 at
            // 7.00 both qualify at a total of 6, and 7.00 wins.
            var plans = lstPlan.Where(f => f.RangeFlag == PromotionSheetRangeFlag.Goods
                && f.ModeType == _discountType && f.ItemId == currentSale.ItemId
                && f.SatisfyLimit <= saleQty);
            // With no qualifying plan, the minimum stays null and specPrice stays 0.
            var minSpecPrice = plans.Any() ? plans.Min(f => f.SpecialPrice) : default(decimal?);
            if (minSpecPrice.HasValue)
            {
                specPrice = minSpecPrice.Value;
            }

            // When plans tie on price, the first one in lstPlan supplies the sheet number.
            var theBestPlan = plans.FirstOrDefault(g => g.SpecialPrice == specPrice);
            if (specPrice > 0 && theBestPlan != null)
            {
                //销售单当前价格确定大于大促销价格
                var sales = lstSale.Where(f => f.ItemId == currentSale.ItemId).ToList();
                foreach (var sale in sales)
                {
                    // Lines already at or below the special price keep their price.
                    if (sale.Price > specPrice)
                    {
                        // Stamps the line with this mode and sheet; Amount is not recomputed here.
                        this.ComputeFilished(sale, theBestPlan.SpecialPrice, theBestPlan.SheetNo);
                    }
                }

                return true;
            }

            return false;
        }
    }
}
