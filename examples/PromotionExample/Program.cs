// Example of the POS's part for the promotion library: reads plans and sale lines from CSV files,
// runs the scan-time promotions as each line is scanned, then the checkout promotions with the
// cashier's pick read from standard input, and prints every line.
//   mono PromotionExample.exe plans.csv sales.csv [gifts.csv]
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MellaFen.Promotion.Pro;
using MellaFen.Promotion.Pro.Models;
using MellaFen.WebApi.Client.Common;
using MellaFen.WebApi.Client.Common.Models;

namespace PromotionExample
{
    static class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: PromotionExample.exe plans.csv sales.csv [gifts.csv]");
                return;
            }
            List<PromotionWorking> plans = ReadCsv(args[0]).ConvertTo<PromotionWorking>().ToList();
            if (args.Length > 2)
            {
                List<PromotionGift> gifts = ReadCsv(args[2]).ConvertTo<PromotionGift>().ToList();
                // Each plan gets only the gifts with its MasterId; without a gifts file, Gifts is
                // not set here.
                plans.ForEach(f => f.Gifts = gifts.Where(g => g.MasterId == f.MasterId).ToList());
            }

            var sales = new List<SaleFlow>();
            foreach (SaleFlow scanned in ReadCsv(args[1]).ConvertTo<SaleFlow>())
            {
                // Each line starts at its original price before the scan-time promotions run.
                scanned.Price = scanned.OriginalPrice;
                sales.Add(scanned);
                // Runs as each line is added, with the whole sale so far; every line's totals are
                // then recomputed, since earlier lines may be changed too.
                PromotionFactory.MachiningAfterPLU(plans, sales, scanned, new PromotionAffect());
                sales.ForEach(f => PromotionBase.ComputeFilished(f, false));
            }
            Print("scanned", sales);

            PromotionFactory.MachiningBeforeAccount(plans, sales, new ConsoleSelect());
            Print("checkout", sales);
        }

        static void Print(string title, List<SaleFlow> sales)
        {
            Console.WriteLine("-- {0}: row item qty price amount kind sheet", title);
            foreach (SaleFlow s in sales)
            {
                // DiscountType1 is shown when set, otherwise DiscountType.
                Console.WriteLine("{0} {1} {2:0.###} {3:0.00} {4:0.00} {5} {6}", s.RowNo, s.ItemId, s.Qty, s.Price, s.Amount, s.DiscountType1 != PosDiscountType.None ? s.DiscountType1 : s.DiscountType, s.DiscountSheetNo);
            }
            Console.WriteLine("total {0:0.00}", sales.Sum(f => f.Amount));
        }

        /// <summary>
        /// A CSV file with a header line of property names.
        /// </summary>
        static DataTable ReadCsv(string path)
        {
            var table = new DataTable();
            // Blank lines are dropped and the first remaining line is the header; an empty file
            // throws at lines[0].
            string[] lines = File.ReadAllLines(path).Where(f => f.Trim().Length > 0).ToArray();
            foreach (string name in lines[0].Split(','))
            {
                table.Columns.Add(name.Trim());
            }
            foreach (string line in lines.Skip(1))
            {
                // Blank fields become DBNull. A comma always splits a field, as there is no
                // quoting.
                table.Rows.Add(line.Split(',').Select(f => f.Trim().Length == 0 ? (object)DBNull.Value : f.Trim()).ToArray());
            }
            return table;
        }
    }

    /// <summary>
    /// The cashier's pick on the console: lists the offers and gifts, reads the numbers of the
    /// chosen offers (blank or unreadable: none).
    /// </summary>
    class ConsoleSelect : IPromotionWorkingSelect
    {
        public int SatisfyRate { get; set; }
        public int MaxSatisfyRate { get; set; }
        public List<PromotionWorking> Lst { get; set; }
        public List<PromotionWorking> SelectedLst { get; set; }
        public List<PromotionGift> GiftLst { get; set; }
        public List<PromotionGift> SelectedGiftLst { get; set; }
        public string Text { get; set; }

        public DialogResult ShowDialog()
        {
            Console.WriteLine("-- offers:");
            for (int i = 0; i < Lst.Count; i++)
            {
                Console.WriteLine("{0}. {1} {2} item {3} price {4:0.00}", i + 1, Lst[i].SheetNo, Lst[i].Name, Lst[i].ItemId, Lst[i].SpecialPrice);
                foreach (PromotionGift gift in (GiftLst ?? new List<PromotionGift>()).Where(f => f.MasterId == Lst[i].MasterId))
                {
                    Console.WriteLine("   gift x{0:0.###}", gift.Qty);
                }
            }
            Console.Write("pick (numbers, blank for none): ");
            // ReadLine gives null at end of input, which counts as no pick.
            string input = Console.ReadLine() ?? string.Empty;
            int pick = 0;
            // Unreadable numbers become 0 and, like numbers outside 1..Lst.Count, are dropped; "2,
            // 9" with three offers picks only the second.
            SelectedLst = input.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(f => int.TryParse(f, out pick) ? pick : 0).Where(f => f >= 1 && f <= Lst.Count).Select(f => Lst[f - 1]).ToList();
            // Gifts follow the chosen offers by MasterId.
            SelectedGiftLst = (GiftLst ?? new List<PromotionGift>()).Where(f => SelectedLst.Any(g => g.MasterId == f.MasterId)).ToList();
            Console.WriteLine();
            // Cancel when nothing was picked.
            return SelectedLst.Any() ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
