/*
 * Base class for the PLU price promotions. The constructor fixes the discount type that the class
 * stamps on sale lines and that subclasses use to filter plans and lines. Compute is the hook that
 * subclasses override. The instance ComputeFilished overloads write the new price, discount type
 * and sheet number onto a line but leave Amount alone. The static overload can roll a line back to
 * its original price, and it always recomputes Amount.
 */
using System;
using System.Collections.Generic;
using MellaFen.WebApi.Client.Common;
using MellaFen.WebApi.Client.Common.Models;

namespace MellaFen.Promotion.Pro.Models
{
    /// <summary>
    /// 促销计算封装基类
    /// </summary>
    public class PromotionBase : IPLUPromotion
    {
        /// <summary>
        /// Set once by the constructor. ComputeFilished writes it into DiscountType or
        /// DiscountType1, and subclasses compare plans' ModeType and lines' discount types against
        /// it.
        /// </summary>
        protected PosDiscountType _discountType;

        public PromotionBase(PosDiscountType discountType)
        {
            _discountType = discountType;
        }

        /// <summary>
        /// 零售价促销计算抽象接口
        /// </summary>
        /// <param name="lstPlan"></param>
        /// <param name="lstSale"></param>
        /// <param name="currentSale"></param>
        /// <param name="affect"></param>
        /// <returns></returns>
        public virtual bool Compute<T>(List<PromotionWorking> lstPlan, List<T> lstSale, T currentSale, PromotionAffect affect)
             where T : ISale
        {
            // The default changes nothing. MachiningAfterPLU ignores this result.
            return false;
        }

        protected void ComputeFilished<T>(T sale, decimal price, string sheetNo)
            where T : ISale
        {
            // Passing true means an earlier discount type on the line is overwritten, not kept in
            // DiscountType1.
            ComputeFilished(sale, price, sheetNo, true);
        }

        /// <summary>
        /// 完成计算
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sale"></param>
        /// <param name="price"></param>
        /// <param name="sheetNo"></param>
        protected void ComputeFilished<T>(T sale, decimal price, string sheetNo, bool isComputeByOriginalPrice)
            where T : ISale
        {
            //如果厂家促销和当前促销同时进行时，原价大于零售价时候保存厂家
            if (sale.OriginalPrice > sale.Price && sale.DiscountType > 0)
            {
                // Reached only when the line is already below its original price and has a
                // discount type, so the earlier discount's sheet number is kept.
                if (isComputeByOriginalPrice)
                {
                    sale.DiscountType = _discountType;
                }
                else
                {
                    sale.DiscountType1 = _discountType;
                }
                sale.DiscountSheetNo = sale.DiscountSheetNo ?? string.Empty;
                // Example: "A" has no comma, so ",B" is appended to give "A,B". Next call: "A,B"
                // has a comma at index 1, so "..." is appended to give "A,B...". Another call
                // gives "A,B......", which the next line reduces back to "A,B...".
                sale.DiscountSheetNo += sale.DiscountSheetNo.IndexOf(",") > 0 ? "..." : "," + sheetNo;
                sale.DiscountSheetNo=sale.DiscountSheetNo.Replace("......", "...");
            }
            else
            {
                // With no earlier discount, the previous sheet number is replaced, not appended
                // to.
                sale.DiscountType = _discountType;
                sale.DiscountSheetNo = sheetNo;
            }
            // Only Price changes here; Amount still reflects the old price until it is recomputed.
            sale.Price = price;
        }

        /// <summary>
        /// 回滚促销价格并重新计算金额
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sale"></param>
        /// <param name="roolBack"></param>
        public static void ComputeFilished<T>(T sale, bool roolBack) 
            where T : ISale
        {
            // A rollback restores OriginalPrice and clears DiscountType and DiscountSheetNo;
            // DiscountType1 is left as it is. Without rollback, only Amount is refreshed.
            if (roolBack)
            {
                sale.Price = sale.OriginalPrice;
                sale.DiscountType = PosDiscountType.None;
                sale.DiscountSheetNo = string.Empty;
            }
            // No rounding: Price 9.95 with Qty 3 gives 29.85.
            sale.Amount = sale.Price * sale.Qty;
        }
    }
}
