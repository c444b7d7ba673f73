/*
 * Describes a Windows Forms selection dialog for candidate plans and gifts.
 * PromotionsCostOverBase.AccountCompute fills Lst and GiftLst, ShowDialog returns a DialogResult,
 * and the selected lists and rates are plain settable properties.
 */
using MellaFen.WebApi.Client.Common.Models;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MellaFen.Promotion.Pro.Models
{
    public interface IPromotionWorkingSelect {


        int SatisfyRate { get; set; }

        int MaxSatisfyRate { get; set; }

        List<PromotionWorking> Lst { get; set; }


        List<PromotionWorking> SelectedLst { get; set; }


        List<PromotionGift> GiftLst { get; set; }

        List<PromotionGift> SelectedGiftLst { get; set; }

        DialogResult ShowDialog();

        string Text { get; set; }
    }
}
