/*
 * Single-item special price with quantity caps. MemberLimited caps member sales and SaleLimited
 * caps non-member sales, both counted over lines already discounted under this mode. Compute skips
 * plans whose cap is already reached, noting how far it is exceeded, and takes the lowest special
 * price among the rest. It then checks whether the current line would pass the cap. If not, the
 * line gets the price. If it would, ComputeOutSale splits off the excess, computes the within-cap
 * part again and merges it with a matching line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MellaFen.WebApi.Client.Common;
using MellaFen.WebApi.Client.Common.Models;
using MellaFen.Promotion.Pro.Models;

namespace MellaFen.Promotion.Pro
{
    public class PromotionsSpecPrice : PromotionBase
    {
        public PromotionsSpecPrice()
            : base(PosDiscountType.POSSpecPrice)
        {
        }

        /// <summary>
        /// 商品特价促销
        /// </summary>
        /// <param name="lstPlan">促销方案</param>
        /// <param name="lstSale">销售单</param>
        /// <param name="currentSale">当前计算的销售数据</param>
        /// <param name="affect">要求</param>
        /// <returns></returns>
        public override bool Compute<T>(List<PromotionWorking> lstPlan, List<T> lstSale, T currentSale, PromotionAffect affect)
        {
            //当前销售单是否参与促销
            if (currentSale == null || !currentSale.AllowPromotion || currentSale.Qty < 0)
            {
                // Negative quantities (returns) never get this special price.
                return false;
            }

            var specPrice = default(decimal);
            // Only Goods plans for this item and mode with a positive special price are
            // candidates.
            var specPlans = lstPlan.Where(f => f.RangeFlag == PromotionSheetRangeFlag.Goods && f.ItemId == currentSale.ItemId
                && f.ModeType == _discountType && f.SpecialPrice > 0);
            if (specPlans.Any())
            {
                PromotionWorking currentPlan = null;
                var focusSpecPrice = default(decimal);
                var outOfSaleLimitedQty = default(decimal);
                var outOfMemberLimitedQty = default(decimal);

                foreach (var plan in specPlans)
                {
                    var sumQty=default(decimal);
                    // The cap checks run only for plans that have a cap.
                    if (plan.SaleLimited > 0 || plan.MemberLimited > 0)
                    {
                        //计算销售总量
                        sumQty = lstSale.Where(f => f.ItemId == currentSale.ItemId
                              && (f.DiscountType == _discountType
                                  || (f.DiscountType1 == _discountType && f.DiscountSheetNo == plan.SheetNo))
                                  ).Sum(f => f.Qty);


                        // Member cap: once the counted quantity reaches it, the plan is skipped.
                        // Example: cap 5 with 7 already counted records an excess of 2.
                        if (plan.MemberLimited > 0 && affect != null && affect.HasMember && sumQty >= plan.MemberLimited)
                        {
                            //已经超出会员指定量
                            if (sumQty > plan.MemberLimited)
                            {
                                outOfMemberLimitedQty = sumQty - plan.MemberLimited;
                            }
                            continue;
                        }    
                        else
                        {
                            // Non-member cap: same rule. Example: cap 10 with 12 counted records
                            // an excess of 2.
                            if (!affect.HasMember && plan.SaleLimited > 0 && sumQty >= plan.SaleLimited)
                            {
                                //已经超出计算指定量
                                if (sumQty > plan.SaleLimited)
                                {
                                    outOfSaleLimitedQty = sumQty - plan.SaleLimited;
                                }
                                continue;
                            }
                        }
                    }

                    // The first plan that survives is kept, and a later one replaces it only if
                    // its price is strictly lower, so the earlier plan wins a tie.
                    if (currentPlan == null)
                    {
                        focusSpecPrice = plan.SpecialPrice;
                        currentPlan = plan;
                    }
                    else
                    {
                        if (focusSpecPrice > 0 && focusSpecPrice > plan.SpecialPrice)
                        {
                            focusSpecPrice = plan.SpecialPrice;
                            currentPlan = plan;
                        }
                    }
                }

                //方案特价存在,状态正常
                if (focusSpecPrice > 0 && currentPlan != null)
                {
                    // specPrice stays 0 when every plan was skipped, and then no price is applied
                    // below.
                    specPrice = focusSpecPrice;
                }

                //是否存在超出量
                var existOutOfQty = (outOfSaleLimitedQty > 0 && currentSale.Qty > outOfSaleLimitedQty)
                || (outOfMemberLimitedQty > 0 && currentSale.Qty > outOfMemberLimitedQty);

                // The special price must undercut the line's current price; equal or higher prices
                // apply nothing.
                if (specPrice < currentSale.Price                       //销售单大于特价
                    && specPrice > 0                                    //特价大于0
                    && currentPlan != null)
                {
                    if (currentPlan.MemberLimited > 0 || currentPlan.SaleLimited > 0)
                    {
                        //计算销售总量
                        var sumQty = lstSale.Where(f => f.ItemId == currentSale.ItemId
                              && (f.DiscountType == _discountType
                                  || (f.DiscountType1 == _discountType && f.DiscountSheetNo == currentPlan.SheetNo))
                                  ).Sum(f => f.Qty);
                        // The current line's quantity is added to see whether taking it would pass
                        // the chosen plan's cap.
                        sumQty += currentSale.Qty;

                        // The member cap counts only a strict overrun; the sale cap also accepts
                        // an exact hit, which gives an excess of 0. Example: sale cap 5, 3 counted
                        // plus 4 current gives 7, so the excess is 2.
                        if (currentPlan.MemberLimited > 0 && affect != null && affect.HasMember && sumQty > currentPlan.MemberLimited)
                        {
                            outOfMemberLimitedQty = sumQty - currentPlan.MemberLimited;
                        }
                        else
                        {
                            if (!affect.HasMember && currentPlan.SaleLimited > 0 && sumQty >= currentPlan.SaleLimited)
                            {
                                outOfSaleLimitedQty = sumQty - currentPlan.SaleLimited;
                            }
                        }
                    }
                    // A split is needed only when the excess is positive and smaller than the
                    // current line's quantity; with current 4 and excess 2 it is needed.
                    existOutOfQty = (outOfSaleLimitedQty > 0 && currentSale.Qty > outOfSaleLimitedQty)
                    || (outOfMemberLimitedQty > 0 && currentSale.Qty > outOfMemberLimitedQty);

                    if (!existOutOfQty)
                    {
                        // The whole line takes the special price; Amount is not recomputed here.
                        this.ComputeFilished(currentSale, specPrice, currentPlan.SheetNo);

                        return true;
                    }
                }

                if(existOutOfQty)
                {
                    if ((outOfSaleLimitedQty > 0 && currentSale.Qty > outOfSaleLimitedQty)
                        || (outOfMemberLimitedQty > 0 && currentSale.Qty > outOfMemberLimitedQty))
                    {
                        // Reached when a split is needed, whether the cap breach was found in the
                        // plan loop or after adding the current line.
                        this.ComputeOutSale(lstPlan, lstSale, currentSale, affect, outOfSaleLimitedQty, outOfMemberLimitedQty);
                    }

                }
            }

            return false;
        }

        /// <summary>
        /// Splits an over-cap line. The current line keeps its price for the excess quantity. A
        /// clone at the original price carries the within-cap quantity, goes through Compute again,
        /// and is merged into an existing line that has the same item, price and sheet.
        /// </summary>
        private void ComputeOutSale<T>(List<PromotionWorking> lstPlan, List<T> lstSale, T currentSale, PromotionAffect affect, decimal outOfSaleLimitedQty, decimal outOfMemberLimitedQty)
            where T : ISale
        {
            // The non-member excess is used if set, otherwise the member excess.
            var outOfQty = outOfSaleLimitedQty > 0 ? outOfSaleLimitedQty : outOfMemberLimitedQty;

            // Keeps the excess at the current price and computes the within-cap rest again; e.g. 7
            // with excess 2 keeps 2 and computes 5.
            var withinQty = currentSale.Qty - outOfQty;
            currentSale.Qty = outOfQty;
            currentSale.Amount = (currentSale.Qty) * currentSale.Price;

            // The clone starts undiscounted so that Compute can price it again from its original
            // price.
            var newSale = (T)currentSale.Clone();
            newSale.Qty = withinQty;
            newSale.Price = newSale.OriginalPrice;
            newSale.Amount = newSale.Qty * newSale.Price;
            newSale.DiscountSheetNo = "";
            newSale.DiscountType = PosDiscountType.None;
            //保证ID唯一性
            newSale.RowNo = (short)(lstSale.Max(f => f.RowNo) + 1);
            // The clone must be in the list before the recursive Compute, so that it takes part in
            // the merge search that follows.
            lstSale.Add(newSale);

            //重新计算
            Compute(lstPlan, lstSale, newSale, affect);

            //查找计算为特价的销售数据
            var existPriceSales = lstSale.FirstOrDefault(f => f.ItemId == newSale.ItemId
                && f.Price == newSale.Price && !f.Equals(newSale)
                && f.DiscountSheetNo == newSale.DiscountSheetNo);
            // Example: an existing line of 3 at 8.00 with sheet S and a clone of 5 at 8.00 with
            // sheet S merge into 8 at an amount of 64.00, rounded to 2 places.
            if (existPriceSales != null)
            {
                existPriceSales.Qty = existPriceSales.Qty + newSale.Qty;
                existPriceSales.Amount = Math.Round(existPriceSales.Price * existPriceSales.Qty, 2);
                // The clone is removed only after its quantity has moved to the matching line.
                if (lstSale.Any(f => f.Equals(newSale)))
                {
                    lstSale.Remove(newSale);
                }
            }
        }
    }
}
