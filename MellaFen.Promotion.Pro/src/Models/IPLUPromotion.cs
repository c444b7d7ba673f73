/*
 * Declares a per-item promotion check that takes the plans, all sale lines, the current line and a
 * PromotionAffect, and returns a bool.
 */
using PromotionApp;
using System.Collections.Generic;

namespace MellaFen.Promotion.Pro.Models
{
    public interface IPLUPromotion
    {
       bool Compute<T>(List<MellaFen.WebApi.Client.Common.Models.PromotionWorking> lstPlan, List<T> lstSale, T currentSale, PromotionAffect affect) where T : MellaFen.WebApi.Client.Common.Models.ISale;

       
    }
}
