/*
 * Seeds sale data and drives the sale report screens end to end. Sales writes bills, customers and
 * items into the line, print, customer-bill and stock tables. It also clicks a screen's Show
 * button and reads back the opened viewer's report: its file name, its data rows as sorted text
 * and its named parameters. Each test in SaleReportTests and SaleRegisterTests seeds rows, logs in
 * and opens a screen from its menu item with POS1 chosen, then sets dates and choices, shows one
 * or more reports and asserts on them. In finally it stops the login and calls Sales.Clean; the
 * tax collection tests also swap the state and tax kind tables and restore them afterwards through
 * WithState.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using POS.Report;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// The rows of the bills that the billing screen POSBilling (not in the source) writes, in the
    /// columns the sale report viewers read, and the way to a viewer's report. Bills, customers and
    /// items are numbered SLR…; each test uses dates of its own, so the reports see its rows only.
    /// </summary>
    internal static class Sales
    {
        /// <summary>
        /// The firm and session are written on every seeded row, and reports that show the firm are
        /// checked against this value.
        /// </summary>
        public const string Firm = "DEMO STORE";
        public const string Session = "2026-2027";

        public static string Text(DateTime date)
        {
            // Invariant culture keeps the slashes whatever date separator the machine uses.
            return date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>An item of POS1 in the item master and in the stock of MAIN.</summary>
        public static void Item(string code, string cost, string rate)
        {
            // The master row also uses the rate as the MRP and marks the item active for POS1.
            Db.Exec("insert into APOS_Item_Master(Item_Code,Description,POS_Code,Purchase_Cost,Rate,MRP,Firm,Active) values(@Code,@Desc,'POS1',@Cost,@Rate,@Rate,@Firm,'Y')",
                "@Code", code, "@Desc", "ITEM " + code, "@Cost", cost, "@Rate", rate, "@Firm", Firm);
            // The stock row for MAIN gives every seeded item HSN 6109, a quantity on hand of 10
            // and its own code as short code. The GST HSN column and the GA1 reprint's Short_Code
            // column read these values.
            Db.Exec("insert into APOS_PurchaseMaster(Item_Code,Item_Description,Location,Firm,HSN,UOM,Purchase_Cost,MRP,QOH,Short_Code,Category,Item_Group) values(@Code,@Desc,'MAIN',@Firm,'6109','PCS',@Cost,@Rate,'10',@Code,'GENERAL','GENERAL')",
                "@Code", code, "@Desc", "ITEM " + code, "@Cost", cost, "@Rate", rate, "@Firm", Firm);
        }

        public static void Customer(string code, string name, string tin)
        {
            // Every seeded customer gets the title Mr., POS1 and MAIN; the title shows up in the
            // customer group rows checked later.
            Db.Exec("insert into APOS_Customer(Cust_Code,Cust_Name,Title,Cust_TINNO,POS_Code,Location) values(@Code,@Name,'Mr.',@Tin,'POS1','MAIN')",
                "@Code", code, "@Name", name, "@Tin", tin);
        }

        /// <summary>
        /// A bill of POS1 as billing saves it: its print row, its customer row and one line per
        /// item, quantity and rate triple in lines; status is Paid, Cancelled, …
        /// </summary>
        public static void Bill(string bill, DateTime date, string cust, string status, string cashier, params string[] lines)
        {
            // Running sum of the line amounts. It is written as the bill's subtotal, amount,
            // non-tax amount and cash.
            double total = 0;
            // Reads the items three entries at a time. The test i + 2 < Length stops before a
            // trailing incomplete triple, which is ignored. For "A","2","50","B","1","30" the loop
            // runs with i = 0 and i = 3.
            for (int i = 0; i + 2 < lines.Length; i += 3)
            {
                // The amount is quantity times rate, printed with invariant culture, so 2 × 50
                // becomes "100" with no decimals and no comma separator. Reports later return
                // exactly this text.
                string amount = (double.Parse(lines[i + 1], CultureInfo.InvariantCulture) * double.Parse(lines[i + 2], CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture);
                // Parses the written text back, so the bill sum matches the line amounts as
                // stored.
                total += double.Parse(amount, CultureInfo.InvariantCulture);
                // The line gets serial number i/3+1 (1, 2, …) and the status in both Bill_Status
                // and Status. It also gets tax code NT with every tax field zero, and the amount
                // as subtotal, non-tax amount and net amount.
                Db.Exec("insert into APOS_Billing(S_No,Bill_No,Item_Code,Item_Description,Quantity,Rate,Item_Rate,MRP,SubTotal,Discount,Discount_Percentage,VAT,VAT_Percentage,Taxable_Amt,NonTax_Amt,NetAmount,ST,VT,ST_Value,VT_Value,POS_Code,Tax_Code,Cust_Code,Date,Bill_Status,Status,Type,ITYPE,Location,Session,Firm) " +
                    "values(@SNo,@Bill,@Item,@Desc,@Qty,@Rate,@Rate,@Rate,@Amount,'0','0','0','0','0',@Amount,@Amount,'0','0','0','0','POS1','NT',@Cust,@Date,@Status,@Status,'Sale','I','MAIN',@Session,@Firm)",
                    "@SNo", (i / 3 + 1).ToString(), "@Bill", bill, "@Item", lines[i], "@Desc", "ITEM " + lines[i], "@Qty", lines[i + 1], "@Rate", lines[i + 2],
                    "@Amount", amount, "@Cust", cust, "@Date", date, "@Status", status, "@Session", Session, "@Firm", Firm);
            }
            // For the triples above, the sum is 2 × 50 + 1 × 30 = 130.
            string sum = total.ToString(CultureInfo.InvariantCulture);
            // The print row holds the bill totals, the cashier, a cash settlement and a zero round
            // value, with the same status in both status fields.
            Db.Exec("insert into APOS_BillPrint(Bill_No,SubTotal,Amount,Discount,VAT,POS_Code,Date,Taxable_Amt,NonTax_Amt,Bill_Status,Status,Location,Session,Firm,Cust_Code,Cashier,Cash,Sett_Mode,Billing_Time,Round_Value,Special_DiscAmt,PointAmt_Discount) " +
                "values(@Bill,@Sum,@Sum,'0','0','POS1',@Date,'0',@Sum,@Status,@Status,'MAIN',@Session,@Firm,@Cust,@Cashier,@Sum,'Cash','10:00','0','0','0')",
                "@Bill", bill, "@Sum", sum, "@Date", date, "@Status", status, "@Session", Session, "@Firm", Firm, "@Cust", cust, "@Cashier", cashier);
            // The customer-bill row names the customer "NAME " plus the code. Reports that read
            // this row show that text, while reports that join APOS_Customer show the seeded name.
            // Cancelled bills get the comment WRONG ITEM here.
            Db.Exec("insert into APOS_CustBill(Bill_No,Cust_Code,Cust_Name,POS_Code,Comments,Location,Session,Firm,LO_Date) values(@Bill,@Cust,@Name,'POS1',@Comments,'MAIN',@Session,@Firm,@Date)",
                "@Bill", bill, "@Cust", cust, "@Name", "NAME " + cust, "@Comments", status == "Cancelled" ? "WRONG ITEM" : "", "@Session", Session, "@Firm", Firm, "@Date", date);
        }

        /// <summary>Removes every row the tests of this file seeded.</summary>
        public static void Clean()
        {
            // Bill rows of all four tables are removed by the SLR prefix; APOS_BillModify is
            // filled only by the bill modified test.
            foreach (string table in new[] { "APOS_Billing", "APOS_BillPrint", "APOS_CustBill", "APOS_BillModify" })
            {
                Db.Exec("delete from " + table + " where Bill_No like @Prefix", "@Prefix", "SLR%");
            }
            Db.Exec("delete from APOS_Customer where Cust_Code like @Prefix", "@Prefix", "SLR%");
            Db.Exec("delete from APOS_Item_Master where Item_Code like @Prefix", "@Prefix", "SLR%");
            Db.Exec("delete from APOS_PurchaseMaster where Item_Code like @Prefix", "@Prefix", "SLR%");
            // Removes any BILL HISTORY attribute of POS1, seeded or not, so the report header is
            // off again for the next run.
            Db.Exec("delete from APOS_ARAttributes where Attributes=@Attribute and POS_Code='POS1'", "@Attribute", "BILL HISTORY");
            // Header and gift rows are removed by the SLR prefix of their own text.
            Db.Exec("delete from APOS_AllHeader where Report_Header like @Prefix", "@Prefix", "SLR%");
            Db.Exec("delete from APOS_GiftMaster where Gift_Name like @Prefix", "@Prefix", "SLR%");
        }

        /// <summary>Sets a date box of a screen as the user picks the day.</summary>
        public static void Date(Form screen, string name, DateTime date)
        {
            Ui.Find<DateTimePicker>(screen, name).Value = date;
        }

        /// <summary>Clicks Show and returns the report of the viewer it opened.</summary>
        public static ReportDocument Show<TViewer>(Form screen) where TViewer : Form
        {
            // Counting the open viewers of this type first means a viewer left open by an earlier
            // Show cannot pass the check; exactly one new one must appear.
            int before = Application.OpenForms.OfType<TViewer>().Count();
            Ui.Click(screen, "btnShow");
            // Dialogs.Text goes into the failure message, so a message box that the screen showed
            // in place of a report explains the failure.
            Assert.True(Application.OpenForms.OfType<TViewer>().Count() == before + 1, "Show opened no " + typeof(TViewer).Name + ": " + Dialogs.Text);
            // Reads the report source of the crystalReportViewer1 field of the form that Ui.Open
            // returns.
            object source = Ui.Field<CrystalReportViewer>(Ui.Open<TViewer>(), "crystalReportViewer1").ReportSource;
            Assert.True(source != null, typeof(TViewer).Name + " shows no report: " + Dialogs.Text);
            // The cast throws if the viewer holds a source of another type.
            return (ReportDocument)source;
        }

        /// <summary>A column of the report's rows, sorted.</summary>
        public static string[] Column(ReportDocument report, string column)
        {
            // Values are converted with invariant culture and sorted by ordinal comparison, so
            // numbers sort as text: "140" comes before "70" and "198" before "99". Expected arrays
            // in the tests follow this order, not the order of the rows.
            return report.DataSource.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[column], CultureInfo.InvariantCulture)).OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        public static string Parameter(ReportDocument report, string name)
        {
            // Checking the key first makes a missing parameter fail with its name rather than with
            // a lookup exception.
            Assert.True(report.ParameterValues.ContainsKey(name), "the report has no parameter " + name);
            // With no culture argument, Convert.ToString formats with the current culture.
            return Convert.ToString(report.ParameterValues[name]);
        }
    }

    /// <summary>
    /// The sale report viewers that the Reports menus reach through their parameter screens: each
    /// test opens the screen from its menu item, fills it, clicks Show and checks the report the
    /// viewer hands to its Crystal viewer.
    /// </summary>
    public class SaleReportTests
    {
        /// <summary>
        /// Base day of this class. Tests add offsets of up to 26 days.
        /// </summary>
        static readonly DateTime Jun01 = new DateTime(2026, 6, 1);

        /// <summary>
        /// login is assigned before the menu is opened. As an out argument it reaches the caller's
        /// variable at once, so the caller's finally can stop the session even if opening the
        /// screen throws.
        /// </summary>
        static T Open<T>(out Login login, string item) where T : Form
        {
            login = Start.LogIn();
            T screen = Start.Menu<T>(login, item);
            // POS1 is chosen because every bill that Sales.Bill seeds belongs to it.
            Ui.Set(screen, "cmbPOS", "POS1");
            return screen;
        }

        [Fact]
        public void BillHistoryListsTheBilledItemsOfTheDatesWithTheirCustomer()
        {
            // Uses two consecutive days. The cancelled bill on the second day stays out of the
            // history.
            DateTime day1 = Jun01, day2 = Jun01.AddDays(1);
            Sales.Customer("SLRC01", "HISTORY CUSTOMER", "");
            Sales.Bill("SLR101", day1, "SLRC01", "Paid", "admin", "SLRI01", "2", "50", "SLRI02", "1", "30");
            Sales.Bill("SLR102", day2, "SLRC01", "Paid", "admin", "SLRI01", "1", "50");
            Sales.Bill("SLR103", day2, "SLRC01", "Cancelled", "admin", "SLRI01", "4", "50");
            Login login = null;
            try
            {
                BillHistory screen = Open<BillHistory>(out login, "itemBillingHistoryToolStripMenuItem");
                Sales.Date(screen, "dtpFrom", day1);
                Sales.Date(screen, "dtpTo", day2);
                // Before the attribute row exists, the report header parameter RPHEAD is empty.
                ReportDocument report = Sales.Show<BillHistoryForm>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\BillHistoryReport.rpt", report.FileName);
                // SLR101 appears twice, once per item line; SLR103 is cancelled and missing.
                Assert.Equal(new[] { "SLR101", "SLR101", "SLR102" }, Sales.Column(report, "Bill_No"));
                Assert.Equal(new[] { "HISTORY CUSTOMER", "HISTORY CUSTOMER", "HISTORY CUSTOMER" }, Sales.Column(report, "Cust_Name"));
                // Line amounts: 2 × 50 = 100 and 1 × 30 = 30 for SLR101, and 1 × 50 = 50 for
                // SLR102, in ordinal order.
                Assert.Equal(new[] { "100", "30", "50" }, Sales.Column(report, "NetAmount"));
                // The header joins both dates in dd/MM/yyyy to the text shown.
                Assert.Equal("ITEM BILL HISTORY FROM 01/06/2026 TO02/06/2026", Sales.Parameter(report, "Header"));
                Assert.Equal("DEMO STORE", Sales.Parameter(report, "FIRM"));
                Assert.Equal("", Sales.Parameter(report, "RPHEAD"));

                // An item range narrows the lines; the report header of POS1 shows once its
                // attribute is on.
                Db.Exec("insert into APOS_ARAttributes(Active,Attributes,Firm,POS_Code) values('True','BILL HISTORY',@Firm,'POS1')", "@Firm", Sales.Firm);
                // With the BILL HISTORY attribute active for POS1 and this header row present, the
                // next Show fills RPHEAD. Sales.Clean deletes both rows.
                Db.Exec("insert into APOS_AllHeader(Firm,POS_Code,Report_Header) values(@Firm,'POS1','SLR STORE HEADER')", "@Firm", Sales.Firm);
                // An item range of SLRI02 to SLRI02 keeps only SLR101's line of 1 × 30.
                Ui.Set(screen, "cmbFrmCode", "SLRI02");
                Ui.Set(screen, "cmbToCode", "SLRI02");
                report = Sales.Show<BillHistoryForm>(screen);
                Assert.Equal(new[] { "SLRI02" }, Sales.Column(report, "Item_Code"));
                Assert.Equal("SLR STORE HEADER", Sales.Parameter(report, "RPHEAD"));
            }
            finally
            {
                Start.Stop(login);
                Sales.Clean();
            }
        }

        [Fact]
        public void BillModifiedReportPairsEachPaidLineWithItsModifiedLineDailyAndPeriodically()
        {
            // Uses day offsets 2 and 3. The modified lines below belong to bills of both days.
            DateTime day1 = Jun01.AddDays(2), day2 = Jun01.AddDays(3);
            Sales.Item("SLRI03", "20", "40");
            Sales.Item("SLRI04", "10", "25");
            // SLR201 bills 3 of SLRI03 and 2 of SLRI04, and SLR202 bills 1 of SLRI03.
            Sales.Bill("SLR201", day1, "SLRC02", "Paid", "admin", "SLRI03", "3", "40", "SLRI04", "2", "25");
            Sales.Bill("SLR202", day2, "SLRC02", "Paid", "admin", "SLRI03", "1", "40");
            // Each triple is bill, item and modified quantity. SLR201's lines become 2 and 1 and
            // SLR202's line becomes 5, all at rate 40.
            foreach (string[] m in new[] { new[] { "SLR201", "SLRI03", "2" }, new[] { "SLR201", "SLRI04", "1" }, new[] { "SLR202", "SLRI03", "5" } })
            {
                Db.Exec("insert into APOS_BillModify(Bill_No,Item_Code,Item_Description,POS_Code,Quantity,Rate,SubTotal,Discount) values(@Bill,@Item,@Desc,'POS1',@Qty,'40','0','0')",
                    "@Bill", m[0], "@Item", m[1], "@Desc", "ITEM " + m[1], "@Qty", m[2]);
            }
            // Marks both SLR2 bills as modified by admin, with the modify date given as dd/MM/yyyy
            // text.
            Db.Exec("update APOS_BillPrint set BillModify_Person='admin',BillModify_Date='03/06/2026' where Bill_No like @Prefix", "@Prefix", "SLR2%");
            Login login = null;
            try
            {
                BillModifiedReport screen = Open<BillModifiedReport>(out login, "billModifiedReportToolStripMenuItem");
                Sales.Date(screen, "dtpFrom", day1);
                Sales.Date(screen, "dtpTo", day2);
                // The daily choice reads the from date, so only SLR201's two lines appear, and the
                // header names that single day.
                ReportDocument report = Sales.Show<BillModifyForm>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\BillModifyReport.rpt", report.FileName);
                Assert.Equal("Bill Modified Report on 03/06/2026", Sales.Parameter(report, "Header"));
                // Each entry pairs the billed and modified quantity of the same item: 3 became 2
                // for SLRI03, and 2 became 1 for SLRI04.
                Assert.Equal(new[] { "SLRI03:3>2", "SLRI04:2>1" }, Modified(report));
                Assert.Equal(new[] { "admin", "admin" }, Sales.Column(report, "BillModify_Person"));

                // Periodically covers both days and adds SLR202's line, which went from 1 to 5.
                Ui.Set(screen, "cmbType", "Periodically");
                report = Sales.Show<BillModifyForm>(screen);
                Assert.Equal("Bill Modified Report from 03/06/2026 to 04/06/2026", Sales.Parameter(report, "Header"));
                Assert.Equal(new[] { "SLRI03:1>5", "SLRI03:3>2", "SLRI04:2>1" }, Modified(report));
            }
            finally
            {
                Start.Stop(login);
                Sales.Clean();
            }
        }

        /// <summary>Each row as item:billed quantity>modified quantity, the modified item being the same.</summary>
        static string[] Modified(ReportDocument report)
        {
            // Builds item:billed>modified from Item_Code, Quantity and Expr4, and inserts /Expr2
            // after the item only when Expr2 holds a different value. Equals on the two objects
            // compares values, so equal codes add nothing. Example: SLRI03 billed 3 and modified
            // to 2 gives "SLRI03:3>2".
            return report.DataSource.Rows.Cast<DataRow>()
                .Select(r => r["Item_Code"] + (Equals(r["Item_Code"], r["Expr2"]) ? "" : "/" + r["Expr2"]) + ":" + r["Quantity"] + ">" + r["Expr4"])
                .OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void BillWiseMarginListsTheSoldLinesWithTheItemCostAndRate()
        {
            // Uses one day. The cancelled bill of 7 stays out.
            DateTime day = Jun01.AddDays(4);
            Sales.Item("SLRI05", "30", "45");
            Sales.Bill("SLR301", day, "SLRC03", "Paid", "admin", "SLRI05", "2", "45");
            Sales.Bill("SLR302", day, "SLRC03", "Cancelled", "admin", "SLRI05", "7", "45");
            Login login = null;
            try
            {
                BillWiseMargin screen = Open<BillWiseMargin>(out login, "billWiseMarginReportToolStripMenuItem");
                Sales.Date(screen, "dtpFrom", day);
                Sales.Date(screen, "dtpTo", day);
                ReportDocument report = Sales.Show<BillWiseMarginForm>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\BillWiseMarginReport.rpt", report.FileName);
                Assert.Equal(new[] { "SLR301" }, Sales.Column(report, "Bill_No"));
                // The report has a single row, so index 0 is the paid line.
                DataRow row = report.DataSource.Rows[0];
                // Quantity and rate come from the line, the purchase cost of 30 from the item, and
                // Company_Name from the firm. The columns hold text, so the expected values are
                // strings.
                Assert.Equal(new object[] { "2", "30", "45", "DEMO STORE" }, new[] { row["Quantity"], row["Purchase_Cost"], row["Rate"], row["Company_Name"] });
                Assert.Equal("DEMO STORE", Sales.Parameter(report, "FIRM"));
            }
            finally
            {
                Start.Stop(login);
                Sales.Clean();
            }
        }

        [Fact]
        public void BillWiseLotMarginListsTheSoldLinesWithTheirAmountCostAndRate()
        {
            // The Refund bill stays out; only the Paid one is listed.
            DateTime day = Jun01.AddDays(5);
            Sales.Item("SLRI06", "12", "20");
            Sales.Bill("SLR401", day, "SLRC04", "Paid", "admin", "SLRI06", "3", "20");
            Sales.Bill("SLR402", day, "SLRC04", "Refund", "admin", "SLRI06", "1", "20");
            Login login = null;
            try
            {
                BillWiseLOTMargin screen = Open<BillWiseLOTMargin>(out login, "billWiseLOTMarginReportToolStripMenuItem");
                Sales.Date(screen, "dtpFrom", day);
                Sales.Date(screen, "dtpTo", day);
                ReportDocument report = Sales.Show<BillWiseLOTMarginForm>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\BillWiseLOTMarginReport.rpt", report.FileName);
                Assert.Equal(new[] { "SLR401" }, Sales.Column(report, "Bill_No"));
                DataRow row = report.DataSource.Rows[0];
                // NetAmount is 3 × 20 = 60, while the cost of 12 and the rate of 20 come from the
                // seeded item.
                Assert.Equal(new object[] { "3", "60", "12", "20" }, new[] { row["Quantity"], row["NetAmount"], row["Purchase_Cost"], row["Rate"] });
                // The header names the same day as both from and to.
                Assert.Equal("Bill Wise LOT Margin Report from 06/06/2026 to 06/06/2026", Sales.Parameter(report, "Header"));
            }
            finally
            {
                Start.Stop(login);
                Sales.Clean();
            }
        }

        [Fact]
        public void TopBottomItemSaleListsTheItemLinesSoldOnTheFromDate()
        {
            // The to date is set to the second day, yet only the from date's bill is listed.
            DateTime day = Jun01.AddDays(6);
            Sales.Item("SLRI07", "5", "9");
            Sales.Item("SLRI08", "5", "11");
            // SLR501 sells 4 × 9 = 36 of SLRI07 and 1 × 11 = 11 of SLRI08. SLR502's 6 on the next
            // day must not appear.
            Sales.Bill("SLR501", day, "SLRC05", "Paid", "admin", "SLRI07", "4", "9", "SLRI08", "1", "11");
            Sales.Bill("SLR502", day.AddDays(1), "SLRC05", "Paid", "admin", "SLRI07", "6", "9");
            Login login = null;
            try
            {
                TopBottomItemSaleReport screen = Open<TopBottomItemSaleReport>(out login, "topBottomItemSalesReportToolStripMenuItem");
                Sales.Date(screen, "dtpFrom", day);
                Sales.Date(screen, "dtpTo", day.AddDays(1));
                ReportDocument report = Sales.Show<BottomSaleForm>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\BottomSaleReport.rpt", report.FileName);
                // Descriptions are "ITEM " plus the code, as Sales.Bill writes them.
                Assert.Equal(new[] { "ITEM SLRI07", "ITEM SLRI08" }, Sales.Column(report, "Description"));
                // Ordinal order puts "11" before "36".
                Assert.Equal(new[] { "11", "36" }, Sales.Column(report, "NetAmount"));
            }
            finally
            {
                Start.Stop(login);
                Sales.Clean();
            }
        }

        [Fact]
        public void CashierCollectionListsThePaidLinesOfAllCashiersOrOfACashierRange()
        {
            // SLR603 is Pending and stays out; only Paid lines count.
            DateTime day = Jun01.AddDays(8);
            Sales.Bill("SLR601", day, "SLRC06", "Paid", "SLRCASHA", "SLRI09", "1", "70");
            Sales.Bill("SLR602", day, "SLRC06", "Paid", "SLRCASHB", "SLRI09", "2", "70");
            Sales.Bill("SLR603", day, "SLRC06", "Pending", "SLRCASHA", "SLRI09", "3", "70");
            Login login = null;
            try
            {
                CashierCollectionSummary screen = Open<CashierCollectionSummary>(out login, "cashierCollectionSummaryToolStripMenuItem1");
                Sales.Date(screen, "dtpFrom", day);
                Sales.Date(screen, "dtpTo", day);
                // Blank cashier boxes select every cashier.
                Ui.Set(screen, "cmbFrmCashier", "");
                Ui.Set(screen, "cmbToCashier", "");
                ReportDocument report = Sales.Show<CASHIERCOLLECTIONFORM>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\CASHIERCOLLECTIONREPORT.rpt", report.FileName);
                Assert.Equal(new[] { "SLRCASHA", "SLRCASHB" }, Sales.Column(report, "Cashier"));
                // SLR602 is 2 × 70 = 140 and SLR601 is 70; "140" sorts before "70".
                Assert.Equal(new[] { "140", "70" }, Sales.Column(report, "NetAmount"));

                // A range of a single cashier keeps only that cashier's paid bill.
                Ui.Set(screen, "cmbFrmCashier", "SLRCASHB");
                Ui.Set(screen, "cmbToCashier", "SLRCASHB");
                report = Sales.Show<CASHIERCOLLECTIONFORM>(screen);
                Assert.Equal(new[] { "SLR602" }, Sales.Column(report, "Bill_No"));
            }
            finally
            {
                Start.Stop(login);
                Sales.Clean();
            }
        }

        [Fact]
        public void CashCreditSaleDailyListsTheBillsOfTheDayButTheCancelled()
        {
            // The Paid and Pending bills stay, and the Cancelled one goes.
            DateTime day = Jun01.AddDays(9);
            Sales.Bill("SLR701", day, "SLRC07", "Paid", "admin", "SLRI10", "1", "99");
            Sales.Bill("SLR702", day, "SLRC07", "Pending", "admin", "SLRI10", "2", "99");
            Sales.Bill("SLR703", day, "SLRC07", "Cancelled", "admin", "SLRI10", "3", "99");
            Login login = null;
            try
            {
                CashCreditSaleReport screen = Open<CashCreditSaleReport>(out login, "cashCreditSaleReportToolStripMenuItem");
                // Only the from date is set, and the daily report reads that day.
                Sales.Date(screen, "dtpFrom", day);
                ReportDocument report = Sales.Show<CashCreditSaleForm>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\CashCreditSaleReport.rpt", report.FileName);
                Assert.Equal(new[] { "SLR701", "SLR702" }, Sales.Column(report, "Bill_No"));
                // Cash holds the bill totals: 1 × 99 = 99 for SLR701 and 2 × 99 = 198 for SLR702.
                Assert.Equal(new[] { "198", "99" }, Sales.Column(report, "Cash"));
                Assert.Equal("CASH/CREDIT SALE ON 10/06/2026", Sales.Parameter(report, "Header"));
            }
            finally
            {
                Start.Stop(login);
                Sales.Clean();
            }
        }

        [Fact]
        public void CashCreditSalePeriodicallyListsTheBillsOfTheDateRange()
        {
            // SLR803 falls the day after the range and stays out.
            DateTime day1 = Jun01.AddDays(10), day2 = Jun01.AddDays(11);
            Sales.Bill("SLR801", day1, "SLRC08", "Paid", "admin", "SLRI11", "1", "15");
            Sales.Bill("SLR802", day2, "SLRC08", "Paid", "admin", "SLRI11", "2", "15");
            Sales.Bill("SLR803", day2.AddDays(1), "SLRC08", "Paid", "admin", "SLRI11", "3", "15");
            Login login = null;
            try
            {
                CashCreditSaleReport screen = Open<CashCreditSaleReport>(out login, "cashCreditSaleReportToolStripMenuItem");
                Sales.Date(screen, "dtpFrom", day1);
                Sales.Date(screen, "dtpTo", day2);
                // Periodically makes Show open the PD viewer, which loads its own report file.
                Ui.Set(screen, "cmbType", "Periodically");
                ReportDocument report = Sales.Show<CashCreditSaleFormPD>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\CashCreditSaleReportPD.rpt", report.FileName);
                Assert.Equal(new[] { "SLR801", "SLR802" }, Sales.Column(report, "Bill_No"));
                Assert.Equal("CASH/CREDIT SALE FROM 11/06/2026 TO 12/06/2026", Sales.Parameter(report, "Header"));
            }
            finally
            {
                Start.Stop(login);
                Sales.Clean();
            }
        }

        [Fact]
        public void CashSaleListsThePaidBillsOfTheDayInTheBillOrTheDateLayout()
        {
            // The Pending bill SLR902 stays out.
            DateTime day = Jun01.AddDays(13);
            Sales.Bill("SLR901", day, "SLRC09", "Paid", "admin", "SLRI12", "1", "80");
            Sales.Bill("SLR902", day, "SLRC09", "Pending", "admin", "SLRI12", "1", "80");
            Login login = null;
            try
            {
                CashCreditSaleReport screen = Open<CashCreditSaleReport>(out login, "cashCreditSaleReportToolStripMenuItem");
                Sales.Date(screen, "dtpFrom", day);
                // Cash Sale uses its own viewer type, and the layout box only picks the report
                // file.
                Ui.Set(screen, "cmbType", "Cash Sale");
                // Each pair is a layout choice and the report file it must load. Both layouts show
                // the same bill and header.
                foreach (string[] layout in new[] { new[] { "Bill", "CashSaleReport.rpt" }, new[] { "Date", "CASHSALEDATEREPORT.rpt" } })
                {
                    Ui.Set(screen, "cmbLayout", layout[0]);
                    ReportDocument report = Sales.Show<CashSaleForm>(screen);
                    Assert.Equal(@"C:\GMTSREPORTS\" + layout[1], report.FileName);
                    Assert.Equal(new[] { "SLR901" }, Sales.Column(report, "Bill_No"));
                    Assert.Equal("CASH SALE ON 14/06/2026", Sales.Parameter(report, "Header"));
                }
            }
            finally
            {
                Start.Stop(login);
                Sales.Clean();
            }
        }

        [Fact]
        public void CustomerWiseSaleListsTheLinesOfAllCustomersOrOfACustomerRange()
        {
            // The second customer's Refund bill stays out.
            DateTime day = Jun01.AddDays(14);
            Sales.Customer("SLRC10", "FIRST BUYER", "");
            Sales.Customer("SLRC11", "SECOND BUYER", "");
            Sales.Bill("SLR1001", day, "SLRC10", "Paid", "admin", "SLRI13", "1", "10");
            Sales.Bill("SLR1002", day, "SLRC11", "Paid", "admin", "SLRI13", "2", "10");
            Sales.Bill("SLR1003", day, "SLRC11", "Refund", "admin", "SLRI13", "3", "10");
            Login login = null;
            try
            {
                CustomerWiseSale screen = Open<CustomerWiseSale>(out login, "customerWiseSaleReportToolStripMenuItem1");
                Sales.Date(screen, "dtpFrom", day);
                Sales.Date(screen, "dtpTo", day);
                ReportDocument report = Sales.Show<CustomerWiseSaleForm>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\CustomerWiseSaleReport.rpt", report.FileName);
                // Names come from APOS_Customer, not from the NAME text of the customer-bill rows.
                Assert.Equal(new[] { "FIRST BUYER", "SECOND BUYER" }, Sales.Column(report, "Cust_Name"));
                Assert.Equal("Customer Wise Sale Report from 15/06/2026 to 15/06/2026", Sales.Parameter(report, "Header"));

                // A customer range of SLRC11 alone keeps only that customer's paid bill, SLR1002.
                Ui.Set(screen, "txtFCust", "SLRC11");
                Ui.Set(screen, "txtTCust", "SLRC11");
                report = Sales.Show<CustomerWiseSaleForm>(screen);
                Assert.Equal(new[] { "SLR1002" }, Sales.Column(report, "Bill_No"));
            }
            finally
            {
                Start.Stop(login);
                Sales.Clean();
            }
        }

        [Fact]
        public void CustomerGroupCategoryReportListsTheBillLinesOfAGroupOrCategoryAllOrInACustomerRange()
        {
            // Offset 25 keeps this test clear of the other dates of the class.
            DateTime day = Jun01.AddDays(25);
            Sales.Customer("SLRC40", "GC FIRST", "");
            Sales.Customer("SLRC41", "GC SECOND", "");
            Sales.Customer("SLRC42", "GC THIRD", "");
            // Items are written straight into the master with a group and a category, and without
            // stock rows. SLRI40 is shirts and men, SLRI41 is trousers and men, and SLRI42 is
            // shirts and women.
            string item = "insert into APOS_Item_Master(Item_Code,Description,POS_Code,Item_Group,Item_Category,Firm) values(@Code,@Desc,'POS1',@Group,@Category,@Firm)";
            Db.Exec(item, "@Code", "SLRI40", "@Desc", "ITEM SLRI40", "@Group", "SLR SHIRTS", "@Category", "SLR MEN", "@Firm", Sales.Firm);
            Db.Exec(item, "@Code", "SLRI41", "@Desc", "ITEM SLRI41", "@Group", "SLR TROUSERS", "@Category", "SLR MEN", "@Firm", Sales.Firm);
            Db.Exec(item, "@Code", "SLRI42", "@Desc", "ITEM SLRI42", "@Group", "SLR SHIRTS", "@Category", "SLR WOMEN", "@Firm", Sales.Firm);
            // SLR2701 totals 1 × 10 + 2 × 20 + 1 × 30 = 80, and SLR2702 is 3 × 10 = 30.
            Sales.Bill("SLR2701", day, "SLRC40", "Paid", "admin", "SLRI40", "1", "10", "SLRI41", "2", "20", "SLRI42", "1", "30");
            Sales.Bill("SLR2702", day, "SLRC41", "Paid", "admin", "SLRI40", "3", "10");
            Sales.Bill("SLR2703", day, "SLRC42", "Paid", "admin", "SLRI40", "1", "10");
            // The cancelled SLR2704 and the next-day SLR2705 stay out of every result below.
            Sales.Bill("SLR2704", day, "SLRC41", "Cancelled", "admin", "SLRI40", "2", "10");
            Sales.Bill("SLR2705", day.AddDays(1), "SLRC40", "Paid", "admin", "SLRI40", "4", "10");
            Login login = null;
            try
            {
                CustomerGC screen = Open<CustomerGC>(out login, "customerGroupCategoryReportToolStripMenuItem1");
                Sales.Date(screen, "dtpFrom", day);
                Sales.Date(screen, "dtpTo", day);
                ReportDocument report = Sales.Show<CustomerSummaryForm>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\CustomerGroupSummary.rpt", report.FileName);
                // With no group chosen, every line of the day's paid bills appears: three of
                // SLR2701 and one each of SLR2702 and SLR2703.
                Assert.Equal(new[] { "SLR2701", "SLR2701", "SLR2701", "SLR2702", "SLR2703" }, Sales.Column(report, "Bill_No"));
                Assert.Equal("Customer Group Wise Sale from 26/06/2026 to 26/06/2026", Sales.Parameter(report, "Header"));
                // GC stays empty while no group or category is picked.
                Assert.Equal("", Sales.Parameter(report, "GC"));
                Assert.Equal(Sales.Firm, Sales.Parameter(report, "FIRM"));
                Assert.Equal("", Sales.Parameter(report, "RPHEAD"));
                ReportRun.AssertSno(Sales.Parameter(report, "SNO"));

                // One group of the customers picked in the look-ups.
                Ui.Set(screen, "cmbGC", "SLR SHIRTS");
                // ReportRun.Lookup picks the customer in each look-up box, and the next assert
                // checks that the boxes took the codes.
                ReportRun.Lookup(Ui.Find<ComboBox>(screen, "cmbCustomer"), "SLRC40");
                ReportRun.Lookup(Ui.Find<ComboBox>(screen, "cmbToCust"), "SLRC41");
                Assert.Equal("SLRC40|SLRC41", Ui.Find<ComboBox>(screen, "cmbCustomer").Text + "|" + Ui.Find<ComboBox>(screen, "cmbToCust").Text);
                report = Sales.Show<CustomerSummaryForm>(screen);
                // Rows are ordered by bill and then by category, so the joined rows compare in a
                // fixed order.
                DataRow[] rows = report.DataSource.Rows.Cast<DataRow>().OrderBy(r => (string)r["Bill_No"]).ThenBy(r => (string)r["Item_Category"]).ToArray();
                // SLRI41 is trousers, so SLR2701 keeps only its two shirt lines, and SLR2703's
                // customer SLRC42 is outside the range. The fourth field is the bill total, 80 on
                // both SLR2701 rows, not the line amount.
                Assert.Equal(new[]
                {
                    "SLR SHIRTS|SLR2701|SLRC40|80|GC FIRST|Mr.|SLRC40||SLR MEN",
                    "SLR SHIRTS|SLR2701|SLRC40|80|GC FIRST|Mr.|SLRC40||SLR WOMEN",
                    "SLR SHIRTS|SLR2702|SLRC41|30|GC SECOND|Mr.|SLRC41||SLR MEN",
                }, rows.Select(r => string.Join("|", r.ItemArray)));
                Assert.Equal("SLR SHIRTS", Sales.Parameter(report, "GC"));

                // One category: the same rows filtered on the item's category, in the category layout.
                Ui.Find<ComboBox>(screen, "cmbType").SelectedItem = "Category";
                // The type box was set through SelectedItem just above, and the customer range
                // picked earlier still holds. SLR MEN covers SLRI40 and SLRI41, so SLR2701 keeps
                // its shirt and trouser lines and SLR2702 its shirt line.
                Ui.Set(screen, "cmbGC", "SLR MEN");
                report = Sales.Show<CustomerSummaryForm>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\CustomerCategorySummary.rpt", report.FileName);
                Assert.Equal(new[] { "SLR2701", "SLR2701", "SLR2702" }, Sales.Column(report, "Bill_No"));
                Assert.Equal(new[] { "SLR SHIRTS", "SLR SHIRTS", "SLR TROUSERS" }, Sales.Column(report, "Item_Group"));
                Assert.Equal("Customer Category Wise Sale from 26/06/2026 to 26/06/2026", Sales.Parameter(report, "Header"));
                Assert.Equal("SLR MEN", Sales.Parameter(report, "GC"));
            }
            finally
            {
                Start.Stop(login);
                Sales.Clean();
            }
        }

        [Fact]
        public void CancelledBillReportListsTheCancelledBillsOfTheDayWithTheirComment()
        {
            // The paid SLR1102 stays out of this report.
            DateTime day = Jun01.AddDays(15);
            Sales.Bill("SLR1101", day, "SLRC12", "Cancelled", "admin", "SLRI14", "2", "35");
            Sales.Bill("SLR1102", day, "SLRC12", "Paid", "admin", "SLRI14", "1", "35");
            Login login = null;
            try
            {
                DailyCancelledBillReport screen = Open<DailyCancelledBillReport>(out login, "cancelledBillReportToolStripMenuItem");
                Sales.Date(screen, "dtpFrom", day);
                Sales.Date(screen, "dtpTo", day);
                ReportDocument report = Sales.Show<DCancelledBillForm>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\DCancelledBillReport.rpt", report.FileName);
                Assert.Equal(new[] { "SLR1101" }, Sales.Column(report, "Bill_No"));
                // Amount is the bill total, 2 × 35 = 70. The comment comes from the customer-bill
                // row that Sales.Bill writes for cancelled bills.
                Assert.Equal(new object[] { "70", "WRONG ITEM", "2" }, new[] { report.DataSource.Rows[0]["Amount"], report.DataSource.Rows[0]["Comments"], report.DataSource.Rows[0]["Quantity"] });
                Assert.Equal("Bill Cancelled Report on 16/06/2026", Sales.Parameter(report, "Header"));
            }
            finally
            {
                Start.Stop(login);
                Sales.Clean();
            }
        }

        [Fact]
        public void ItemSaleDailyListsTheItemLinesOfTheDayAllOrInAnItemCodeRange()
        {
            DateTime day = Jun01.AddDays(16);
            // The code range compares the codes as numbers, so these items are numbered.
            Sales.Bill("SLR1201", day, "SLRC13", "Paid", "admin", "960101", "1", "5", "960102", "2", "5");
            Sales.Bill("SLR1202", day, "SLRC13", "Cancelled", "admin", "960103", "3", "5");
            Login login = null;
            try
            {
                ItemSale screen = Open<ItemSale>(out login, "itemSalesReportToolStripMenuItem");
                Sales.Date(screen, "dtpFrom", day);
                Sales.Date(screen, "dtpTo", day);
                ReportDocument report = Sales.Show<ItemSummaryForm>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\ItemSummaryReport.rpt", report.FileName);
                Assert.Equal(new[] { "960101", "960102" }, Sales.Column(report, "Item_Code"));
                Assert.Equal("Item Sale From 17/06/2026 To 17/06/2026", Sales.Parameter(report, "Header"));

                // A range of 960102 to 960103 keeps only 960102, since 960103's bill is cancelled.
                Ui.Set(screen, "cmbFICode", "960102");
                Ui.Set(screen, "cmbTICode", "960103");
                report = Sales.Show<ItemSummaryForm>(screen);
                Assert.Equal(new[] { "960102" }, Sales.Column(report, "Item_Code"));
            }
            finally
            {
                Start.Stop(login);
                Sales.Clean();
            }
        }

        [Fact]
        public void ItemSalePeriodicallyListsTheItemLinesOfTheDateRange()
        {
            // Uses three consecutive days with one item each; SLRI17 falls after the range.
            DateTime day1 = Jun01.AddDays(17), day2 = Jun01.AddDays(18);
            Sales.Bill("SLR1301", day1, "SLRC14", "Paid", "admin", "SLRI15", "1", "6");
            Sales.Bill("SLR1302", day2, "SLRC14", "Paid", "admin", "SLRI16", "2", "6");
            Sales.Bill("SLR1303", day2.AddDays(1), "SLRC14", "Paid", "admin", "SLRI17", "3", "6");
            Login login = null;
            try
            {
                ItemSale screen = Open<ItemSale>(out login, "itemSalesReportToolStripMenuItem");
                Sales.Date(screen, "dtpFrom", day1);
                Sales.Date(screen, "dtpTo", day2);
                Ui.Set(screen, "cmbType", "Periodically");
                ReportDocument report = Sales.Show<ItemSummaryPDForm>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\ItemSummaryReportPD.rpt", report.FileName);
                Assert.Equal(new[] { "SLRI15", "SLRI16" }, Sales.Column(report, "Item_Code"));
                Assert.Equal("Item Sale From 18/06/2026 To 19/06/2026", Sales.Parameter(report, "Header"));
            }
            finally
            {
                Start.Stop(login);
                Sales.Clean();
            }
        }

        [Fact]
        public void ItemUtilizationListsTheLinesOfABillRangeOnADayOrOverADateRange()
        {
            // Two bills on each of two days.
            DateTime day1 = Jun01.AddDays(20), day2 = Jun01.AddDays(21);
            Sales.Bill("SLR1401", day1, "SLRC15", "Paid", "admin", "SLRI18", "1", "8");
            Sales.Bill("SLR1402", day1, "SLRC15", "Paid", "admin", "SLRI18", "2", "8");
            Sales.Bill("SLR1403", day2, "SLRC15", "Paid", "admin", "SLRI19", "3", "8");
            Sales.Bill("SLR1404", day2, "SLRC15", "Paid", "admin", "SLRI19", "4", "8");
            Login login = null;
            try
            {
                ItemUtilization screen = Open<ItemUtilization>(out login, "billingHistoryReportToolStripMenuItem");
                Sales.Date(screen, "dtpFrom", day1);
                Sales.Date(screen, "dtpTo", day2);
                // The bill range SLR1402 to SLR1403 spans both days.
                Ui.Set(screen, "txtFrmBill", "SLR1402");
                Ui.Set(screen, "txtToBill", "SLR1403");
                ReportDocument report = Sales.Show<ItemUtilizationForm>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\ItemUtilizationReport.rpt", report.FileName);
                // The daily choice reads only the from date, so SLR1403 of the second day stays
                // out. The customer name is the NAME text from the customer-bill row.
                Assert.Equal(new[] { "SLR1402" }, Sales.Column(report, "Bill_No"));
                Assert.Equal(new[] { "NAME SLRC15" }, Sales.Column(report, "Cust_Name"));
                Assert.Equal("Bill History on 21/06/2026", Sales.Parameter(report, "Header"));

                // Periodically takes the whole date range, so both bills of the bill range appear.
                Ui.Set(screen, "cmbType", "Periodically");
                report = Sales.Show<ItemUtilizationForm>(screen);
                Assert.Equal(new[] { "SLR1402", "SLR1403" }, Sales.Column(report, "Bill_No"));
                Assert.Equal("Bill History from 21/06/2026 to 22/06/2026", Sales.Parameter(report, "Header"));
            }
            finally
            {
                Start.Stop(login);
                Sales.Clean();
            }
        }

        [Fact]
        public void ReprintBillShowsTheLinesOfTheChosenBillInEachLayout()
        {
            // Two bills of the same day; only the one chosen in the bill box is shown.
            DateTime day = Jun01.AddDays(22);
            Sales.Item("SLRI20", "50", "75");
            Sales.Customer("SLRC16", "REPRINT BUYER", "");
            Sales.Bill("SLR1501", day, "SLRC16", "Paid", "admin", "SLRI20", "2", "75");
            Sales.Bill("SLR1502", day, "SLRC16", "Paid", "admin", "SLRI20", "1", "75");
            Login login = null;
            try
            {
                RePrintBill screen = Open<RePrintBill>(out login, "reprintBillToolStripMenuItem");
                Sales.Date(screen, "dtpDate", day);
                Ui.Set(screen, "cmbBillNo", "SLR1501");
                ReportDocument report = Sales.Show<ReprintBillReport>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\BillReprint.rpt", report.FileName);
                Assert.Equal(new[] { "SLR1501" }, Sales.Column(report, "Bill_No"));
                Assert.Equal(new[] { "REPRINT BUYER" }, Sales.Column(report, "Cust_Name"));
                // Amount is 2 × 75 = 150.
                Assert.Equal(new[] { "150" }, Sales.Column(report, "Amount"));
                Assert.Equal("DEMO STORE", Sales.Parameter(report, "CMPNAME"));

                // The viewer's Print button prints the reprinted bill.
                string[] before = Directory.CreateDirectory(Outside.Printer.Folder).GetFiles("*-BillReprint.rpt.txt").Select(f => f.FullName).ToArray();
                // The files listed just before the print let the new printed bill be told apart
                // from older ones.
                Ui.Click(Ui.Open<ReprintBillReport>(), "btnPrint");
                // Except(before).Single() requires exactly one new printed file, which is read and
                // then deleted.
                string bill = Directory.GetFiles(Outside.Printer.Folder, "*-BillReprint.rpt.txt").Except(before).Single();
                string text = File.ReadAllText(bill);
                File.Delete(bill);
                Assert.Contains("SLR1501", text);
                Assert.Contains("REPRINT BUYER", text);

                // GA1 reads the item's stock details too; GA2 also hands the lines to its subreport
                // and takes the firm's name as its header.
                Ui.Set(screen, "cmbType", "GA1");
                // GA1's Short_Code is the item code from the stock row that Sales.Item writes.
                report = Sales.Show<ReprintBillReport>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\GA1.rpt", report.FileName);
                Assert.Equal(new[] { "SLRI20" }, Sales.Column(report, "Short_Code"));
                Ui.Set(screen, "cmbType", "GA2");
                report = Sales.Show<ReprintBillReport>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\GA2.rpt", report.FileName);
                Assert.Equal(new[] { "SLR1501" }, Sales.Column(report, "Bill_No"));
                // The subreport gets one row, the bill's single line.
                Assert.Equal(1, report.Subreports[0].DataSource.Rows.Count);
                Assert.Equal("DEMO STORE", Sales.Parameter(report, "Header"));
            }
            finally
            {
                Start.Stop(login);
                Sales.Clean();
            }
        }

        [Fact]
        public void GiftMasterShowsTheListOfGifts()
        {
            // The gift rows carry SLR names, so Clean removes them.
            Db.Exec("insert into APOS_GiftMaster(Gift_Name,Gift_Point,Gift_Price,Gift_Description) values('SLR MUG','100','250','COFFEE MUG')");
            Db.Exec("insert into APOS_GiftMaster(Gift_Name,Gift_Point,Gift_Price,Gift_Description) values('SLR PEN','40','90','BALL PEN')");
            Login login = null;
            try
            {
                // No POS is chosen here; this screen is opened straight from the menu.
                login = Start.LogIn();
                GIFTMASTER screen = Start.Menu<GIFTMASTER>(login, "giftMasterToolStripMenuItem");
                ReportDocument report = Sales.Show<GIFTMASTERREPORT>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\GMREPORT.rpt", report.FileName);
                // Other gifts may be present, so only the SLR names are compared.
                Assert.Equal(new[] { "SLR MUG", "SLR PEN" }, Sales.Column(report, "Gift_Name").Where(g => g.StartsWith("SLR")).ToArray());
                // DataTable.Select takes a filter expression, and the first matching row gives the
                // description.
                Assert.Equal("COFFEE MUG", report.DataSource.Select("Gift_Name='SLR MUG'")[0]["Gift_Description"]);
            }
            finally
            {
                Start.Stop(login);
                Sales.Clean();
            }
        }
    }

    /// <summary>
    /// The sale register (Daily and Periodically, without or with customers, all, GST or non-GST
    /// bills), the tax collection and the GST summaries, reached through their screens.
    /// </summary>
    public class SaleRegisterTests
    {
        /// <summary>
        /// Base day of this class. Tests add offsets of up to 16 days.
        /// </summary>
        static readonly DateTime Jul01 = new DateTime(2026, 7, 1);

        /// <summary>
        /// Works as the Open of SaleReportTests: the login reaches the caller before the screen
        /// opens, and POS1 is chosen.
        /// </summary>
        static T Open<T>(out Login login, string item) where T : Form
        {
            login = Start.LogIn();
            T screen = Start.Menu<T>(login, item);
            Ui.Set(screen, "cmbPOS", "POS1");
            return screen;
        }

        /// <summary>Two paid bills, of a registered (GSTIN) and an unregistered customer.</summary>
        static void TwoBills(string first, string second, DateTime day1, DateTime day2)
        {
            // The item costs 40 and sells at 60. The first customer has a tax number and the
            // second has none, and that difference splits GST from non-GST below.
            Sales.Item("SLRI30", "40", "60");
            Sales.Customer("SLRC30", "GST BUYER", "09ABCDE1234F1Z5");
            Sales.Customer("SLRC31", "PLAIN BUYER", "");
            // The first bill is 2 × 60 = 120 to the registered customer, and the second is 1 × 60
            // = 60 to the unregistered one.
            Sales.Bill(first, day1, "SLRC30", "Paid", "admin", "SLRI30", "2", "60");
            Sales.Bill(second, day2, "SLRC31", "Paid", "admin", "SLRI30", "1", "60");
        }

        [Fact]
        public void SaleReportDailyWithoutCustomersListsTheBilledLinesOfTheDay()
        {
            DateTime day = Jul01;
            TwoBills("SLR2001", "SLR2002", day, day);
            // SLR2003 of the next day stays out even though the to date covers it, because the
            // daily report reads the from date.
            Sales.Bill("SLR2003", day.AddDays(1), "SLRC31", "Paid", "admin", "SLRI30", "5", "60");
            Login login = null;
            try
            {
                DailySaleReport screen = Open<DailySaleReport>(out login, "salesReportToolStripMenuItem1");
                Sales.Date(screen, "dtpFrom", day);
                Sales.Date(screen, "dtpTo", day.AddDays(1));
                ReportDocument report = Sales.Show<SaleReportForm>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\SaleReport.rpt", report.FileName);
                Assert.Equal(new[] { "SLR2001", "SLR2002" }, Sales.Column(report, "Bill_No"));
                // "120" sorts before "60".
                Assert.Equal(new[] { "120", "60" }, Sales.Column(report, "NetAmount"));
                Assert.Equal("SALE ON 01/07/2026", Sales.Parameter(report, "Header"));
                Assert.Equal("DEMO STORE", Sales.Parameter(report, "FIRM"));
            }
            finally
            {
                Start.Stop(login);
                Sales.Clean();
            }
        }

        [Fact]
        public void SaleReportDailyWithCustomersListsAllGstOrNonGstBillsAndBlankPosTakesEveryPos()
        {
            DateTime day = Jul01.AddDays(2);
            TwoBills("SLR2101", "SLR2102", day, day);
            // A bill of another POS, which only the blank POS choice takes in.
            Db.Exec("insert into APOS_Billing(Bill_No,Item_Code,NetAmount,POS_Code,Date,Bill_Status,ITYPE,Session,Firm) values('SLR2199','SLRI30','9','SLRP2',@Date,'Paid','I',@Session,@Firm)",
                "@Date", day, "@Session", Sales.Session, "@Firm", Sales.Firm);
            Login login = null;
            try
            {
                DailySaleReport screen = Open<DailySaleReport>(out login, "salesReportToolStripMenuItem1");
                Sales.Date(screen, "dtpFrom", day);
                // WC selects the with-customers report. Each GST choice then changes both the
                // header and the bills.
                Ui.Set(screen, "cmbCust", "WC");
                // Each triple is the GST choice, the expected header and the expected bills. ALL
                // gives both bills, GST gives the registered customer's SLR2101, and NON GST gives
                // SLR2102.
                foreach (string[] c in new[] { new[] { "ALL", "SALE(ALL) ON 03/07/2026", "SLR2101 SLR2102" },
                    new[] { "GST", "SALE(GSTIN) ON 03/07/2026", "SLR2101" }, new[] { "NON GST", "SALE(NON GSTIN) ON 03/07/2026", "SLR2102" } })
                {
                    Ui.Set(screen, "cmbGST", c[0]);
                    ReportDocument report = Sales.Show<SaleReportForm>(screen);
                    Assert.Equal(@"C:\GMTSREPORTS\SaleReportWC.rpt", report.FileName);
                    Assert.Equal(c[1], Sales.Parameter(report, "Header"));
                    Assert.Equal(c[2], string.Join(" ", Sales.Column(report, "Bill_No")));
                }

                // Switches back to without customers with a blank POS. SLR2199 has only a line
                // row, under another POS, and still appears, so this report reads the lines.
                Ui.Set(screen, "cmbCust", "WOC");
                Ui.Set(screen, "cmbPOS", "");
                ReportDocument all = Sales.Show<SaleReportForm>(screen);
                Assert.Equal(new[] { "SLR2101", "SLR2102", "SLR2199" }, Sales.Column(all, "Bill_No"));
            }
            finally
            {
                Start.Stop(login);
                Sales.Clean();
            }
        }

        [Fact]
        public void SaleReportPeriodicallyWithoutCustomersListsTheBilledLinesOfTheDateRange()
        {
            // Uses offsets 4 and 5. SLR2203 falls after the range.
            DateTime day1 = Jul01.AddDays(4), day2 = Jul01.AddDays(5);
            TwoBills("SLR2201", "SLR2202", day1, day2);
            Sales.Bill("SLR2203", day2.AddDays(1), "SLRC31", "Paid", "admin", "SLRI30", "5", "60");
            Login login = null;
            try
            {
                DailySaleReport screen = Open<DailySaleReport>(out login, "salesReportToolStripMenuItem1");
                Sales.Date(screen, "dtpFrom", day1);
                Sales.Date(screen, "dtpTo", day2);
                Ui.Set(screen, "cmbType", "Periodically");
                ReportDocument report = Sales.Show<SaleReportFormPD>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\SaleReportPd.rpt", report.FileName);
                Assert.Equal(new[] { "SLR2201", "SLR2202" }, Sales.Column(report, "Bill_No"));
                Assert.Equal("SALE FROM 05/07/2026 TO 06/07/2026", Sales.Parameter(report, "Header"));
            }
            finally
            {
                Start.Stop(login);
                Sales.Clean();
            }
        }

        [Fact]
        public void SaleReportPeriodicallyWithCustomersListsAllGstOrNonGstBills()
        {
            // Uses offsets 7 and 8, one bill on each day.
            DateTime day1 = Jul01.AddDays(7), day2 = Jul01.AddDays(8);
            TwoBills("SLR2301", "SLR2302", day1, day2);
            Login login = null;
            try
            {
                DailySaleReport screen = Open<DailySaleReport>(out login, "salesReportToolStripMenuItem1");
                Sales.Date(screen, "dtpFrom", day1);
                Sales.Date(screen, "dtpTo", day2);
                Ui.Set(screen, "cmbType", "Periodically");
                Ui.Set(screen, "cmbCust", "WC");
                foreach (string[] c in new[] { new[] { "ALL", "SALE(ALL) FROM 08/07/2026 TO 09/07/2026", "SLR2301 SLR2302" },
                    new[] { "GST", "SALE(GSTIN) FROM 08/07/2026 TO 09/07/2026", "SLR2301" }, new[] { "NON GST", "SALE(NON GSTIN) FROM 08/07/2026 TO 09/07/2026", "SLR2302" } })
                {
                    Ui.Set(screen, "cmbGST", c[0]);
                    ReportDocument report = Sales.Show<SaleReportFormPD>(screen);
                    Assert.Equal(@"C:\GMTSREPORTS\SaleReportPdWC.rpt", report.FileName);
                    Assert.Equal(c[1], Sales.Parameter(report, "Header"));
                    Assert.Equal(c[2], string.Join(" ", Sales.Column(report, "Bill_No")));
                }
            }
            finally
            {
                Start.Stop(login);
                Sales.Clean();
            }
        }

        [Fact]
        public void GstReportSummarisesRegisteredCustomersAsB2BAndTheOthersAsB2CLOrB2CSByAmount()
        {
            DateTime day = Jul01.AddDays(10);
            TwoBills("SLR2401", "SLR2402", day, day);
            // 5000 × 60 = 300000 billed to an unregistered customer puts SLR2403 above the B2CL
            // limit, while SLR2402's 60 stays in B2CS.
            Sales.Bill("SLR2403", day, "SLRC31", "Paid", "admin", "SLRI30", "5000", "60");
            Login login = null;
            try
            {
                GSTREPORT screen = Open<GSTREPORT>(out login, "gSTReportToolStripMenuItem");
                Sales.Date(screen, "dtpFrom", day);
                Sales.Date(screen, "dtpTo", day);
                // B2B lists only the registered customer's bill, with HSN 6109 from the stock row
                // and the customer's tax number.
                ReportDocument report = Sales.Show<GSTB2B>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\GSTB2BREPORT.rpt", report.FileName);
                Assert.Equal(new[] { "SLR2401" }, Sales.Column(report, "Bill_No"));
                Assert.Equal(new[] { "6109" }, Sales.Column(report, "HSN"));
                Assert.Equal(new[] { "09ABCDE1234F1Z5" }, Sales.Column(report, "Cust_TINNO"));
                Assert.Equal("SUMMARY FOR B2B FROM 11/07/2026 TO 11/07/2026", Sales.Parameter(report, "HEADER"));

                // Unregistered customers' bills go to B2CL above 250000 and to B2CS below it; HSN
                // takes every bill.
                foreach (string[] c in new[] { new[] { "B2CL", "GSTB2CLREPORT.rpt", "SLR2403" }, new[] { "B2CS", "GSTB2CSREPORT.rpt", "SLR2402" }, new[] { "HSN", "GSTHSNREPORT.rpt", "SLR2401 SLR2402 SLR2403" } })
                {
                    Ui.Set(screen, "cmbType", c[0]);
                    report = Sales.Show<GSTB2B>(screen);
                    Assert.Equal(@"C:\GMTSREPORTS\" + c[1], report.FileName);
                    Assert.Equal(c[2], string.Join(" ", Sales.Column(report, "Bill_No")));
                    // Every report but B2CL carries a GSTIN parameter.
                    Assert.Equal(c[0] != "B2CL", report.ParameterValues.ContainsKey("GSTIN"));
                }
            }
            finally
            {
                Start.Stop(login);
                Sales.Clean();
            }
        }

        /// <summary>Runs body, which may change APOS_ChooseState and AUTO_Tax, then restores them.</summary>
        static void WithState(Action body)
        {
            // Only the State and Tax columns are read, so only those are written back.
            DataTable states = Db.Table("select State from APOS_ChooseState");
            DataTable taxes = Db.Table("select Tax from AUTO_Tax");
            try
            {
                body();
            }
            finally
            {
                // Runs whether body passed or failed: it empties both tables and then reinserts
                // the saved values.
                Db.Exec("delete from APOS_ChooseState");
                Db.Exec("delete from AUTO_Tax");
                foreach (DataRow r in states.Rows)
                {
                    Db.Exec("insert into APOS_ChooseState(State) values(@State)", "@State", r[0]);
                }
                foreach (DataRow r in taxes.Rows)
                {
                    Db.Exec("insert into AUTO_Tax(Tax) values(@Tax)", "@Tax", r[0]);
                }
            }
        }

        /// <summary>A bill of another POS, which a report of POS1 leaves out.</summary>
        static void OtherPos(string bill, DateTime day)
        {
            // Seeds the bill through Sales.Bill, then moves its print and line rows to POS SLRP2.
            // The customer-bill row stays on POS1.
            Sales.Bill(bill, day, "SLRC31", "Paid", "admin", "SLRI30", "1", "60");
            Db.Exec("update APOS_BillPrint set POS_Code='SLRP2' where Bill_No=@Bill", "@Bill", bill);
            Db.Exec("update APOS_Billing set POS_Code='SLRP2' where Bill_No=@Bill", "@Bill", bill);
        }

        static void SetState(string state, string tax)
        {
            // Leaves exactly one state and one tax kind, and the report picks its file from these
            // two values.
            Db.Exec("delete from APOS_ChooseState");
            Db.Exec("delete from AUTO_Tax");
            Db.Exec("insert into APOS_ChooseState(State) values(@State)", "@State", state);
            Db.Exec("insert into AUTO_Tax(Tax) values(@Tax)", "@Tax", tax);
        }

        [Fact]
        public void TaxCollectionDailyListsTheTaxOfTheBillLinesInTheReportOfTheStateAndTaxKind()
        {
            DateTime day = Jul01.AddDays(12);
            TwoBills("SLR2501", "SLR2502", day, day);
            // The cancelled SLR2503 and the other-POS SLR2504 stay out of every report below.
            Sales.Bill("SLR2503", day, "SLRC31", "Cancelled", "admin", "SLRI30", "1", "60");
            OtherPos("SLR2504", day);
            Login login = null;
            // The lambda captures login. Its inner finally stops the session and cleans the bills
            // before WithState restores the tables.
            WithState(() =>
            {
                try
                {
                    // The delivered state and tax kind.
                    DailyTaxCollection screen = Open<DailyTaxCollection>(out login, "taxCollectionReportToolStripMenuItem1");
                    // This first Show runs under whatever state and tax kind the tables already
                    // hold.
                    Sales.Date(screen, "dtpFrom", day);
                    Sales.Date(screen, "dtpTo", day);
                    ReportDocument report = Sales.Show<TaxCollectionDailyForm>(screen);
                    Assert.Equal(@"C:\GMTSREPORTS\CrystalReport2R.rpt", report.FileName);
                    Assert.Equal(new[] { "SLR2501", "SLR2502" }, Sales.Column(report, "Bill_No"));
                    // NetAmount is 120 and 60, the TwoBills line amounts.
                    Assert.Equal(new[] { "120", "60" }, Sales.Column(report, "NetAmount"));
                    Assert.Equal("FROM DATE : 13/07/2026 TO DATE : 13/07/2026", Sales.Parameter(report, "Date"));

                    // The other state and tax kinds take reports (and queries) of their own.
                    foreach (string[] c in new[] { new[] { "UP-UTTAR PRADESH", "VS SUMMARY", "APTAXSINGLER.rpt" },
                        new[] { "UK-UTTARAKHAND", "VS SUMMARY", "APTAXSINGLE.rpt" }, new[] { "UK-UTTARAKHAND", "NVS SUMMARY", "CrystalReport2.rpt" } })
                    {
                        // Each triple sets a state and tax kind and names the report file it must
                        // load. The bills listed stay the same.
                        SetState(c[0], c[1]);
                        report = Sales.Show<TaxCollectionDailyForm>(screen);
                        Assert.Equal(@"C:\GMTSREPORTS\" + c[2], report.FileName);
                        Assert.Equal(new[] { "SLR2501", "SLR2502" }, Sales.Column(report, "Bill_No"));
                    }
                }
                finally
                {
                    Start.Stop(login);
                    Sales.Clean();
                }
            });
        }

        [Fact]
        public void TaxCollectionPeriodicallyListsTheTaxOfTheBillLinesOfTheDateRange()
        {
            DateTime day1 = Jul01.AddDays(14), day2 = Jul01.AddDays(15);
            TwoBills("SLR2601", "SLR2602", day1, day2);
            OtherPos("SLR2604", day2);
            Login login = null;
            WithState(() =>
            {
                try
                {
                    // Set before the screen opens, so the first Show already uses this state and
                    // tax kind.
                    SetState("UP-UTTAR PRADESH", "VS SUMMARY");
                    DailyTaxCollection screen = Open<DailyTaxCollection>(out login, "taxCollectionReportToolStripMenuItem1");
                    Sales.Date(screen, "dtpFrom", day1);
                    Sales.Date(screen, "dtpTo", day2);
                    Ui.Set(screen, "cmbType", "Periodically");
                    ReportDocument report = Sales.Show<TaxCollectionPDForm>(screen);
                    Assert.Equal(@"C:\GMTSREPORTS\APTAXPERIODICR.rpt", report.FileName);
                    Assert.Equal(new[] { "SLR2601", "SLR2602" }, Sales.Column(report, "Bill_No"));
                    // The parameter named FromDate holds both dates of the range.
                    Assert.Equal("FROM DATE : 15/07/2026 To DATE : 16/07/2026", Sales.Parameter(report, "FromDate"));

                    foreach (string[] c in new[] { new[] { "UP-UTTAR PRADESH", "NVS SUMMARY", "TaxCollectionPDRpt.rpt" }, new[] { "UK-UTTARAKHAND", "VS SUMMARY", "APTAXPERIODIC.rpt" } })
                    {
                        SetState(c[0], c[1]);
                        report = Sales.Show<TaxCollectionPDForm>(screen);
                        Assert.Equal(@"C:\GMTSREPORTS\" + c[2], report.FileName);
                        Assert.Equal(new[] { "SLR2601", "SLR2602" }, Sales.Column(report, "Bill_No"));
                    }

                    // A blank POS takes every POS.
                    Ui.Set(screen, "cmbPOS", "");
                    // With the blank POS, the other-POS bill SLR2604 joins the list.
                    report = Sales.Show<TaxCollectionPDForm>(screen);
                    Assert.Equal(new[] { "SLR2601", "SLR2602", "SLR2604" }, Sales.Column(report, "Bill_No"));
                }
                finally
                {
                    Start.Stop(login);
                    Sales.Clean();
                }
            });
        }
    }
}
