/*
 * Runs every promotion kind in two phases. MachiningAfterPLU creates each PLU promotion class by
 * reflection and calls its Compute on the same sale list in EnumHelper's order, so each later
 * promotion sees the prices set by the earlier ones. MachiningBeforeAccount creates each account
 * promotion in the same way and collects the cost-over plans that its AccountCompute reports.
 * After that, ExcuteFuncSelectPromotion shows the selection dialog and lets each chosen plan's own
 * instance apply it to the sale lines. Both entry points return true whatever the promotions do.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MellaFen.WebApi.Client.Common;
using MellaFen.WebApi.Client.Common.Models;
using MellaFen.Promotion.Pro.Models;

namespace MellaFen.Promotion.Pro
{
    public class PromotionFactory
    {
        /// <summary>
        /// 零售价促销业务计算工厂
        /// </summary>
        /// <param name="lstPlan"></param>
        /// <param name="lstSale"></param>
        /// <param name="currentSale"></param>
        /// <param name="affect"></param>
        /// <returns></returns>
        public static bool MachiningAfterPLU<T>(List<PromotionWorking> lstPlan, List<T> lstSale, T currentSale, PromotionAffect affect)
            where T : ISale
        {
            // Each PLU promotion kind is resolved by reflection to the class in this namespace that
            // EnumHelper.PromotionTransNo names for it.
            PosDiscountType[] pluPromotions = EnumHelper.GetAllPLUPromotions();
            var asmNow = Assembly.GetExecutingAssembly();
            // The namespace is taken from PromotionsSpecPrice, so every promotion class must sit
            // in that same namespace.
            var nowNamespace = typeof(PromotionsSpecPrice).Namespace;
            foreach (PosDiscountType promotion in pluPromotions)
            {
                // This CreateInstance overload needs a public parameterless constructor.
                var instance = asmNow.CreateInstance(string.Format("{0}.{1}", nowNamespace, EnumHelper.PromotionTransNo(promotion))) as IPLUPromotion;
                // The bool result is discarded, so one promotion returning false does not stop the
                // ones after it.
                instance.Compute(lstPlan, lstSale, currentSale, affect);
            }

            return true;
        }

        /// <summary>
        /// 应收价促销业务计算工厂
        /// </summary>
        /// <param name="lstPlan"></param>
        /// <param name="lstSale"></param>
        /// <param name="promotionSelected"></param>
        /// <returns></returns>
        public static bool MachiningBeforeAccount<T>(List<PromotionWorking> lstPlan, List<T> lstSale, IPromotionWorkingSelect promotionSelected)
            where T : ISale
        {
            PosDiscountType[] accountPromotions = EnumHelper.GetAllACCPromotions();
            var asmNow = Assembly.GetExecutingAssembly();
            var nowNamespace = typeof(PromotionsSpecPrice).Namespace;
            // Collects the cost-over plans from every account promotion, so the dialog offers
            // plans of all kinds together.
            var costOverPlans = new List<PromotionCostOver<T>>();
            foreach (PosDiscountType promotion in accountPromotions)
            {
                string typeName = string.Format("{0}.{1}", nowNamespace, EnumHelper.PromotionTransNo(promotion));

                var type = asmNow.GetType(typeName);

                var objCreateArray = new List<object>();
                // Only the first constructor is read. Parameters of type IPromotionWorkingSelect
                // get the dialog, and no argument is added for any other parameter.
                foreach (var parameter in type.GetConstructors().FirstOrDefault().GetParameters())
                {
                    if (parameter.ParameterType.Equals(typeof(IPromotionWorkingSelect)))
                    {
                        objCreateArray.Add(promotionSelected);
                    }
                }

                // When no dialog argument was collected, args is null, so the parameterless
                // constructor is chosen.
                IACCPromotion instance = asmNow.CreateInstance(typeName, false
                    , System.Reflection.BindingFlags.Default
                    , null
                    , objCreateArray.Any() ? objCreateArray.ToArray() : null
                    , null, null) as IACCPromotion;
                // Types that do not cast to IACCPromotion give null and add no plans.
                if (instance != null)
                {
                    IEnumerable<PromotionCostOver<T>> costOverplan = instance.AccountCompute(lstPlan, lstSale);
                    costOverPlans.AddRange(costOverplan);
                }
            }

            if (costOverPlans.Any())
            {
                // The dialog opens only if at least one account promotion reported a cost-over
                // plan.
                ExcuteFuncSelectPromotion(promotionSelected, lstSale, costOverPlans);
            }

            return true;
        }

        /// <summary>
        /// 执行方案选择后续处理
        /// </summary>
        /// <param name="promotionSelected"></param>
        /// <param name="lstSale"></param>
        /// <param name="costOverPlans"></param>
        private static void ExcuteFuncSelectPromotion<T>(IPromotionWorkingSelect promotionSelected, List<T> lstSale, IEnumerable<PromotionCostOver<T>> costOverPlans)
            where T : ISale
        {
            // Needs a non-empty option list on the dialog and an OK result; a cancel leaves every
            // sale line unchanged.
            if (promotionSelected != null && promotionSelected.Lst != null && promotionSelected.Lst.Any()
                && promotionSelected.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (promotionSelected.SelectedLst != null && promotionSelected.SelectedLst.Any())
                {
                    foreach (var master in promotionSelected.SelectedLst)
                    {
                        string typeName = EnumHelper.PromotionTransNo(master.ModeType);
                        // Finds the cost-over entry whose Plan equals the selected plan; that
                        // entry also holds the instance that produced it.
                        var costOverPlan = costOverPlans.FirstOrDefault(f => f.Plan.Equals(master));
                        List<PromotionGift> gifts = null;
                        if (promotionSelected.SelectedGiftLst != null)
                        {
                            // Only the chosen gifts whose MasterId matches this plan go along;
                            // gifts stays null when no gift list was chosen.
                            gifts = promotionSelected.SelectedGiftLst.Where(f => f.MasterId == costOverPlan.Plan.MasterId).ToList();
                        }
                        // The same promotion instance that reported the plan applies it, with the
                        // plan's amounts and the chosen gifts.
                        costOverPlan.AccInstance.AccountCompute(lstSale, costOverPlan, gifts);
                    }
                }
            }
        }
    }
}
