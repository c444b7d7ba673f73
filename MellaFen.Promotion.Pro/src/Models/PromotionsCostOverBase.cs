/*
 * Finds which threshold promotion plans of one discount type a list of sale lines meets, and
 * builds a candidate for each matching plan row, with copied gifts scaled by how many times the
 * threshold is reached. GetOptimalPlans groups plan rows by sheet and master and totals the
 * qualifying lines per group. It tests each total against SatisfyLimit by quantity or by amount,
 * as the mode's attribute says, and can then keep only the highest thresholds. AccountCompute
 * calls it and appends the candidates' plans and gifts to the optional selection dialog, so
 * repeated calls on one dialog accumulate. DeepCopy keeps the quantity changes off the caller's
 * plan rows and gifts.
 */
using PromotionApp;
using MellaFen.WebApi.Client.Common;
using MellaFen.WebApi.Client.Common.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace MellaFen.Promotion.Pro.Models
{
    public class PromotionsCostOverBase : PromotionBase ,IACCPromotion
    {
        /// <summary>
        /// Optional and set only by the second constructor; when it is null, AccountCompute just
        /// returns the candidates.
        /// </summary>
        protected IPromotionWorkingSelect _promotionSelected;
        public PromotionsCostOverBase(PosDiscountType discountType) : base(discountType) { }
        public PromotionsCostOverBase(PosDiscountType discountType, IPromotionWorkingSelect promotionSelected)
            : base(discountType) {
            _promotionSelected = promotionSelected;
        }

        /// <summary>
        /// lstPlan is enumerated twice, once for grouping and again when picking rows per master.
        /// With auto selection on, the result is a deferred query over the built list, so each
        /// enumeration reruns the filter.
        /// </summary>
        public IEnumerable<PromotionCostOver<T>> GetOptimalPlans<T>(IEnumerable<PromotionWorking> lstPlan, List<T> lstSale) where T : ISale
        {
            List<PromotionCostOver<T>> costOverPromotionLst = new List<PromotionCostOver<T>>();
            // Groups rows of this discount type by sheet, master and threshold fields. Each group
            // collects its positive item and brand ids and the non-empty category codes that have
            // a positive category id, and takes Gifts from its first row.
            var groupPlan = lstPlan.Where(f => f.ModeType == _discountType).GroupBy(f => new { f.SheetNo, f.Name, f.MasterId, f.RangeFlag, f.ModeType, f.SatisfyLimit, f.MaxSatisfyRate }).Select(f => new { f.Key.SheetNo, f.Key.Name, f.Key.MasterId, f.Key.RangeFlag, f.Key.ModeType, f.Key.SatisfyLimit, Gifts = f.FirstOrDefault(g => g.MasterId == f.Key.MasterId).Gifts, MaxSatisfyRate = f.Key.MaxSatisfyRate, ItemIds = f.Where(g => g.MasterId == f.Key.MasterId && g.ItemId > 0).Select(g => g.ItemId).ToArray(), BrandIds = f.Where(g => g.MasterId == f.Key.MasterId && g.BrandId > 0).Select(g => g.BrandId).ToArray(), CategoryCodes = f.Where(g => g.MasterId == f.Key.MasterId && (g.CategoryId > 0) && (!string.IsNullOrEmpty(g.CategoryCode))).Select(g => g.CategoryCode).ToArray(),  });
            

            foreach (var plan in groupPlan)
            {
                // Used at the end to pick which plan rows of the master become candidates; while
                // it is 0, only rows with ItemId 0 match.
                long itemId=0;
                decimal qty = 0M;
                decimal amt = 0M;
                decimal saleAmt = 0M;
                // Item ids of every qualifying sale line, duplicates kept, later passed on as
                // OherInPlanItemIds.
                var lstOtherInPlanItemId = new List<long>();
                foreach (var sale in lstSale)
                {

                    // itemId carries over between sales of one plan; it ends up as the last matching
                    // plan item seen on a sale allowing promotion, or stays 0 if none matched.
                    foreach (var itId in plan.ItemIds) {
                        if (sale.ItemId == itId && sale.AllowPromotion) {
                            itemId = itId;
                        }
                    }

                    bool isFind = false;
                    if (!sale.AllowPromotion)
                        continue;
                    // When special-priced lines may not join, any line sold below its original
                    // price is left out of every total.
                    if (!PromotionParams.Current.IsSpePriceJoinFull && sale.Price < sale.OriginalPrice) {
                        //特价的不做优惠测算
                        continue;
                    }
                    switch (plan.RangeFlag)
                    {
                        // Whole-store range: every line that passed the checks above counts.
                        case PromotionSheetRangeFlag.全场:
                            isFind = true;
                            break;
                        case PromotionSheetRangeFlag.品牌:
                            if (plan.BrandIds.Contains(sale.BrandId))
                                isFind = true;
                            break;
                        case PromotionSheetRangeFlag.分类:
                            // Here continue moves on to the next sale line, because a line with no
                            // category code cannot match any prefix.
                            if (string.IsNullOrEmpty(sale.CategoryCode))
                                continue;
                            // Prefix match, so a plan code 01 covers a line coded 0103.
                            if (plan.CategoryCodes.Any(f => sale.CategoryCode.StartsWith(f)))
                                isFind = true;
                            break;
                        case PromotionSheetRangeFlag.单品:
                            if (plan.ItemIds.Contains(sale.ItemId))
                                isFind = true;
                            break;
                    }

                    #region 累计优惠数量
                    if (isFind)
                    {
                        saleAmt += sale.Amount;
                        // amt may use the original price, so a discounted line can still count at
                        // full value toward the threshold; saleAmt always keeps the actual sale
                        // amount.
                        amt += PromotionParams.Current.IsPromotionBySource ? (sale.OriginalPrice * sale.Qty) : sale.Amount;
                        qty += sale.Qty;

                        lstOtherInPlanItemId.Add(sale.ItemId);

                    }
                    #endregion

                }

                // Reads the PromotionAttribute on the enum field named by ModeType to learn
                // whether the threshold counts quantity or amount; a field without that attribute
                // throws at [0].
                var attr=typeof(PosDiscountType).GetField(plan.ModeType.ToString()).GetCustomAttributes(typeof(PromotionAttribute), false)[0] as PromotionAttribute;
                // && binds before ||, so this is the quantity test or the amount test; any other
                // send type is never satisfied.
                var isSatisfied = attr.SendType == PromotionAttribute.PromotionSendType.Qty && plan.SatisfyLimit <= qty|| attr.SendType == PromotionAttribute.PromotionSendType.Amt && plan.SatisfyLimit <= amt;
                if (isSatisfied)
                {

                    // Times the threshold is reached, rounded down: SatisfyLimit 100 with amt 250
                    // gives 2. It stays 1 when MaxSatisfyRate is negative or SatisfyLimit is not
                    // positive.
                    int satisfyRate = 1;
                    if (plan.MaxSatisfyRate >= 0 && plan.SatisfyLimit > 0)
                    {
                        if (attr.SendType == PromotionAttribute.PromotionSendType.Qty)
                        {
                            satisfyRate = (int)(qty / plan.SatisfyLimit);
                        }
                        else if (attr.SendType == PromotionAttribute.PromotionSendType.Amt)
                        {
                            satisfyRate = (int)(amt / plan.SatisfyLimit);
                        }
                    }


                    //构造赠品列表
                    List<PromotionGift> gifts = null;
                    if (plan.Gifts != null)
                    {
                        gifts = new List<PromotionGift>();

                        for (var i = 0; i < plan.Gifts.Count; i++)
                        {
                            // Each gift is copied so the quantity changes below leave the gift
                            // objects of the grouped plan rows untouched.
                            gifts.Add((PromotionGift)DeepCopy(plan.Gifts[i]));
                        }
                    }


                    if (gifts != null && gifts.Count > 0)
                    {

                        #region 整数赠品数量处理
                        //处理基础数量
                        foreach (var gift in gifts.Where(f => f.Qty == 0))
                        {
                            // A gift quantity of 0 counts as one gift per threshold reached.
                            gift.Qty = 1;
                        }

                        //满赠多次处理
                        if (satisfyRate > 1 && plan.MaxSatisfyRate >= 0)
                        {
                            // MaxSatisfyRate 0 means no cap. For example, Qty 2 with rate 3 and
                            // cap 2 gives BaseQty 2 and Qty 4; BaseQty is set only when scaling
                            // happens.
                            if (plan.MaxSatisfyRate > 0 && satisfyRate > plan.MaxSatisfyRate)
                            {
                                satisfyRate = plan.MaxSatisfyRate;
                            }


                            foreach (var gift in gifts)
                            {
                                gift.BaseQty = gift.Qty;
                                gift.Qty = gift.Qty * satisfyRate;
                            }
                        }
                        #endregion


                    }


                    // Adds one candidate for each row of this master whose ItemId equals itemId;
                    // if no row has that ItemId, this plan adds nothing.
                    foreach (var pWorking in lstPlan.Where(f=>f.MasterId==plan.MasterId && f.ItemId==itemId))
                    {
                        var planCopy = (PromotionWorking)DeepCopy(pWorking);
                        //重新赋值
                        if (gifts != null && gifts.Count > 0)
                        {
                            // The gift copies, with their quantities set and scaled, replace the
                            // copied plan's gifts.
                            planCopy.Gifts = gifts;

                        }
                        // All candidates of one plan share the same gift list on Plan, while Gifts
                        // gets its own list holding the same gift objects. Amount may be based on
                        // original prices, and SaleAmount is the actual sold amount.
                        costOverPromotionLst.Add(new PromotionCostOver<T>()
                        {
                            Plan =planCopy,
                            OherInPlanItemIds = lstOtherInPlanItemId.ToArray(),
                            Amount = amt,
                            SaleAmount = saleAmt,
                            Qty = qty,
                            Gifts = gifts != null ? gifts.ToList() : null,
                            AccInstance = this
                        });

                    }



                }


            }


            if (PromotionParams.Current.IsAutoSelectOptimalPlan)
            {

                // Groups candidates by batch, range, item, category and brand and finds each
                // group's highest SatisfyLimit. With thresholds 100 and 200 in one group, only the
                // 200 candidate stays, and equal maxima all stay.
                var maxSatisfyLimitPlans = costOverPromotionLst.GroupBy(f => new { f.Plan.BatchNo, f.Plan.RangeFlag,  f.Plan.ItemId, f.Plan.CategoryCode, f.Plan.BrandId }).Select(s => new { s.Key.BatchNo, s.Key.RangeFlag,  s.Key.ItemId, s.Key.CategoryCode, s.Key.BrandId, MaxSatisfyLimit = s.Max(g => g.Plan.SatisfyLimit) });
                // Keeps candidates whose threshold equals the maximum of their own group.
                var rs = costOverPromotionLst.Where(f => maxSatisfyLimitPlans.Any(g => g.BatchNo == f.Plan.BatchNo && g.RangeFlag == f.Plan.RangeFlag && g.ItemId == f.Plan.ItemId && g.CategoryCode == f.Plan.CategoryCode && g.BrandId == f.Plan.BrandId &&   g.MaxSatisfyLimit == f.Plan.SatisfyLimit));
                return rs;
            }

            return costOverPromotionLst;

        }


        /// <summary>
        /// An empty result is returned as it is, without touching the dialog.
        /// </summary>
        public IEnumerable<PromotionCostOver<T>> AccountCompute<T>(List<PromotionWorking> lstPlan, List<T> lstSale) where T : ISale
        {
            var rs = GetOptimalPlans<T>(lstPlan, lstSale);
            if (rs == null || !rs.Any())
            {
                return rs;
            }

            if (_promotionSelected != null)
            {
                //选中的促销
                var promotionPlans = rs.Select(f => f.Plan).ToList();

                // Flattens the candidates' gift lists; candidates of one plan share one list, so
                // its gifts appear once per candidate.
                var giftLst = promotionPlans.Where(f => f.Gifts != null && f.Gifts.Any()).SelectMany(f => f.Gifts).ToList();

                if (promotionPlans.Any())
                {
                    // The first call sets the lists. Later calls build a new plan list with the
                    // new plans appended, and add the gifts to the existing GiftLst, creating it
                    // if it is absent.
                    if (_promotionSelected.Lst == null)
                    {
                        _promotionSelected.Lst = promotionPlans;
                        if (giftLst.Any())
                        {
                            _promotionSelected.GiftLst = giftLst;
                        }
                    }
                    else
                    {
                        var lst = _promotionSelected.Lst.ToList();
                        lst.AddRange(promotionPlans);
                        _promotionSelected.Lst = lst;
                        if (_promotionSelected.GiftLst == null)
                        {
                            _promotionSelected.GiftLst = new List<PromotionGift>();
                        }

                        if (giftLst.Any())
                        {
                            _promotionSelected.GiftLst.AddRange(giftLst);
                        }

                    }
                }
                
            }

            return rs;
        }



        /// <summary>
        /// Builds the copy with the type's parameterless constructor and copies each public
        /// property value, so lists and other reference values stay shared with the source. It
        /// throws on a null argument, on a type with no such constructor, or on a property without
        /// a setter.
        /// </summary>
        public static object DeepCopy(object _object)
        {
            //获得对象的类型
            Type type = _object.GetType();

            //创建同类型的实例objectCopy
            object objectCopy = Activator.CreateInstance(type);

            foreach (PropertyInfo proInfo in type.GetProperties())
            {
                //逐个复制属性值（浅拷贝）
                proInfo.SetValue(objectCopy, proInfo.GetValue(_object, null), null);
            }
            //返回副本
            return objectCopy;
        }


        /// <summary>
        /// The default applies nothing and returns false; it is virtual so derived promotions can
        /// supply this step.
        /// </summary>
        public virtual  bool AccountCompute<T>(List<T> lstSale, PromotionCostOver<T> costOverPlan, List<PromotionGift> selectedGiftLst) where T : ISale
        {
            return false;
        }
    }
}
