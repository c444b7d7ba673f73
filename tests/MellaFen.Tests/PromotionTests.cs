using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MellaFen.Promotion.Pro;
using MellaFen.Promotion.Pro.Models;
using MellaFen.WebApi.Client.Common.Models;
using Mono.Data.Sqlite;
using MySqlConnector;
using Xunit;

namespace MellaFen.Tests
{
    public class PromotionTests
    {
        /// <summary>
        /// OriginalPrice starts equal to Price, and Amount is qty times price, e.g. 2 x 3 = 6.
        /// </summary>
        static SaleFlow Line(short row, long item, decimal qty, decimal price, long brand = 0)
        {
            return new SaleFlow { RowNo = row, ItemId = item, BrandId = brand, Qty = qty, Price = price, OriginalPrice = price, Amount = qty * price, AllowPromotion = true };
        }

        static PromotionWorking Plan(string sheet, PosDiscountType kind, PromotionSheetRangeFlag range, long item, decimal specialPrice, decimal satisfyLimit = 0)
        {
            // MasterId comes from the sheet name's hash, so the same sheet gets the same id within
            // a run; gifts are matched to plans by MasterId.
            return new PromotionWorking { SheetNo = sheet, MasterId = sheet.GetHashCode(), ModeType = kind, RangeFlag = range, ItemId = item, SpecialPrice = specialPrice, SatisfyLimit = satisfyLimit };
        }

        static void Scan(List<PromotionWorking> plans, List<SaleFlow> sales, SaleFlow line)
        {
            // A line is added only once, so rescanning a changed line reprices it in place instead
            // of duplicating it.
            if (!sales.Contains(line)) sales.Add(line);
            PromotionFactory.MachiningAfterPLU(plans, sales, line, new PromotionAffect());
        }

        /// <summary>
        /// Stands in for the plan dialog: it picks the first offered plan and returns Result, so a
        /// test can also cancel. Lst stays null when the dialog is never shown.
        /// </summary>
        class PickFirst : IPromotionWorkingSelect
        {
            public int SatisfyRate { get; set; }
            public int MaxSatisfyRate { get; set; }
            public List<PromotionWorking> Lst { get; set; }
            public List<PromotionWorking> SelectedLst { get; set; }
            public List<PromotionGift> GiftLst { get; set; }
            public List<PromotionGift> SelectedGiftLst { get; set; }
            public string Text { get; set; }
            public DialogResult Result = DialogResult.OK;

            public DialogResult ShowDialog()
            {
                SelectedLst = Lst.Take(1).ToList();
                return Result;
            }
        }

        [Fact]
        public void ScanRunsEveryScanTimeKind()
        {
            var plans = new List<PromotionWorking> {
                Plan("SP1", PosDiscountType.POSSpecPrice, PromotionSheetRangeFlag.Goods, 1, 2.5m),
                Plan("QS1", PosDiscountType.POSQntySpec, PromotionSheetRangeFlag.Goods, 2, 4m, 3),
                new PromotionWorking { SheetNo = "QD1", ModeType = PosDiscountType.QntySpecDiscount, RangeFlag = PromotionSheetRangeFlag.Brand, BrandId = 20, WelfareValue = 90, SatisfyLimit = 2 } };
            var sales = new List<SaleFlow>();
            // Item 1 is repriced 3 to 2.5; item 2's qty 3 meets threshold 3, so 5 becomes 4; brand
            // 20 meets limit 2 with qty 2, so 6 at 90 becomes 5.4.
            Scan(plans, sales, Line(1, 1, 2, 3m));
            Scan(plans, sales, Line(2, 2, 3, 5m));
            Scan(plans, sales, Line(3, 3, 2, 6m, 20));

            Assert.Equal(new[] { 2.5m, 4m, 5.4m }, sales.Select(f => f.Price));
            Assert.Equal(new[] { PosDiscountType.POSSpecPrice, PosDiscountType.POSQntySpec, PosDiscountType.QntySpecDiscount }, sales.Select(f => f.DiscountType).ToArray());
            Assert.Equal(new[] { "SP1", "QS1", "QD1" }, sales.Select(f => f.DiscountSheetNo));
        }

        [Fact]
        public void CheckoutAppliesThePickedPlan()
        {
            var plans = new List<PromotionWorking> { Plan("CO1", PosDiscountType.POSCostOverSpecPrice, PromotionSheetRangeFlag.全场, 4, 8m, 50) };
            var sales = new List<SaleFlow> { Line(1, 1, 2, 15m), Line(2, 4, 3, 10m), Line(3, 4, 1, 7.5m) };
            var pick = new PickFirst();

            // Total is 30 + 30 + 7.5 = 67.5, over the threshold of 50, so the plan is offered.
            PromotionFactory.MachiningBeforeAccount(plans, sales, pick);

            Assert.Single(pick.Lst);
            Assert.Equal(15m, sales[0].Price);
            Assert.Equal(8m, sales[1].Price);
            Assert.Equal(24m, sales[1].Amount);
            Assert.Equal(7.5m, sales[2].Price);
            Assert.Equal(PosDiscountType.POSCostOverSpecPrice, sales[1].DiscountType);
        }

        [Fact]
        public void CancelOrUnmetThresholdChangesNothing()
        {
            var plans = new List<PromotionWorking> { Plan("CO1", PosDiscountType.POSCostOverSpecPrice, PromotionSheetRangeFlag.全场, 4, 8m, 50) };
            var sales = new List<SaleFlow> { Line(1, 1, 2, 15m), Line(2, 4, 3, 10m) };
            PromotionFactory.MachiningBeforeAccount(plans, sales, new PickFirst { Result = DialogResult.Cancel });
            Assert.Equal(10m, sales[1].Price);

            // This sale totals 3 x 10 = 30, under 50, so the dialog is never shown and Lst stays
            // null.
            var few = new List<SaleFlow> { Line(1, 4, 3, 10m) };
            var pick = new PickFirst();
            PromotionFactory.MachiningBeforeAccount(plans, few, pick);
            Assert.Null(pick.Lst);
            Assert.Equal(10m, few[0].Price);
        }

        /// <summary>
        /// Exposes GetPlans so the query can be run straight against a test database.
        /// </summary>
        class PlanReader : PromotionDbBase
        {
            public IList<PromotionWorking> Read(long tenantId, PosDiscountType kind)
            {
                return GetPlans(tenantId, kind);
            }
        }

        [Fact]
        public void PlansOfOneKindFromTheDatabase()
        {
            string db = Path.Combine(Path.GetTempPath(), "plans" + System.Guid.NewGuid().ToString("N") + ".db");
            // The schema script is read from a src folder next to the promotion assembly.
            string schema = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(PromotionFactory).Assembly.Location), "src", "PromotionWorkings.sql"));
            var connection = new SqliteConnection("Data Source=" + db);
            connection.Open();
            var command = connection.CreateCommand();
            // Only the first row matches tenant 7 and kind 1; the others differ in kind or tenant.
            // Its NULL-free SaleLimited reads as 3, and the absent MemberLimited reads as 0.
            command.CommandText = schema + @"INSERT INTO PromotionWorkings (TenantId, ModelType, SheetNo, RangeFlag, ItemId, SpecialPrice, SaleLimited)
                VALUES (7, 1, 'SP1', 3, 1001, 2.5, 3), (7, 2, 'QS1', 3, 1002, 4, NULL), (8, 1, 'SP2', 3, 1003, 1, NULL);";
            command.ExecuteNonQuery();
            connection.Close();

            var reader = new PlanReader();
            var selectCommand = new SqliteCommand();
            selectCommand.Connection = connection;
            reader.DbSet(connection, new SqliteParameter[0], selectCommand, new SqliteDataAdapter());
            var plans = reader.Read(7, PosDiscountType.POSSpecPrice);

            var plan = Assert.Single(plans);
            Assert.Equal("SP1", plan.SheetNo);
            Assert.Equal(PosDiscountType.POSSpecPrice, plan.ModeType);
            Assert.Equal(PromotionSheetRangeFlag.Goods, plan.RangeFlag);
            Assert.Equal(2.5m, plan.SpecialPrice);
            Assert.Equal(3m, plan.SaleLimited);
            Assert.Equal(0m, plan.MemberLimited);

            // One reader on the server database, twice: the second time for another tenant.
            var server = new MySqlConnection(SettingTests.Server);
            var create = new MySqlCommand("DROP TABLE IF EXISTS PromotionWorkings;" + schema + "INSERT INTO PromotionWorkings (TenantId, ModelType, SheetNo) VALUES (7, 1, 'SP1'), (8, 1, 'SP2');", server);
            server.Open();
            create.ExecuteNonQuery();
            server.Close();
            // DbSet rebinds the same reader to MySQL, so both providers run the same GetPlans.
            reader.DbSet(server, new MySqlParameter[0], new MySqlCommand { Connection = server }, new MySqlDataAdapter());
            Assert.Equal("SP1", Assert.Single(reader.Read(7, PosDiscountType.POSSpecPrice)).SheetNo);
            Assert.Equal("SP2", Assert.Single(reader.Read(8, PosDiscountType.POSSpecPrice)).SheetNo);
        }

        [Fact]
        public void SpecPrice_SaleCapSplitsTheLineAndMergesTheCappedPart()
        {
            var plans = new List<PromotionWorking> { Plan("SP1", PosDiscountType.POSSpecPrice, PromotionSheetRangeFlag.Goods, 1, 2.5m) };
            plans[0].SaleLimited = 3;
            var sales = new List<SaleFlow>();
            Scan(plans, sales, Line(1, 1, 2, 3m));
            Assert.Equal(2.5m, sales[0].Price);

            Scan(plans, sales, Line(2, 1, 2, 3m));

            Assert.Equal(2, sales.Count);
            Assert.Equal(3m, sales[0].Qty);
            Assert.Equal(2.5m, sales[0].Price);
            Assert.Equal(7.5m, sales[0].Amount);
            Assert.Equal(1m, sales[1].Qty);
            Assert.Equal(3m, sales[1].Price);

            // One line past a cap of 2: the 2 within the cap at the special price, the rest as it was.
            plans.Add(Plan("SP2", PosDiscountType.POSSpecPrice, PromotionSheetRangeFlag.Goods, 2, 1.5m));
            plans[1].SaleLimited = 2;
            Scan(plans, sales, Line(3, 2, 5, 2m));
            // The uncapped remainder keeps the scanned line (qty 3 at 2), and the capped 2 units
            // follow it at 1.5.
            Assert.Equal(new[] { 3m, 2m }, sales.Skip(2).Select(f => f.Qty));
            Assert.Equal(new[] { 2m, 1.5m }, sales.Skip(2).Select(f => f.Price));
        }

        [Fact]
        public void SpecPrice_MemberCapAppliesOnlyWithAMember()
        {
            var plans = new List<PromotionWorking> { Plan("SP1", PosDiscountType.POSSpecPrice, PromotionSheetRangeFlag.Goods, 1, 2.5m) };
            plans[0].MemberLimited = 1;
            var sales = new List<SaleFlow> { Line(1, 1, 1, 3m) };
            // The first unit uses up the member cap of 1, so the second line stays at 3 with a
            // member but gets 2.5 without one.
            PromotionFactory.MachiningAfterPLU(plans, sales, sales[0], new PromotionAffect { HasMember = true });
            var line = Line(2, 1, 1, 3m);
            sales.Add(line);
            PromotionFactory.MachiningAfterPLU(plans, sales, line, new PromotionAffect { HasMember = true });
            Assert.Equal(3m, line.Price);

            PromotionFactory.MachiningAfterPLU(plans, sales, line, new PromotionAffect { HasMember = false });
            Assert.Equal(2.5m, line.Price);
        }

        [Fact]
        public void QntySpec_RollsBackWhenTheQuantityDropsBelowTheThreshold()
        {
            var plans = new List<PromotionWorking> { Plan("QS1", PosDiscountType.POSQntySpec, PromotionSheetRangeFlag.Goods, 2, 4m, 3) };
            var sales = new List<SaleFlow>();
            var bread = Line(1, 2, 3, 5m);
            Scan(plans, sales, bread);
            Assert.Equal(4m, bread.Price);

            // Dropping below the threshold of 3 and rescanning must undo the discount: price 5,
            // amount 2 x 5 = 10, no discount type and an empty sheet number.
            bread.Qty = 2;
            Scan(plans, sales, bread);

            Assert.Equal(5m, bread.Price);
            Assert.Equal(10m, bread.Amount);
            Assert.Equal(PosDiscountType.None, bread.DiscountType);
            Assert.Equal(string.Empty, bread.DiscountSheetNo);
        }

        [Fact]
        public void QntySpecDiscount_SplitsIntoUnitsAndDiscountsFromTheNth()
        {
            var plans = new List<PromotionWorking> { new PromotionWorking { SheetNo = "QD1", ModeType = PosDiscountType.QntySpecDiscount, RangeFlag = PromotionSheetRangeFlag.Sheet, WelfareValue = 50, SatisfyLimit = 3 } };
            var sales = new List<SaleFlow>();
            // PromotionParams.Current is static, so it is reset in finally to keep other tests
            // from seeing it.
            PromotionParams.Current = new PromotionParams { IsPromotionQtyNsNz = true };
            try
            {
                Scan(plans, sales, Line(1, 1, 4, 10m));
            }
            finally
            {
                PromotionParams.Current = null;
            }

            // Four units at 10 with limit 3 and welfare 50: units 3 and 4 cost 5.
            Assert.Equal(4, sales.Count);
            Assert.All(sales, f => Assert.Equal(1m, f.Qty));
            Assert.Equal(new[] { 10m, 10m, 5m, 5m }, sales.Select(f => f.Price));
        }

        [Fact]
        public void QntySpecDiscount_LinesNotAllowingPromotionNeitherCountNorChange()
        {
            var plans = new List<PromotionWorking> { new PromotionWorking { SheetNo = "QD1", ModeType = PosDiscountType.QntySpecDiscount, RangeFlag = PromotionSheetRangeFlag.Item, ItemId = 5, WelfareValue = 50, SatisfyLimit = 2 } };
            var sales = new List<SaleFlow> { Line(1, 5, 1, 10m) };
            sales[0].AllowPromotion = false;
            Scan(plans, sales, Line(2, 5, 1, 10m));
            // The line not allowing promotion is not counted, so the single allowed unit stays
            // under the limit of 2 and nothing changes.
            Assert.Equal(new[] { 10m, 10m }, sales.Select(f => f.Price));

            // Sheet-wide with splitting: the Nth unit is counted among the lines allowing promotion.
            plans[0].RangeFlag = PromotionSheetRangeFlag.Sheet;
            sales[1].Qty = 2;
            PromotionParams.Current = new PromotionParams { IsPromotionQtyNsNz = true };
            try
            {
                Scan(plans, sales, sales[1]);
            }
            finally
            {
                PromotionParams.Current = null;
            }
            // The two allowed units split apart, and the second reaches the limit of 2 at 5; the
            // disallowed line keeps 10.
            Assert.Equal(new[] { 10m, 10m, 5m }, sales.Select(f => f.Price));
        }

        /// <summary>
        /// With MaxSatisfyRate 2, 350 meets 100 three times but gives 2 gifts, and 150 gives 1. Qty
        /// 7 against a threshold of 3 also gives 2.
        /// </summary>
        [Theory]
        [InlineData(PosDiscountType.POSCostOverSpecPrice, 350, 1, 2)]
        [InlineData(PosDiscountType.POSQntySpec, 10, 7, 2)]
        [InlineData(PosDiscountType.POSCostOverSpecPrice, 150, 1, 1)]
        public void CostOver_GiftsScaleByTimesMetUpToMaxSatisfyRate(PosDiscountType kind, decimal price, decimal qty, decimal giftQty)
        {
            var plan = Plan("CO1", kind, PromotionSheetRangeFlag.全场, 1, 8m, kind == PosDiscountType.POSQntySpec ? 3 : 100);
            plan.MaxSatisfyRate = 2;
            plan.Gifts = new List<PromotionGift> { new PromotionGift { MasterId = plan.MasterId } };
            var offer = Assert.Single(new PromotionsCostOverBase(kind).GetOptimalPlans(new[] { plan }, new List<SaleFlow> { Line(1, 1, qty, price) }));

            var gift = Assert.Single(offer.Gifts);
            Assert.Equal(giftQty, gift.Qty);
            Assert.Equal(giftQty, Assert.Single(offer.Plan.Gifts).Qty);
            Assert.Equal(giftQty > 1 ? 1m : 0m, gift.BaseQty);
            // The plan passed in keeps gift qty 0: the offer's plan and gifts are separate objects
            // carrying the scaled qty.
            Assert.Equal(0m, plan.Gifts[0].Qty);
        }

        [Fact]
        public void CostOver_RangeFlagsPickTheLinesThatCount()
        {
            var sales = new List<SaleFlow> { Line(1, 1, 1, 60m, 5), Line(2, 2, 1, 60m, 6) };
            sales[0].CategoryCode = "0102";
            var brand = new PromotionWorking { MasterId = 1, ModeType = PosDiscountType.POSCostOverSpecPrice, RangeFlag = PromotionSheetRangeFlag.品牌, BrandId = 5, SatisfyLimit = 100 };
            var category = new PromotionWorking { MasterId = 2, ModeType = PosDiscountType.POSCostOverSpecPrice, RangeFlag = PromotionSheetRangeFlag.分类, CategoryId = 1, CategoryCode = "01", SatisfyLimit = 50 };
            var whole = new PromotionWorking { MasterId = 3, ModeType = PosDiscountType.POSCostOverSpecPrice, RangeFlag = PromotionSheetRangeFlag.全场, SatisfyLimit = 100 };
            var item = new PromotionWorking { MasterId = 4, ModeType = PosDiscountType.POSCostOverSpecPrice, RangeFlag = PromotionSheetRangeFlag.单品, ItemId = 1, SatisfyLimit = 50 };

            var offers = new PromotionsCostOverBase(PosDiscountType.POSCostOverSpecPrice).GetOptimalPlans(new[] { item, brand, category, whole }, sales).ToList();

            Assert.Equal(new long[] { 4, 2, 3 }, offers.Select(f => f.Plan.MasterId));
            Assert.Equal(120m, offers[2].Amount);
        }

        [Fact]
        public void CostOver_AutoSelectKeepsTheHighestThresholdOfEachGroup()
        {
            var sales = new List<SaleFlow> { Line(1, 1, 1, 120m), Line(2, 2, 1, 60m) };
            var plans = new[] {
                new PromotionWorking { MasterId = 1, ModeType = PosDiscountType.POSCostOverSpecPrice, RangeFlag = PromotionSheetRangeFlag.单品, ItemId = 1, SatisfyLimit = 50 },
                new PromotionWorking { MasterId = 2, ModeType = PosDiscountType.POSCostOverSpecPrice, RangeFlag = PromotionSheetRangeFlag.单品, ItemId = 1, SatisfyLimit = 100 },
                new PromotionWorking { MasterId = 3, ModeType = PosDiscountType.POSCostOverSpecPrice, RangeFlag = PromotionSheetRangeFlag.单品, ItemId = 2, SatisfyLimit = 50 } };
            PromotionParams.Current = new PromotionParams { IsAutoSelectOptimalPlan = true };
            try
            {
                var offers = new PromotionsCostOverBase(PosDiscountType.POSCostOverSpecPrice).GetOptimalPlans(plans, sales).ToList();
                // Item 1's 120 meets both 50 and 100, and only the 100 plan (id 2) is kept; item
                // 2's only plan stays.
                Assert.Equal(new long[] { 2, 3 }, offers.Select(f => f.Plan.MasterId));
            }
            finally
            {
                PromotionParams.Current = null;
            }
        }
    }
}
