/*
 * Cost-over special price promotion. A chosen plan sets the plan item's promotable sale lines to
 * the plan's SpecialPrice wherever they are priced higher, and then recomputes their amounts.
 * Compute offers the optimal plans in the selection dialog. AccountCompute applies a plan that
 * MachiningBeforeAccount's selection step passes in.
 */
using System.Collections.Generic;
using System.Linq;
using MellaFen.WebApi.Client.Common;
using MellaFen.WebApi.Client.Common.Models;
using MellaFen.Promotion.Pro.Models;
using System.Windows.Forms;

namespace MellaFen.Promotion.Pro
{
    /// <summary>
    /// 商品应收价特价方案
    /// </summary>
    public class PromotionsCostOverSpecPrice : PromotionsCostOverBase
    {
        /// <summary>
        /// 商品应收价特价方案
        /// </summary>
        public PromotionsCostOverSpecPrice(IPromotionWorkingSelect promotionSelected)
            : base(PosDiscountType.POSCostOverSpecPrice, promotionSelected)
        {
        }

        /// <summary>
        /// Lines marked as not allowing promotion are refused before any plan is looked up or the
        /// dialog is shown.
        /// </summary>
        public override bool Compute<T>(List<PromotionWorking> lstPlan, List<T> lstSale, T currentSale, PromotionAffect affect)
        {
            //当前销售单是否参与促销
            if (!currentSale.AllowPromotion)
            {
                return false;
            }

            //获取最优方案
            var optimalPlan = GetOptimalPlans(lstPlan, lstSale);
            if (optimalPlan != null && optimalPlan.Any())
            {
                if (_promotionSelected != null)
                {
                    // The dialog lists the Plan of each optimal cost-over entry.
                    _promotionSelected.Lst = optimalPlan.Select(f => f.Plan).ToList();
                    if (_promotionSelected.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        var selectLst = _promotionSelected.SelectedLst;
                        if (selectLst != null && selectLst.Any())
                        {
                            foreach (var plan in selectLst)
                            {
                            }
                        }
                    }
                }
            }


            return false;
        }

        /// <summary>
        /// 应用选中的方案：方案商品中参与促销、价格高于方案特价的销售明细改为方案特价，并重算金额
        /// </summary>
        public override bool AccountCompute<T>(List<T> lstSale, PromotionCostOver<T> costOverPlan, List<PromotionGift> selectedGiftLst)
        {
            var changed = false;
            // Lines that already cost the special price or less are left as they are. Example:
            // lines priced 12 and 9 against a special price of 10 change only the 12 line.
            foreach (var sale in lstSale.Where(f => f.AllowPromotion && f.ItemId == costOverPlan.Plan.ItemId && f.Price > costOverPlan.Plan.SpecialPrice))
            {
                // The false flag is passed as isComputeByOriginalPrice.
                this.ComputeFilished(sale, costOverPlan.Plan.SpecialPrice, costOverPlan.Plan.SheetNo, false);
                // Recomputes Amount from the new price without a rollback. Example: Qty 3 at the
                // new price 10 gives 30.
                ComputeFilished(sale, false);
                changed = true;
            }
            // True once at least one line was repriced.
            return changed;
        }
    }
}
