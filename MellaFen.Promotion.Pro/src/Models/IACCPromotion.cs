/*
 * Declares the account-level promotion contract: one overload builds threshold candidates from
 * plans and sale lines, the other takes one candidate plus selected gifts and returns a bool.
 */
using MellaFen.WebApi.Client.Common.Models;
using System.Collections.Generic;

namespace MellaFen.Promotion.Pro.Models
{
    public interface IACCPromotion {
        IEnumerable<PromotionCostOver<T>> AccountCompute<T>(List<PromotionWorking> lstPlan, List<T> lstSale) where T : ISale;

        bool AccountCompute<T>(List<T> lstSale, PromotionCostOver<T> costOverPlan, List<PromotionGift> selectedGiftLst)where T:ISale;

    }
}
