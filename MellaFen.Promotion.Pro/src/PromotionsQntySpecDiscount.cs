/*
 * Applies quantity-based special prices to sale lines by trying four plan scopes in turn: the
 * whole sheet, the current line's brand, its category prefix and its item. Each scope sums the
 * quantity of lines that allow promotion. Lines still tagged with a plan whose SatisfyLimit is no
 * longer reached go to ComputeFilished with true. For plans whose limit is met, each matching line
 * is priced at OriginalPrice times WelfareValue percent when that is below its current Price. When
 * IsPromotionQtyNsNz is on, SplitSaleByQty first breaks matching lines into single units, so only
 * units from the SatisfyLimit-th onward get the price. The sale list is changed in place and
 * shared by all scopes, so later scopes see lines split by earlier ones.
 */
using System.Collections.Generic;
using System.Linq;
using MellaFen.Promotion.Pro.Models;
using MellaFen.WebApi.Client.Common;
using MellaFen.WebApi.Client.Common.Models;

namespace MellaFen.Promotion.Pro
{
	/// <summary>
	///     数量特价
	/// </summary>
	public class PromotionsQntySpecDiscount : PromotionBase
	{
		#region Constructor

		public PromotionsQntySpecDiscount()
			: base(PosDiscountType.QntySpecDiscount)
		{
		}

		#endregion

		#region override methods

		/// <summary>
		///     促销规则触发, 返回是否继续下一种促销
		/// </summary>
		public override bool Compute<T>(List<PromotionWorking> lstPlan, List<T> lstSale, T currentSale, PromotionAffect affect)
		{
			// saleQty is reused: it holds the sheet total here and is reset for each brand and
			// category plan and for the item scope below.
			decimal saleQty = 0M;
			decimal money = 0M;
			
			// Sheet quantity leaves out lines with AllowPromotion false, so a sheet with 2
			// promoted units and 3 excluded units counts 2.
			saleQty = lstSale.Where(f => f.AllowPromotion).Sum(f => f.Qty);
			//#PSEUDOCODE	1. 验证是否存在"单据促销活动"
			//#PSEUDOCODE		是则: 2. 检查已经比较过的单据,并开启"只能使用一个方案"后,会直接跳过当前比较,进入下一轮
			var hasComputedPlanAs = lstPlan.Where(f => lstSale.Any(g =>
			{
				if (g.DiscountType == _discountType || g.DiscountType1 == _discountType)
				{
					if (!string.IsNullOrEmpty(g.DiscountSheetNo))
					{
						return g.DiscountSheetNo.Contains(f.SheetNo);
					}
				}

				return false;
			}) && f.RangeFlag == PromotionSheetRangeFlag.Sheet && f.ModeType == _discountType && f.SatisfyLimit > 0 && f.SatisfyLimit > saleQty);
			if (hasComputedPlanAs.Any())
			{
				foreach (var hasComputedPlanA in hasComputedPlanAs)
				{
					foreach (
						var item in
							lstSale.Where(f => f.DiscountType == _discountType || f.DiscountType1 == _discountType)
								.Where(f => !string.IsNullOrEmpty(f.DiscountSheetNo) && f.DiscountSheetNo.Contains(hasComputedPlanA.SheetNo)))
					{
						// Each line still tagged with such a stale plan is handed to
						// ComputeFilished with true.
						ComputeFilished(item, true);
					}
				}
			}

			//#PSEUDOCODE		大于等于: 3. 验证单据数量是否满足"满足数量"
			if (saleQty > 0)
			{
				// Selects plans whose SatisfyLimit is reached; a SatisfyLimit of 0 or less never
				// matches, either here or in the stale-plan query.
				var planAs = lstPlan.Where(f => f.RangeFlag == PromotionSheetRangeFlag.Sheet && f.ModeType == _discountType && f.SatisfyLimit > 0 && f.SatisfyLimit <= saleQty);
				if (planAs.Any() && PromotionParams.Current.IsPromotionQtyNsNz)
				{//#PSEUDOCODE	1.  将单据内商品拆分为个数为1的商品, 具体参考QNTY-NS-NZUM活动
					// Splitting runs once before the plan loop, so every sheet plan counts units
					// over the same split list.
					SplitSaleByQty(lstSale);
				}
				foreach (var planA in planAs)
				{
					// The unit counter restarts for each plan, so every plan skips its own first
					// SatisfyLimit-1 units.
					int i = 1;
					foreach (var sale in lstSale)
					{
						if (PromotionParams.Current.IsPromotionQtyNsNz)
						{
							// With splitting on, the first SatisfyLimit-1 lines are skipped and
							// discounting starts at the Nth unit. With limit 3 and five units,
							// units 3 to 5 are discounted. The counter runs over the lines
							// allowing promotion only.
							if (sale.AllowPromotion && i++ < planA.SatisfyLimit)
							{//#PSEUDOCODE	2.  前N个满足促销且满足金额促销
								continue;
							}
						}

						if (sale.AllowPromotion)
						{//#PSEUDOCODE		拆分: 4. 验证"威席度"优于"当前销售"之后,满足"优惠类型",才能计算出"优惠后"金额, 否则均保持原样不变
							// Worked example: OriginalPrice 50 and WelfareValue 80 give 50 × (80 /
							// 100) = 40.
							money = sale.OriginalPrice * (planA.WelfareValue / 100);
							// The plan price is passed on only when it undercuts the line's
							// current Price, so a line that is already cheaper keeps its price.
							if (money < sale.Price) ComputeFilished(sale, money, planA.SheetNo);
						}
					}
				}
			}

			//#PSEUDOCODE		否则: 进入"品牌促销活动"
			//#PSEUDOCODE			5. 检查已经比较过的单据,并开启"只能使用一个方案"后,会直接跳过当前比较,进入下一轮
			foreach (
				var planB in lstPlan.Where(f => f.RangeFlag == PromotionSheetRangeFlag.Brand && f.ModeType == _discountType && f.BrandId > 0 && f.BrandId == currentSale.BrandId)
				)
			{
				//#PSEUDOCODE				6. 获取单据内品牌总金额,根据"方案类型"获取值, 
				saleQty = 0;
				// The brand quantity for this plan counts promoted lines of the current line's
				// brand, which equals planB.BrandId because of the plan filter.
				foreach (T sale in lstSale)
				{
					if (sale.AllowPromotion && sale.BrandId == currentSale.BrandId)
					{
						saleQty += sale.Qty;
					}
				}

				// Uses the same stale-plan check as the sheet scope, limited to brand plans of the
				// current line's brand and to the brand quantity just summed.
				var hasComputedPlanBs = lstPlan.Where(f => lstSale.Any(g =>
				{
					if (g.DiscountType == _discountType || g.DiscountType1 == _discountType)
					{
						if (!string.IsNullOrEmpty(g.DiscountSheetNo))
						{
							return g.DiscountSheetNo.Contains(f.SheetNo);
						}
					}

					return false;
				}) && f.RangeFlag == PromotionSheetRangeFlag.Brand && f.ModeType == _discountType && f.BrandId == currentSale.BrandId && f.SatisfyLimit > 0 && f.SatisfyLimit > saleQty);
				if (hasComputedPlanBs.Any())
				{
					foreach (var hasComputedPlanB in hasComputedPlanBs)
					{
						foreach (
							var item in
								lstSale.Where(f => f.DiscountType == _discountType || f.DiscountType1 == _discountType)
									.Where(f => !string.IsNullOrEmpty(f.DiscountSheetNo) && f.DiscountSheetNo.Contains(hasComputedPlanB.SheetNo)))
						{
							ComputeFilished(item, true);
						}
					}
				}

				//#PSEUDOCODE				7. 验证品牌数量是否满足"满足数量"
				if (saleQty <= 0 || saleQty < planB.SatisfyLimit) continue;
				//#PSEUDOCODE				8. 将单据内商品拆分为个数为1的商品, 具体参考QNTY-NS-NZUM活动
				int i = 1;
				// Unlike the sheet and item scopes, splitting here runs per plan, after the limit
				// check, and only for lines of that brand. Lines already split to Qty 1 are
				// skipped on later calls.
				if (PromotionParams.Current.IsPromotionQtyNsNz)
				{
					SplitSaleByQty(lstSale, brandId: planB.BrandId);
				}
				//#PSEUDOCODE				9. 根据品牌筛选出符合的表单
				foreach (var sale in lstSale)
				{
					if (sale.AllowPromotion && sale.BrandId == planB.BrandId)
					{
						// Without splitting, every promoted line of the brand gets the price once
						// the brand total reaches SatisfyLimit, the first units included.
						if (PromotionParams.Current.IsPromotionQtyNsNz)
						{
							// The counter advances only on promoted lines of the brand. With a
							// limit of 2 and four units, units 2 to 4 are priced.
							if (i++ < planB.SatisfyLimit)
							{//#PSEUDOCODE	10. 从第N个后的商品满足金额促销
								continue;
							}
						}

						//#PSEUDOCODE				拆分, 验证"威席度"优于"当前销售"之后,满足"优惠类型", 才能计算出"优惠后"金额, 否则均保持原样不变
						money = sale.OriginalPrice * (planB.WelfareValue / 100);
						if (money < sale.Price) ComputeFilished(sale, money, planB.SheetNo);
					}
				}
			}

			//#PSEUDOCODE			否则: 进入"类别促销活动"
			//#PSEUDOCODE				11. 检查已经比较过的单据,并开启"只能使用一个方案"后,会直接跳过当前比较,进入下一轮
			foreach (
				var planC in lstPlan.Where(f => f.RangeFlag == PromotionSheetRangeFlag.Category && f.ModeType == _discountType && !string.IsNullOrEmpty(f.CategoryCode) && !string.IsNullOrEmpty(currentSale.CategoryCode) && currentSale.CategoryCode.StartsWith(f.CategoryCode)))
			{
				//#PSEUDOCODE				12. 获取单据内类别总金额,根据"方案类型"获取值, 
				saleQty = 0;
				// Category quantity counts promoted lines whose CategoryCode starts with the
				// plan's code, compared after upper-casing both. For example, plan code "01"
				// matches line codes "01" and "0105". The plan itself was selected with a plain
				// StartsWith on the current line's code.
				foreach (T sale in lstSale)
				{
					if (sale.AllowPromotion && !string.IsNullOrEmpty(sale.CategoryCode) && sale.CategoryCode.ToUpper().StartsWith(planC.CategoryCode.ToUpper()))
					{
						saleQty += sale.Qty;
					}
				}

				// Stale category plans use the same prefix test as the plan filter and need a
				// SatisfyLimit above the category quantity.
				var hasComputedPlanCs = lstPlan.Where(f => lstSale.Any(g =>
				{
					if (g.DiscountType == _discountType || g.DiscountType1 == _discountType)
					{
						if (!string.IsNullOrEmpty(g.DiscountSheetNo))
						{
							return g.DiscountSheetNo.Contains(f.SheetNo);
						}
					}

					return false;
				}) && f.RangeFlag == PromotionSheetRangeFlag.Category && f.ModeType == _discountType && !string.IsNullOrEmpty(f.CategoryCode) && !string.IsNullOrEmpty(currentSale.CategoryCode) && currentSale.CategoryCode.StartsWith(f.CategoryCode) && f.SatisfyLimit > 0 && f.SatisfyLimit > saleQty);
				if (hasComputedPlanCs.Any())
				{
					foreach (var hasComputedPlanC in hasComputedPlanCs)
					{
						foreach (
							var item in
								lstSale.Where(f => f.DiscountType == _discountType || f.DiscountType1 == _discountType)
									.Where(f => !string.IsNullOrEmpty(f.DiscountSheetNo) && f.DiscountSheetNo.Contains(hasComputedPlanC.SheetNo)))
						{
							ComputeFilished(item, true);
						}
					}
				}

				//#PSEUDOCODE				13. 验证类别数量是否满足"满足数量"
				if (saleQty <= 0 || saleQty < planC.SatisfyLimit) continue;
				//#PSEUDOCODE				14. 将单据内商品拆分为个数为1的商品, 具体参考QNTY-NS-NZUM活动
				int i = 1;
				if (PromotionParams.Current.IsPromotionQtyNsNz)
				{
					// Only lines under the plan's category prefix are split.
					SplitSaleByQty(lstSale, categoryCode: planC.CategoryCode);
				}
				//#PSEUDOCODE				15. 筛选出满足类别大小级的表单
				foreach (var sale in lstSale)
				{
					if (sale.AllowPromotion && !string.IsNullOrEmpty(sale.CategoryCode))
					{
						if (
							(sale.CategoryCode.ToUpper().StartsWith(planC.CategoryCode.ToUpper())))
						{
							if (PromotionParams.Current.IsPromotionQtyNsNz)
							{
								// Units are counted across all subcategories under the prefix.
								// With a limit of 2, the first unit in list order is skipped
								// whichever subcategory it belongs to.
								if (i++ < planC.SatisfyLimit)
								{//#PSEUDOCODE	16. 从第N个后的商品满足金额促销
									continue;
								}
							}
							//#PSEUDOCODE				拆分, 验证"威席度"优于"当前销售"之后,满足"优惠类型", 才能计算出"优惠后"金额, 否则均保持原样不变
							money = sale.OriginalPrice * (planC.WelfareValue / 100);
							if (money < sale.Price) ComputeFilished(sale, money, planC.SheetNo);
						}
					}
				}
			}

			//#PSEUDOCODE			否则: 进入QNTY-NS-NZUM活动
			{
				// If the current line does not allow promotion, Compute ends with false, which per
				// the method contract stops further promotions. The sheet, brand and category
				// scopes above have already run by this point.
				if (!currentSale.AllowPromotion)
				{
					return false;
				}

				// Item quantity counts only lines allowing promotion, as in the other scopes.
				saleQty = lstSale.Where(f => f.AllowPromotion && f.ItemId == currentSale.ItemId).Sum(f => f.Qty);
				//#PSEUDOCODE				17. 检查已经比较过的单据,并开启"只能使用一个方案"后,会直接跳过当前比较,进入下一轮
				var hasComputedPlanIs = lstPlan.Where(f => lstSale.Any(g =>
				{
					// This is the item-level stale check. Besides the shared tag test, it needs an
					// ItemId equal to the current line's and a limit above the item quantity.
					if (g.DiscountType == _discountType || g.DiscountType1 == _discountType)
					{
						if (!string.IsNullOrEmpty(g.DiscountSheetNo))
						{
							return g.DiscountSheetNo.Contains(f.SheetNo);
						}
					}

					return false;
				}) && f.RangeFlag == PromotionSheetRangeFlag.Item && f.ModeType == _discountType && f.ItemId == currentSale.ItemId && f.SatisfyLimit > 0 && f.SatisfyLimit > saleQty);
				if (hasComputedPlanIs.Any())
				{
					foreach (var hasComputedPlanI in hasComputedPlanIs)
					{
						foreach (
							var item in
								lstSale.Where(f => f.DiscountType == _discountType || f.DiscountType1 == _discountType)
									.Where(f => !string.IsNullOrEmpty(f.DiscountSheetNo) && f.DiscountSheetNo.Contains(hasComputedPlanI.SheetNo))
									.Where(
										g => hasComputedPlanI.ItemId == g.ItemId))
						{
							// Only lines of the plan's item are passed on here, while the other
							// scopes pass every line tagged with the plan.
							ComputeFilished(item, true);
						}
					}
				}

				//#PSEUDOCODE				否则: 进入"个人类型"
				//#PSEUDOCODE				18. 将单据内商品拆分为个数为1的商品, 具体参考QNTY-NS-NZUM活动
				//#PSEUDOCODE				19. 根据商品编号筛选出符合的表单
				var planIs = lstPlan.Where(f => f.RangeFlag == PromotionSheetRangeFlag.Item && f.ModeType == _discountType && f.ItemId == currentSale.ItemId && f.SatisfyLimit > 0 && f.SatisfyLimit <= saleQty);
				// planIs is lazy and reads saleQty each time it is enumerated. saleQty is not
				// changed after this point, so Any and the loop see the same plans.
				if (planIs.Any() && PromotionParams.Current.IsPromotionQtyNsNz)
				{
					SplitSaleByQty(lstSale, itemId: currentSale.ItemId);
				}
				foreach (var planI in planIs)
				{
					int i = 1;
					foreach (var sale in lstSale)
					{
						// As in the other scopes, AllowPromotion is checked per line here.
						if (sale.AllowPromotion && sale.ItemId == planI.ItemId)
						{
							if (PromotionParams.Current.IsPromotionQtyNsNz)
							{
								// With a limit of 3 and an item line of Qty 4 split into four
								// units, units 3 and 4 get the price.
								if (i++ < planI.SatisfyLimit)
								{//#PSEUDOCODE			20. 前N个不计算, 从第N个后的商品满足金额促销
									continue;
								}
							}

							//#PSEUDOCODE				拆分, 验证"威席度"优于"当前销售"之后,满足"优惠类型", 才能计算出"优惠后"金额, 否则均保持原样不变
							money = sale.OriginalPrice * (planI.WelfareValue / 100);
							if (money < sale.Price) ComputeFilished(sale, money, planI.SheetNo);
						}
					}
				}
			}
			// Reaching this point means the current line allows promotion, so the method reports
			// that the next promotion should run.
			return true;
		}

		/// <summary>
		/// Replaces each matching line whose Qty is above 1 with a Qty 1 line followed by Qty-1
		/// clones of Qty 1 inserted right after it. Filters combine, and a null or empty filter is
		/// ignored. The brand must be equal, the category is a prefix matched after upper-casing,
		/// and the item must be equal. Lines with Qty 1 or less are left as they are.
		/// </summary>
		private void SplitSaleByQty<T>(List<T> lstSale, long? brandId = null, string categoryCode = null, long? itemId = null)
			where T : ISale
		{
			for (int i = 0; i < lstSale.Count; i++)
			{
				var sale = lstSale[i];
				if (sale.Qty <= 1) continue;
				if (brandId != null)
				{
					if (brandId.GetValueOrDefault() != sale.BrandId) continue;
				}
				if (!string.IsNullOrEmpty(categoryCode))
				{
					if (string.IsNullOrEmpty(sale.CategoryCode) || !sale.CategoryCode.ToUpper().StartsWith(categoryCode.ToUpper())) continue;
				}
				if (itemId != null)
				{
					if (sale.ItemId != itemId.GetValueOrDefault()) continue;
				}

				// Each insert moves i onto the new clone, so the outer i++ steps past all clones.
				// A line of Qty 3 at index 0 gets clones at indexes 1 and 2, and the scan resumes
				// at 3.
				for (int j = 0; j < sale.Qty - 1; j++)
				{
					//#PSEUDOCODE				11. 在该商品之后,添加一个克隆的商品
					var q = (T)sale.Clone();
					// The result of Clone is cast back to T, so the cast throws unless Clone
					// returns that same type.
					q.Qty = 1;
					lstSale.Insert(i = i + 1, q);
				}
				//#PSEUDOCODE				12. 原商品数量设为1
				sale.Qty = 1;
			}
		}

		#endregion
	}
}
