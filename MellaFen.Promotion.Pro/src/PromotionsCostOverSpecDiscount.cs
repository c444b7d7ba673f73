/*
 * Promotion handler built with PosDiscountType.CostOverSpecDiscount whose Compute leaves every
 * sale line untouched and returns false, which under the base contract means no next promotion
 * runs.
 */
using System.Collections.Generic;
using MellaFen.Promotion.Pro.Models;
using MellaFen.WebApi.Client.Common;
using MellaFen.WebApi.Client.Common.Models;

namespace MellaFen.Promotion.Pro
{
	public class PromotionsCostOverSpecDiscount : PromotionBase
	{
		#region Constructor

		public PromotionsCostOverSpecDiscount()
			: base(PosDiscountType.CostOverSpecDiscount)
		{
		}

		#endregion

		#region override methods

		/// <summary>
		///     促销规则触发, 返回是否继续下一种促销
		/// </summary>
		public override bool Compute<T>(List<PromotionWorking> lstPlan, List<T> lstSale, T currentSale, PromotionAffect affect)
		{
			return false;
		}
		#endregion
	}
}
