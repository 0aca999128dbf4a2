/*
 * Runs the report screens and checks the report each one hands to its viewer. ReportRun holds the
 * shared steps. Show clicks Show, takes the ReportDocument from the viewer and closes the viewer.
 * Mine keeps only the rows of seeded codes. Lookup, Choose and Dates fill the screens the way a
 * user would, and Clean deletes the seeded rows. Every test seeds rows whose keys start with F2,
 * with dates relative to today. It then checks which rows each report lists, the values of key
 * rows, the report file and the parameters, and cleans up in finally.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using POS.Report;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Steps the report tests of this file share: a report screen's Show button opens its viewer,
    /// whose ReportDocument is read and the viewer closed again. The rows the tests seed carry codes
    /// that begin with F2, and are removed again after each test.
    /// </summary>
    internal static class ReportRun
    {
        public const string Firm = "DEMO STORE";
        public const string Session = "2026-2027";
        /// <summary>The SNO parameter: the maker's line with the company's office phone (none seeded).</summary>
        public static void AssertSno(object sno)
        {
            // The pattern needs "Developed by ", then one run of non-space characters, then a
            // trailing hyphen with nothing after it. That is where the office phone would follow,
            // and none is seeded.
            Assert.Matches(@"^Developed by \S+-$", (string)sno);
        }
        // The running date (today) and the period the reports are run for: the two weeks up to it.
        public static readonly DateTime Today = DateTime.Today;
        /// <summary>
        /// The period covers 14 days, both ends included. From is today minus 13 days and To is
        /// today, both written as dd/MM/yyyy.
        /// </summary>
        public static readonly string From = Text(Today.AddDays(-13)), To = Text(Today);

        public static string Text(DateTime date)
        {
            return date.ToString("dd/MM/yyyy");
        }

        public static ReportDocument Show<T>(Form screen) where T : Form
        {
            // Clears earlier dialogs so that a failure message shows only what this Show click
            // raised.
            Dialogs.Seen.Clear();
            Ui.Click(screen, "btnShow");
            T viewer = Ui.Open<T>();
            Assert.True(viewer != null, "Show opened no " + typeof(T).Name + ": " + Dialogs.Text);
            ReportDocument report = Ui.Find<CrystalReportViewer>(viewer, "crystalReportViewer1").ReportSource as ReportDocument;
            // The viewer is closed before the null check, so it does not stay open when the report
            // is missing. DoEvents processes the close.
            viewer.Close();
            Application.DoEvents();
            Assert.True(report != null, typeof(T).Name + " shows no report: " + Dialogs.Text);
            return report;
        }

        /// <summary>The values of a column in the rows of the seeded codes (key column starting with F2), in report order.</summary>
        public static string[] Mine(DataTable table, string key, string column)
        {
            // Keeps rows whose key column starts with F2, so rows already in the database never
            // reach an assertion. The values keep the order of the table.
            return table.Rows.Cast<DataRow>().Where(r => Convert.ToString(r[key]).StartsWith("F2"))
                .Select(r => Convert.ToString(r[column])).ToArray();
        }

        public static string[] Mine(ReportDocument report, string key)
        {
            return Mine(report.DataSource, key, key);
        }

        public static void Choose(Form screen, string name, string item)
        {
            ComboBox cmb = Ui.Find<ComboBox>(screen, name);
            // Setting SelectedItem has no effect for an item the list lacks. The Text check then
            // fails, which catches a misspelled or missing choice.
            cmb.SelectedItem = item;
            Assert.Equal(item, cmb.Text);
        }

        /// <summary>Presses F1 on a control and picks the code in the look-up list it opens, as a user selects its row and presses Select.</summary>
        public static void Lookup(Control control, string code)
        {
            Ui.Key(control, Keys.F1);
            ListofUser list = Ui.Open<ListofUser>();
            Assert.True(list != null, control.Name + " F1 opened no list: " + Dialogs.Text);
            DataGridView grid = Ui.Find<DataGridView>(list, "dgvHELP");
            // First throws if the code is not in the look-up grid. The current cell is set on the
            // Code column before Select is clicked.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["Code"].Value) == code).Cells["Code"];
            Ui.Click(list, "btnSelect");
        }

        public static void Dates(Form screen, string from, string to)
        {
            Ui.Set(screen, "dtpFrom", from);
            Ui.Set(screen, "dtpTo", to);
            Assert.Equal(from, Ui.Find<DateTimePicker>(screen, "dtpFrom").Text);
        }

        /// <summary>Deletes the seeded rows: those whose column (of each table, column pair) begins with F2.</summary>
        public static void Clean(params string[] tableColumns)
        {
            // Reads the arguments in table, column pairs. A trailing argument without a partner is
            // ignored, because the loop needs i + 1 to be inside the array.
            for (int i = 0; i + 1 < tableColumns.Length; i += 2)
            {
                Db.Exec("delete from " + tableColumns[i] + " where " + tableColumns[i + 1] + " like 'F2%'");
            }
        }
    }

    /// <summary>
    /// The stock reports: day's stock, minimum/maximum levels, quantity on hand by code and by
    /// category, and the barcode labels.
    /// </summary>
    public class StockReportTests
    {
        static void Clean()
        {
            // Clears the six tables these stock tests seed, each by the column that carries the F2
            // code.
            ReportRun.Clean("APOS_Item_Master", "Item_Code", "APOS_Transfer_Issue", "Item_Code", "APOS_Transfer_Receipt", "Item_Code",
                "APOS_Wastage", "Item_Code", "APOS_PurchaseMaster", "Item_Code", "AUTO_SUBITEM", "ICODE");
        }

        // Stock levels as the item and purchase screens keep them: two items at MAIN, one elsewhere.
        static void SeedStock()
        {
            // Only the item code, description, category, QOH, levels and location change between
            // rows. Group, unit, free quantity and opening balance are fixed.
            string sql = "insert into APOS_PurchaseMaster(Item_Code,Item_Description,Category,Item_Group,UOM,QOH,FQOH,Free_Qty,Opening_Balance,Minimum_Level,Maximum_Level,Location,Firm)"
                + " values(@Item_Code,@Item_Description,@Category,'GENERAL','PCS',@QOH,'0','0','1',@Min,@Max,@Location,@Firm)";
            Db.Exec(sql, "@Item_Code", "F2Q1", "@Item_Description", "F2 SHIRT", "@Category", "F2CA", "@QOH", "5", "@Min", "2", "@Max", "20", "@Location", "MAIN", "@Firm", ReportRun.Firm);
            Db.Exec(sql, "@Item_Code", "F2Q2", "@Item_Description", "F2 TROUSER", "@Category", "F2CB", "@QOH", "7", "@Min", "3", "@Max", "30", "@Location", "MAIN", "@Firm", ReportRun.Firm);
            // F2Q3 shares its description and category F2CA with F2Q1 but sits at F2LOC. The
            // location filters in the tests depend on that difference.
            Db.Exec(sql, "@Item_Code", "F2Q3", "@Item_Description", "F2 SHIRT", "@Category", "F2CA", "@QOH", "9", "@Min", "4", "@Max", "40", "@Location", "F2LOC", "@Firm", ReportRun.Firm);
        }

        [Fact]
        public void DaysStockListsTheItemsOfTheRangeWithIssueReceiptAndWastageOnTheDay()
        {
            Clean();
            Db.Exec("insert into APOS_Item_Master(Item_Code,Description,UOM,Item_Category,Opening_Balance,POS_Code,Firm) values('F2D1','F2 DAY ONE','PCS','GENERAL','10','POS1',@Firm)", "@Firm", ReportRun.Firm);
            Db.Exec("insert into APOS_Item_Master(Item_Code,Description,UOM,Item_Category,Opening_Balance,POS_Code,Firm) values('F2D2','F2 DAY TWO','PCS','GENERAL','8','POS1',@Firm)", "@Firm", ReportRun.Firm);
            Db.Exec("insert into APOS_Item_Master(Item_Code,Description,UOM,Item_Category,Opening_Balance,POS_Code,Firm) values('F2D3','F2 DAY THREE','PCS','GENERAL','6','POS1',@Firm)", "@Firm", ReportRun.Firm);
            DateTime day = ReportRun.Today;
            foreach (string table in new[] { "APOS_Transfer_Issue", "APOS_Transfer_Receipt", "APOS_Wastage" })
            {
                // Each table gets its own quantity so the report columns can be told apart: issue
                // 3, receipt 5, wastage 1.
                string quantity = table == "APOS_Transfer_Issue" ? "3" : table == "APOS_Transfer_Receipt" ? "5" : "1";
                // The first item moves on the day and the day before; the third, past the range, on the day.
                foreach (object[] move in new[] { new object[] { "F2D1", day }, new object[] { "F2D1", day.AddDays(-1) }, new object[] { "F2D3", day } })
                {
                    // The date is passed as a DateTime value, so each movement lands on that
                    // calendar day, today or yesterday.
                    Db.Exec("insert into " + table + "(Item_Code,Quantity,Date,Reference_No,Session,Firm) values(@Item,@Quantity,@Date,'F2T1',@Session,@Firm)",
                        "@Item", move[0], "@Quantity", quantity, "@Date", move[1], "@Session", ReportRun.Session, "@Firm", ReportRun.Firm);
                }
            }
            // The second item is only issued: the joins leave it out.
            Db.Exec("insert into APOS_Transfer_Issue(Item_Code,Quantity,Date,Reference_No,Session,Firm) values('F2D2','2',@Date,'F2T2',@Session,@Firm)",
                "@Date", day, "@Session", ReportRun.Session, "@Firm", ReportRun.Firm);
            Login login = Start.LogIn();
            try
            {
                DaysStock screen = Start.Menu<DaysStock>(login, "daysStockToolStripMenuItem1");
                Ui.Set(screen, "cmbFrmCode", "F2D1");
                Ui.Set(screen, "cmbToCode", "F2D2");
                Ui.Set(screen, "dtpDate", ReportRun.To);
                ReportDocument report = ReportRun.Show<DayStockForm>(screen);

                Assert.Equal(@"C:\GMTSREPORTS\DayStockReport.rpt", report.FileName);
                Assert.Equal(new[] { "F2D1" }, ReportRun.Mine(report, "Item_Code"));
                DataRow row = report.DataSource.Select("Item_Code='F2D1'")[0];
                // Only the day's movements count. F2D1 shows 3, 5 and 1, not the totals of 6, 10
                // and 2 that would include yesterday. F2D3 also moved today but lies outside the
                // code range F2D1 to F2D2, and F2D2 is left out because it was only issued.
                Assert.Equal("F2 DAY ONE|10|3|5|1", string.Join("|", row["Description"], row["Opening_Balance"], row["Quantity"], row["Expr1"], row["Expr2"]));
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }

        [Fact]
        public void MinMaxStockListsTheLocationsLevelsAllOrInTheItemRange()
        {
            Clean();
            SeedStock();
            Login login = Start.LogIn();
            try
            {
                MINMAXSTOCK screen = Start.Menu<MINMAXSTOCK>(login, "minMaxItemStockToolStripMenuItem");
                Assert.Equal("MAIN", Ui.Find<ComboBox>(screen, "cmbLoc").Text);
                ReportDocument all = ReportRun.Show<MINMAXSTOCKFORM>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\MINMAXSTOCKREPORT.rpt", all.FileName);
                // With no range set, the default location MAIN lists F2Q1 and F2Q2. F2Q3 at F2LOC
                // is not listed.
                Assert.Equal(new[] { "F2Q1", "F2Q2" }, ReportRun.Mine(all, "Item_Code"));
                Assert.Equal(new[] { "2", "3" }, ReportRun.Mine(all.DataSource, "Item_Code", "Minimum_Level"));
                Assert.Equal(new[] { "20", "30" }, ReportRun.Mine(all.DataSource, "Item_Code", "Maximum_Level"));
                Assert.Equal("ITEM WISE MINIMUM AND MAXIMUM STOCK LIST", all.ParameterValues["HEADER"]);
                Assert.Equal("", all.ParameterValues["RPHEAD"]);
                Assert.Equal(ReportRun.Firm, all.ParameterValues["FIRM"]);
                ReportRun.AssertSno(all.ParameterValues["SNO"]);

                Ui.Set(screen, "cmbFrmCode", "F2Q2");
                Ui.Set(screen, "cmbToCode", "F2Q3");
                // The range F2Q2 to F2Q3 at MAIN keeps only F2Q2, because F2Q3 belongs to another
                // location.
                Assert.Equal(new[] { "F2Q2" }, ReportRun.Mine(ReportRun.Show<MINMAXSTOCKFORM>(screen), "Item_Code"));
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }

        [Fact]
        public void QuantityOnHandByCodeAndByCategoryForALocationOrAllAndARangeOrAll()
        {
            Clean();
            SeedStock();
            Login login = Start.LogIn();
            try
            {
                QuantityonHand screen = Start.Menu<QuantityonHand>(login, "quantityOnHandToolStripMenuItem1");
                Ui.Set(screen, "dtpDate", ReportRun.To);
                // location, from, to: the rows of the seeded items
                object[][] codes =
                {
                    new object[] { "MAIN", "F2Q2", "F2Q3", new[] { "F2Q2" } },
                    new object[] { "", "F2Q2", "F2Q3", new[] { "F2Q2", "F2Q3" } },
                    new object[] { "MAIN", "", "", new[] { "F2Q1", "F2Q2" } },
                    new object[] { "", "", "", new[] { "F2Q1", "F2Q2", "F2Q3" } },
                };
                foreach (object[] c in codes)
                {
                    Ui.Set(screen, "cmbLoc", (string)c[0]);
                    Ui.Set(screen, "cmbfrmcode", (string)c[1]);
                    Ui.Set(screen, "cmbtocode", (string)c[2]);
                    ReportDocument report = ReportRun.Show<QOHCodeForm>(screen);
                    Assert.Equal(@"C:\GMTSREPORTS\QOHCodeReport.rpt", report.FileName);
                    // The item codes are sorted before comparing, as the report order is not
                    // relied on. An empty location or range means all.
                    Assert.Equal((string[])c[3], ReportRun.Mine(report, "Item_Code").OrderBy(s => s).ToArray());
                    Assert.Equal("Quantity On Hand As On " + ReportRun.To, report.ParameterValues["Header"]);
                    Assert.Equal(ReportRun.Firm, report.ParameterValues["FIRM"]);
                    Assert.Equal("", report.ParameterValues["RPHEAD"]);
                    ReportRun.AssertSno(report.ParameterValues["SNO"]);
                }
                // This repeats the last case, with all locations and all codes, to read one row's
                // values.
                DataRow q2 = ReportRun.Show<QOHCodeForm>(screen).DataSource.Select("Item_Code='F2Q2'")[0];
                Assert.Equal("7|F2 TROUSER|F2CB|MAIN", string.Join("|", q2["QOH"], q2["Item_Description"], q2["Category"], q2["Location"]));

                ReportRun.Choose(screen, "cmbType", "Category");
                object[][] categories =
                {
                    new object[] { "MAIN", "F2CA", "F2CA", new[] { "F2Q1" } },
                    new object[] { "", "F2CA", "F2CA", new[] { "F2Q1", "F2Q3" } },
                    new object[] { "MAIN", "", "", new[] { "F2Q1", "F2Q2" } },
                    new object[] { "", "", "", new[] { "F2Q1", "F2Q2", "F2Q3" } },
                };
                foreach (object[] c in categories)
                {
                    Ui.Set(screen, "cmbLoc", (string)c[0]);
                    Ui.Set(screen, "cmbfrmcode", (string)c[1]);
                    Ui.Set(screen, "cmbtocode", (string)c[2]);
                    ReportDocument report = ReportRun.Show<QOHCatForm>(screen);
                    Assert.Equal(@"C:\GMTSREPORTS\QOHCatReport.rpt", report.FileName);
                    Assert.Equal((string[])c[3], ReportRun.Mine(report, "Item_Code").OrderBy(s => s).ToArray());
                    ReportRun.AssertSno(report.ParameterValues["SNO"]);
                    // The category report sets SNO and no other parameter.
                    Assert.Single(report.ParameterValues);
                }
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }

        // Two items of an own POS code, with sub-item (variant) labels waiting to be printed.
        static void SeedLabels()
        {
            // Both items carry the POS code F2POS, so only these labels count as pending for that
            // code. BarCode_Print takes the item code.
            string item = "insert into APOS_Item_Master(Item_Code,Description,BarCode,BarCode_Print,Rate,POS_Code,Firm) values(@Item_Code,@Description,@BarCode,@Item_Code,'50','F2POS',@Firm)";
            Db.Exec(item, "@Item_Code", "F2B1", "@Description", "F2 LABEL ONE", "@BarCode", "90001", "@Firm", ReportRun.Firm);
            Db.Exec(item, "@Item_Code", "F2B2", "@Description", "F2 LABEL TWO", "@BarCode", "90002", "@Firm", ReportRun.Firm);
            string sub = "insert into AUTO_SUBITEM(ID,ICODE,IPBARCODE,IBARCODE,IRATE,IMRP,IART,ISIZE,ICOLOR,IPOS,IFIRM,IPRINT) values(@ID,@ICODE,@IPBARCODE,@IBARCODE,'50','60',@IART,@ISIZE,'RED','F2POS',@IFIRM,'1')";
            for (int n = 1; n <= 4; n++)
            {
                // Sub-items 901 to 904 get barcodes 800001 to 800004 and sizes and articles S1 to
                // S4 and A1 to A4. The first three belong to F2B1 and the fourth to F2B2. All
                // start pending with IPRINT 1.
                Db.Exec(sub, "@ID", (900 + n).ToString(), "@ICODE", n < 4 ? "F2B1" : "F2B2", "@IPBARCODE", "F2B-" + n, "@IBARCODE", (800000 + n).ToString(),
                    "@IART", "A" + n, "@ISIZE", "S" + n, "@IFIRM", ReportRun.Firm);
            }
        }

        static string Pending(string code)
        {
            // Returns an item's IPRINT flags in ID order, joined by commas. For example, "1,1,1"
            // means all three of F2B1's labels are still pending.
            return string.Join(",", Db.Table("select IPRINT from AUTO_SUBITEM where ICODE=@ICODE order by ID", "@ICODE", code).Rows.Cast<DataRow>().Select(r => r[0]));
        }

        static BarCodePrinting OpenLabels(Login login)
        {
            BarCodePrinting screen = Start.Menu<BarCodePrinting>(login, "printBarCodeToolStripMenuItem");
            Assert.Equal("POS1", Ui.Find<ComboBox>(screen, "cmbPOS").Text);
            // The POS code is typed in: an own code keeps "all pending labels" to the seeded ones.
            Ui.Set(screen, "cmbPOS", "F2POS");
            Ui.Set(screen, "textBox1", "F2B1");
            // A quantity of 3 repeats the label three times. An MRP of 60 and a rate of 55 feed
            // the MRP and TPPRICE parameters.
            Ui.Find<NumericUpDown>(screen, "nudQty").Value = 3;
            Ui.Set(screen, "txtMRP", "60");
            Ui.Set(screen, "txtRate", "55");
            return screen;
        }

        [Fact]
        public void BarcodeLabelsOfOneItemAreRepeatedQuantityTimesInEachLayout()
        {
            Clean();
            SeedLabels();
            Login login = Start.LogIn();
            try
            {
                BarCodePrinting screen = OpenLabels(login);
                // layout, report file; the item-code barcode of one item
                string[][] layouts =
                {
                    new[] { "L", "BarCodeReport.rpt" },
                    new[] { "L40", "BarCode40.rpt" },
                    new[] { "T40", "THERMALBARCODETCI40.rpt" },
                    new[] { "TM2", "THERMALBARCODETM2.rpt" },
                    new[] { "T", "THERMALBARCODE.rpt" },
                    new[] { "TC", "THERMALBARCODETC.rpt" },
                };
                foreach (string[] layout in layouts)
                {
                    ReportRun.Choose(screen, "cmbType", layout[0]);
                    ReportDocument report = ReportRun.Show<PrintBarcodes>(screen);
                    Assert.Equal(@"C:\GMTSREPORTS\" + layout[1], report.FileName);
                    // Each layout repeats the single item's row as many times as the quantity
                    // says.
                    Assert.Equal(new[] { "F2B1", "F2B1", "F2B1" }, ReportRun.Mine(report, "Item_Code"));
                    Assert.Equal("90001|F2B1|50|F2 LABEL ONE", string.Join("|", report.DataSource.Rows[0]["BarCode"], report.DataSource.Rows[0]["BarCode_Print"],
                        report.DataSource.Rows[0]["Rate"], report.DataSource.Rows[0]["Description"]));
                    Assert.Equal(ReportRun.Firm, report.ParameterValues["CMPNAME"]);
                    Assert.Equal("60", report.ParameterValues["MRP"]);
                    // the thermal roll layouts print no second price
                    if (layout[0] == "T" || layout[0] == "TC")
                    {
                        // For these two layouts the parameter must be missing entirely, not just
                        // empty.
                        Assert.False(report.ParameterValues.ContainsKey("TPPRICE"));
                    }
                    else
                    {
                        Assert.Equal("55", report.ParameterValues["TPPRICE"]);
                    }
                }
                // Item-code labels leave the sub-item flags as they were, still "1,1,1".
                Assert.Equal("1,1,1", Pending("F2B1"));
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }

        [Fact]
        public void PendingSubItemLabelsArePrintedOnceAndMarkedPrinted()
        {
            Clean();
            SeedLabels();
            Login login = Start.LogIn();
            try
            {
                BarCodePrinting screen = OpenLabels(login);
                ReportRun.Choose(screen, "cmbBT", "SI");
                // One item's pending variants: the item's are marked printed, the other item's stay pending.
                foreach (string[] layout in new[] { new[] { "L40", "BarCodeSI40.rpt" }, new[] { "T40", "THERMALBARCODETC40.rpt" }, new[] { "TM2", "THERMALBARCODETM2.rpt" } })
                {
                    // Marks every label pending again before each layout, so each run starts from
                    // the same three pending labels of F2B1.
                    Db.Exec("update AUTO_SUBITEM set IPRINT='1' where IPOS='F2POS'");
                    ReportRun.Choose(screen, "cmbType", layout[0]);
                    ReportDocument report = ReportRun.Show<PrintBarcodes>(screen);
                    Assert.Equal(@"C:\GMTSREPORTS\" + layout[1], report.FileName);
                    // Only F2B1's pending variants are printed, with barcodes 800001 to 800003.
                    // They are sorted because their order is not fixed.
                    Assert.Equal(new[] { "800001", "800002", "800003" }, ReportRun.Mine(report.DataSource, "ICODE", "IBARCODE").OrderBy(s => s).ToArray());
                    Assert.Equal("0,0,0", Pending("F2B1"));
                    // F2B2's label is not part of this print and stays pending.
                    Assert.Equal("1", Pending("F2B2"));
                }

                // All pending labels of the POS, whatever the item.
                Ui.Find<CheckBox>(screen, "chkPending").Checked = true;
                foreach (string[] layout in new[] { new[] { "TB50X25", "THERMALBARCODETC40.rpt" }, new[] { "TM2", "THERMALBARCODETM2.rpt" } })
                {
                    Db.Exec("update AUTO_SUBITEM set IPRINT='1' where IPOS='F2POS'");
                    ReportRun.Choose(screen, "cmbType", layout[0]);
                    ReportDocument single = ReportRun.Show<PrintBarcodes>(screen);
                    Assert.Equal(@"C:\GMTSREPORTS\" + layout[1], single.FileName);
                    // With Pending checked, all four labels of the POS are printed regardless of
                    // the item typed in. Afterwards both items' flags read 0.
                    Assert.Equal(new[] { "800001", "800002", "800003", "800004" }, ReportRun.Mine(single.DataSource, "ICODE", "IBARCODE").OrderBy(b => b).ToArray());
                    Assert.Equal("0,0,0", Pending("F2B1"));
                    Assert.Equal("0", Pending("F2B2"));
                }

                // The two-column sheets pair the labels through APOS_TEMPSI, by even and odd barcode
                // (TM3) or ID (TMS2), and empty it again.
                foreach (string type in new[] { "TM3", "TMS2" })
                {
                    Db.Exec("update AUTO_SUBITEM set IPRINT='1' where IPOS='F2POS'");
                    ReportRun.Choose(screen, "cmbType", type);
                    ReportDocument sheet = ReportRun.Show<PrintBarcodes>(screen);
                    Assert.Equal(@"C:\GMTSREPORTS\THERMALBARCODE" + type + ".rpt", sheet.FileName);
                    string[] pairs = sheet.DataSource.Rows.Cast<DataRow>().Select(r => r["Column2"] + "+" + r["Column6"]).OrderBy(s => s).ToArray();
                    // Each sheet row holds an even label in Column2 and an odd one in Column6.
                    // With barcodes 800001 to 800004, or IDs 901 to 904, the pairs are 800002 with
                    // 800001 and 800004 with 800003.
                    Assert.Equal(new[] { "800002+800001", "800004+800003" }, pairs);
                    Assert.Equal("F2 LABEL TWO", sheet.DataSource.Select("Column2='800004'")[0]["Column3"]);
                    // The price column reads 60. The seeded IMRP and the typed MRP are both 60, so
                    // this case does not show which one the sheet uses.
                    Assert.Equal("60", sheet.DataSource.Rows[0]["Column4"]);
                    if (type == "TMS2")
                    {
                        DataRow row = sheet.DataSource.Select("Column2='800002'")[0];
                        // TMS2 carries article, size and colour for both halves, the even label
                        // first (A2, S2) and then the odd one (A1, S1).
                        Assert.Equal("A2|S2|RED|A1|S1|RED", string.Join("|", row["Column9"], row["Column10"], row["Column11"], row["Column12"], row["Column13"], row["Column14"]));
                    }
                    Assert.Equal("0,0,0", Pending("F2B1"));
                    Assert.Equal("0", Pending("F2B2"));
                    // The pairing table must be empty for the firm again after each sheet.
                    Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from APOS_TEMPSI where IFIRMCOL1=@Firm", "@Firm", ReportRun.Firm)));
                }
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }

        [Fact]
        public void TwoColumnSheetsPrintTheOddLabelsLeftWithoutAnEvenPartner()
        {
            Clean();
            SeedLabels();
            Login login = Start.LogIn();
            try
            {
                BarCodePrinting screen = OpenLabels(login);
                ReportRun.Choose(screen, "cmbBT", "SI");
                Ui.Find<CheckBox>(screen, "chkPending").Checked = true;
                // Three pending labels: one even, two odd (by barcode and by ID).
                foreach (string type in new[] { "TM3", "TMS2" })
                {
                    Db.Exec("update AUTO_SUBITEM set IPRINT='1' where IPOS='F2POS'");
                    // Leaves three pending labels: 800002 is even, while 800001 and 800003 are
                    // odd. The odd one left over has no partner.
                    Db.Exec("update AUTO_SUBITEM set IPRINT='0' where IBARCODE='800004'");
                    ReportRun.Choose(screen, "cmbType", type);
                    ReportDocument sheet = ReportRun.Show<PrintBarcodes>(screen);
                    string[] pairs = sheet.DataSource.Rows.Cast<DataRow>().Select(r => r["Column2"] + "+" + r["Column6"]).OrderBy(s => s, StringComparer.Ordinal).ToArray();
                    // The unpaired 800003 appears with an empty Column2, so its string is
                    // "+800003". The ordinal sort places "+" before the digit 8.
                    Assert.Equal(new[] { "+800003", "800002+800001" }, pairs);
                    Assert.Equal("0,0,0", Pending("F2B1"));
                    Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from APOS_TEMPSI where IFIRMCOL1=@Firm", "@Firm", ReportRun.Firm)));
                }
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }
    }
}

namespace POS.Tests
{
    /// <summary>
    /// The purchase reports: item purchases, item wise purchase entries, purchases by supplier
    /// (summary and detail) and pending customer orders.
    /// </summary>
    public class PurchaseReportTests
    {
        static void Clean()
        {
            // Clears the purchase entries, their totals and the order tables that the purchase
            // report tests seed.
            ReportRun.Clean("APOS_PurchaseEntry", "Reference_No", "APOS_PETotal", "Reference_No", "APOS_OrderBooking", "Order_No", "APOS_CustOrder", "Order_No");
        }

        // Purchase entries as the purchase entry screen writes them: two in the period at MAIN, one
        // after it, one at another location; each with its entry total.
        static void SeedPurchases()
        {
            string sql = "insert into APOS_PurchaseEntry(Reference_No,Pur_EntryNo,Date,Item_Code,Item_Description,UOM,Rate,Pur_Cost,Quantity,Amount,Supplier_Code,Supplier_Name,Location,Session,Firm)"
                + " values(@Reference_No,@Reference_No,@Date,@Item_Code,@Item_Description,'PCS',@Rate,@Rate,@Quantity,@Amount,@Supplier_Code,@Supplier_Name,@Location,@Session,@Firm)";
            // The rows are F2E1 and F2E2 at MAIN inside the period, F2E3 six days after today and
            // F2E4 at F2LOC. Each amount equals rate times quantity: 10×4=40, 15×2=30, 10×1=10,
            // 11×5=55.
            object[][] rows =
            {
                new object[] { "F2E1", ReportRun.Today.AddDays(-9), "F2P1", "10", "4", "40", "F2S1", "MAIN" },
                new object[] { "F2E2", ReportRun.Today.AddDays(-8), "F2P2", "15", "2", "30", "F2S2", "MAIN" },
                new object[] { "F2E3", ReportRun.Today.AddDays(6), "F2P1", "10", "1", "10", "F2S1", "MAIN" },
                new object[] { "F2E4", ReportRun.Today.AddDays(-7), "F2P2", "11", "5", "55", "F2S2", "F2LOC" },
            };
            foreach (object[] r in rows)
            {
                Db.Exec(sql, "@Reference_No", r[0], "@Date", r[1], "@Item_Code", r[2], "@Item_Description", "F2 ITEM " + r[2], "@Rate", r[3], "@Quantity", r[4],
                    "@Amount", r[5], "@Supplier_Code", r[6], "@Supplier_Name", "F2 SUPPLIER " + r[6], "@Location", r[7], "@Session", ReportRun.Session, "@Firm", ReportRun.Firm);
                Db.Exec("insert into APOS_PETotal(Reference_No,Amount,Location,Session,Firm) values(@Reference_No,@Amount,@Location,@Session,@Firm)",
                    "@Reference_No", r[0], "@Amount", r[5] + ".00", "@Location", r[7], "@Session", ReportRun.Session, "@Firm", ReportRun.Firm);
            }
        }

        [Fact]
        public void ItemPurchaseListsTheLocationsPurchasesOfThePeriodAllOrInTheItemRange()
        {
            Clean();
            SeedPurchases();
            Login login = Start.LogIn();
            try
            {
                ITEMPURCHASE screen = Start.Menu<ITEMPURCHASE>(login, "itemPurchaseReportToolStripMenuItem");
                Assert.Equal("MAIN", Ui.Find<ComboBox>(screen, "cmbLoc").Text);
                ReportRun.Dates(screen, ReportRun.From, ReportRun.To);
                ReportDocument all = ReportRun.Show<ITEMPURCHASEFORM>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\ITEMPURCHASEREPORT.rpt", all.FileName);
                // The report lists F2P1 and F2P2. F2E3 falls after the period and F2E4 is at
                // another location. F2P1 keeps only F2E1's quantity of 4 and amount of 40.
                Assert.Equal(new[] { "F2P1", "F2P2" }, ReportRun.Mine(all, "Item_Code").OrderBy(s => s).ToArray());
                DataRow p1 = all.DataSource.Select("Item_Code='F2P1'")[0];
                Assert.Equal("F2 ITEM F2P1|4|40", string.Join("|", p1["Item_Description"], p1["Quantity"], p1["Amount"]));
                Assert.Equal(ReportRun.Firm, all.ParameterValues["FIRM"]);
                Assert.Equal("ITEM WISE PURCHASE FROM " + ReportRun.From + " TO " + ReportRun.To, all.ParameterValues["HEADER"]);

                Ui.Set(screen, "cmbFICode", "F2P2");
                Ui.Set(screen, "cmbTICode", "F2P9");
                // The range F2P2 to F2P9 keeps only F2P2's entry at MAIN.
                Assert.Equal(new[] { "F2P2" }, ReportRun.Mine(ReportRun.Show<ITEMPURCHASEFORM>(screen), "Item_Code"));
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }

        [Fact]
        public void ItemWisePurchaseEntryListsTheEntriesAndTakesTheFirmsHeaderWhenItsAttributeIsOn()
        {
            Clean();
            SeedPurchases();
            Login login = Start.LogIn();
            try
            {
                ItemWisePurchaseEntry screen = Start.Menu<ItemWisePurchaseEntry>(login, "itemWisePurchaseEntryToolStripMenuItem");
                ReportRun.Dates(screen, ReportRun.From, ReportRun.To);
                ReportDocument all = ReportRun.Show<ItemWisePurchaseEntryForm>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\ItemWisePurchaseEntryReport.rpt", all.FileName);
                // The listed entries are F2E1 and F2E2. F2E4 at F2LOC and F2E3 after the period
                // are left out.
                Assert.Equal(new[] { "F2E1", "F2E2" }, ReportRun.Mine(all, "Reference_No").OrderBy(s => s).ToArray());
                DataRow e1 = all.DataSource.Select("Reference_No='F2E1'")[0];
                Assert.Equal("F2P1|10|4|40|F2S1|F2 SUPPLIER F2S1|" + ReportRun.Text(ReportRun.Today.AddDays(-9)), string.Join("|", e1["Item_Code"], e1["Rate"], e1["Quantity"], e1["Amount"],
                    e1["Supplier_Code"], e1["Supplier_Name"], ((DateTime)e1["Date"]).ToString("dd/MM/yyyy")));
                Assert.Equal("Item Purchase Entry From " + ReportRun.From + " to " + ReportRun.To, all.ParameterValues["Header"]);
                Assert.Equal(ReportRun.Firm, all.ParameterValues["FIRM"]);
                Assert.Equal("", all.ParameterValues["RPHEAD"]);
                ReportRun.AssertSno(all.ParameterValues["SNO"]);

                Ui.Set(screen, "cmbFrmCode", "F2P1");
                Ui.Set(screen, "cmbToCode", "F2P1");
                // With the attribute row active and a header row for the firm, RPHEAD takes that
                // header. Without them RPHEAD stays empty, as the first run shows. Both rows are
                // deleted in finally.
                Db.Exec("insert into APOS_ARAttributes(Attributes,Active,Firm) values('Item Wise Purchase Entry','True',@Firm)", "@Firm", ReportRun.Firm);
                Db.Exec("insert into APOS_AllHeader(Report_Header,Firm) values('F2 HEADER',@Firm)", "@Firm", ReportRun.Firm);
                ReportDocument range = ReportRun.Show<ItemWisePurchaseEntryForm>(screen);
                Assert.Equal(new[] { "F2E1" }, ReportRun.Mine(range, "Reference_No"));
                Assert.Equal("F2 HEADER", range.ParameterValues["RPHEAD"]);
            }
            finally
            {
                Start.Stop(login);
                Db.Exec("delete from APOS_ARAttributes where Attributes='Item Wise Purchase Entry'");
                Db.Exec("delete from APOS_AllHeader where Report_Header='F2 HEADER'");
                Clean();
            }
        }

        // location, from supplier, to supplier: the seeded entries in the period
        static readonly object[][] SupplierCases =
        {
            new object[] { "MAIN", "F2S2", "F2S2", new[] { "F2E2" } },
            new object[] { "", "F2S2", "F2S2", new[] { "F2E2", "F2E4" } },
            new object[] { "MAIN", "", "", new[] { "F2E1", "F2E2" } },
            new object[] { "", "", "", new[] { "F2E1", "F2E2", "F2E4" } },
        };

        /// <summary>
        /// Opens the supplier report with the period dates and the report type already chosen. The
        /// summary and detail tests then vary only location and supplier.
        /// </summary>
        static PurchaseSupplier OpenSuppliers(Login login, string type)
        {
            PurchaseSupplier screen = Start.Menu<PurchaseSupplier>(login, "purchaseSupplierWiseToolStripMenuItem1");
            ReportRun.Dates(screen, ReportRun.From, ReportRun.To);
            ReportRun.Choose(screen, "cmbType", type);
            return screen;
        }

        static void SetSuppliers(Form screen, object[] c)
        {
            Ui.Set(screen, "cmbLoc", (string)c[0]);
            Ui.Set(screen, "txtFSCode", (string)c[1]);
            Ui.Set(screen, "txtTSCode", (string)c[2]);
        }

        [Fact]
        public void PurchaseSupplierSummaryListsThePeriodsEntriesForALocationOrAllAndASupplierRangeOrAll()
        {
            Clean();
            SeedPurchases();
            Login login = Start.LogIn();
            try
            {
                PurchaseSupplier screen = OpenSuppliers(login, "Summary");
                // For each case, an empty location or supplier field means all. For example,
                // supplier F2S2 at all locations gives F2E2 and F2E4.
                foreach (object[] c in SupplierCases)
                {
                    SetSuppliers(screen, c);
                    ReportDocument report = ReportRun.Show<PurSWSummForm>(screen);
                    Assert.Equal(@"C:\Images\PurSWiseSummRpt.rpt", report.FileName);
                    Assert.Equal((string[])c[3], ReportRun.Mine(report, "Reference_No").OrderBy(s => s).ToArray());
                    ReportRun.AssertSno(report.ParameterValues["SNO"]);
                }
                DataRow e2 = ReportRun.Show<PurSWSummForm>(screen).DataSource.Select("Reference_No='F2E2'")[0];
                Assert.Equal("F2P2|15|2|30|F2 SUPPLIER F2S2", string.Join("|", e2["Item_Code"], e2["Rate"], e2["Quantity"], e2["Amount"], e2["Supplier_Name"]));
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }

        [Fact]
        public void PurchaseSupplierDetailJoinsEachEntrysTotalForALocationOrAllAndASupplierRangeOrAll()
        {
            Clean();
            SeedPurchases();
            Login login = Start.LogIn();
            try
            {
                PurchaseSupplier screen = OpenSuppliers(login, "Detail");
                foreach (object[] c in SupplierCases)
                {
                    SetSuppliers(screen, c);
                    ReportDocument report = ReportRun.Show<PurSupplierWiseForm>(screen);
                    Assert.Equal(@"C:\GMTSREPORTS\PurSupplierWiseRpt.rpt", report.FileName);
                    Assert.Equal((string[])c[3], ReportRun.Mine(report, "Reference_No").OrderBy(s => s).ToArray());
                    Assert.Equal(ReportRun.Firm, report.ParameterValues["FIRM"]);
                    Assert.Equal("", report.ParameterValues["RPHEAD"]);
                    Assert.Equal("SUPPLIER WISE PURCHASE FROM " + ReportRun.From + " TO " + ReportRun.To, report.ParameterValues["HEADER"]);
                    ReportRun.AssertSno(report.ParameterValues["SNO"]);
                }
                DataRow e4 = ReportRun.Show<PurSupplierWiseForm>(screen).DataSource.Select("Reference_No='F2E4'")[0];
                // Expr1 is the entry total joined from APOS_PETotal. It is seeded as the amount
                // with ".00", so 55 becomes 55.00.
                Assert.Equal("F2P2|5|55|F2S2|F2E4|55.00", string.Join("|", e4["Item_Code"], e4["Quantity"], e4["Amount"], e4["Supplier_Code"], e4["Pur_EntryNo"], e4["Expr1"]));
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }

        [Fact]
        public void PendingOrderListsThePeriodsOrdersStillPendingAllOrInTheOrderRange()
        {
            Clean();
            // Orders as order booking writes them: item lines and the customer's order with its dates.
            object[][] orders =
            {
                new object[] { "F2O1", "P", ReportRun.Today.AddDays(-4) },
                new object[] { "F2O2", "P", ReportRun.Today.AddDays(-2) },
                new object[] { "F2O3", "D", ReportRun.Today.AddDays(-2) },
                new object[] { "F2O4", "P", ReportRun.Today.AddDays(6) },
            };
            foreach (object[] o in orders)
            {
                // F2O3 has status D, unlike the other orders with P. F2O4 lies after the period.
                Db.Exec("insert into APOS_OrderBooking(Order_No,Item_Code,Item_Description,Quantity,Date,Order_Status,POS_Code,Session,Firm) values(@Order_No,'F2I1','F2 CAKE','2',@Date,@Order_Status,'POS1',@Session,@Firm)",
                    "@Order_No", o[0], "@Date", o[2], "@Order_Status", o[1], "@Session", ReportRun.Session, "@Firm", ReportRun.Firm);
                // The delivery date is always two days after the booking date. For F2O1, booked
                // four days ago, that makes it two days ago.
                Db.Exec("insert into APOS_CustOrder(Order_No,Cust_Code,OB_Date,OB_Time,OD_Date,OD_Time,POS_Code,Session,Firm) values(@Order_No,'F2C1',@Date,'10:00 AM',@OD_Date,'05:00 PM','POS1',@Session,@Firm)",
                    "@Order_No", o[0], "@Date", o[2], "@OD_Date", ((DateTime)o[2]).AddDays(2), "@Session", ReportRun.Session, "@Firm", ReportRun.Firm);
            }
            Login login = Start.LogIn();
            try
            {
                PENDINGORDER screen = Start.Menu<PENDINGORDER>(login, "pendingOrderToolStripMenuItem");
                ReportRun.Dates(screen, ReportRun.From, ReportRun.To);
                ReportDocument all = ReportRun.Show<PENDIGORDERFORM>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\PENDINGORDERREPORT.rpt", all.FileName);
                ReportRun.AssertSno(all.ParameterValues["SNO"]);
                // Only F2O1 and F2O2 are listed. They are the pending orders inside the period.
                Assert.Equal(new[] { "F2O1", "F2O2" }, ReportRun.Mine(all, "Order_No").OrderBy(s => s).ToArray());
                DataRow o1 = all.DataSource.Select("Order_No='F2O1'")[0];
                Assert.Equal("F2I1|F2 CAKE|2|" + ReportRun.Text(ReportRun.Today.AddDays(-4)) + "|10:00 AM|" + ReportRun.Text(ReportRun.Today.AddDays(-2)) + "|05:00 PM", string.Join("|", o1["Item_Code"], o1["Item_Description"], o1["Quantity"],
                    ((DateTime)o1["OB_Date"]).ToString("dd/MM/yyyy"), o1["OB_Time"], ((DateTime)o1["OD_Date"]).ToString("dd/MM/yyyy"), o1["OD_Time"]));
                Assert.Equal(ReportRun.Firm, all.ParameterValues["FIRM"]);

                Ui.Set(screen, "txtFrmOrder", "F2O2");
                Ui.Set(screen, "txtToOrder", "F2O4");
                // The order range F2O2 to F2O4 still gives only F2O2, because F2O3 is not pending
                // and F2O4 is after the period.
                Assert.Equal(new[] { "F2O2" }, ReportRun.Mine(ReportRun.Show<PENDIGORDERFORM>(screen), "Order_No"));
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }
    }
}

namespace POS.Tests
{
    /// <summary>
    /// The account reports: the party ledger, the customer ledger, and the profit and loss and
    /// trading accounts drawn from the day book.
    /// </summary>
    public class AccountReportTests
    {
        static void Clean()
        {
            // Clears receipts, day book vouchers and day book heads. The heads are matched on
            // DBHead, which starts with "F2 ".
            ReportRun.Clean("APOS_AR_CustSettlement", "AR_ReceiptNo", "APOS_DayBook_Management", "Reference_No", "APOS_DayBook_Master", "DBHead");
        }

        [Fact]
        public void PartyLedgerListsAllPartiesOrOnePartysEntriesWithBalancesBySessionAndDates()
        {
            Clean();
            // Receipts and debits as the AR settlement and billing screens write them: one before
            // the period, two in it, a cancelled one, one after it, and one of the last session.
            string sql = "insert into APOS_AR_CustSettlement(AR_ReceiptNo,Received_Date,Cust_Code,Cust_Name,DR,CR,Cash_Amt,Type,Status,Session,Firm)"
                + " values(@No,@Date,'F2C1','F2 PARTY',@DR,@CR,@CR,'Receipt',@Status,@Session,@Firm)";
            // R2 is dated exactly From, today minus 13, so it sits on the first day of the period.
            // R4 is cancelled, R5 is after today and R6 belongs to the previous session.
            object[][] rows =
            {
                new object[] { "F2R1", ReportRun.Today.AddDays(-34), "1000", "0", "Active", ReportRun.Session },
                new object[] { "F2R2", ReportRun.Today.AddDays(-13), "500", "0", "Active", ReportRun.Session },
                new object[] { "F2R3", ReportRun.Today.AddDays(-4), "0", "400", "Active", ReportRun.Session },
                new object[] { "F2R4", ReportRun.Today.AddDays(-2), "300", "0", "Cancelled", ReportRun.Session },
                new object[] { "F2R5", ReportRun.Today.AddDays(6), "50", "0", "Active", ReportRun.Session },
                new object[] { "F2R6", ReportRun.Today.AddDays(-43), "200", "0", "Active", "2025-2026" },
            };
            foreach (object[] r in rows)
            {
                Db.Exec(sql, "@No", r[0], "@Date", r[1], "@DR", r[2], "@CR", r[3], "@Status", r[4], "@Session", r[5], "@Firm", ReportRun.Firm);
            }
            Login login = Start.LogIn();
            try
            {
                PARTYLEDGER screen = Start.Menu<PARTYLEDGER>(login, "partyLedgerToolStripMenuItem");
                ReportRun.Dates(screen, ReportRun.From, ReportRun.To);
                ReportDocument all = ReportRun.Show<PARTYLEDGERFORM>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\PARTYLEDGERREPORTWOC.rpt", all.FileName);
                // For all parties, only R2 and R3 are listed. They are the active entries of the
                // period.
                Assert.Equal(new[] { "F2R2", "F2R3" }, ReportRun.Mine(all, "AR_ReceiptNo").OrderBy(s => s).ToArray());
                Assert.Equal(ReportRun.Firm, all.ParameterValues["FIRM"]);
                Assert.Equal("", all.ParameterValues["PARTYNAME"]);
                Assert.Equal("LEDGER FROM " + ReportRun.From + " TO " + ReportRun.To, all.ParameterValues["HEADER"]);

                Ui.Set(screen, "txtPARTY", "F2C1");
                Ui.Set(screen, "txtName", "F2 PARTY");
                // session wise, date wise: entries listed; opening DR, CR; closing DR, CR, DR - CR
                object[][] cases =
                {
                    new object[] { false, true, new[] { "F2R2", "F2R3" }, "1200.00|0.00|1700.00|400.00|1300.00" },
                    new object[] { true, false, new[] { "F2R1", "F2R2", "F2R3", "F2R5" }, "1000.00|0.00|1500.00|400.00|1100.00" },
                };
                foreach (object[] c in cases)
                {
                    Ui.Find<CheckBox>(screen, "chkSession").Checked = (bool)c[0];
                    Ui.Find<CheckBox>(screen, "chkDate").Checked = (bool)c[1];
                    ReportDocument party = ReportRun.Show<PARTYLEDGERFORM>(screen);
                    Assert.Equal(@"C:\GMTSREPORTS\PARTYLEDGERREPORT.rpt", party.FileName);
                    Assert.Equal((string[])c[2], ReportRun.Mine(party, "AR_ReceiptNo").OrderBy(s => s).ToArray());
                    // The five parameters are opening DR, opening CR, closing DR, closing CR and
                    // DR minus CR. In the date case, the expected 1200 matches R1 (1000) plus R6
                    // (200), the active debits before the period. Adding R2's 500 gives 1700, and
                    // 1700 minus 400 gives 1300. In the session case, 1500 minus 400 gives 1100.
                    Assert.Equal((string)c[3], string.Join("|", new[] { "DRAMT", "CRAMT", "TRDR", "TRCR", "TCRDR" }.Select(p => party.ParameterValues[p])));
                    // Both cases expect DTDR and DTCR to be 0.00.
                    Assert.Equal("0.00|0.00", party.ParameterValues["DTDR"] + "|" + party.ParameterValues["DTCR"]);
                    Assert.Equal("F2 PARTY", party.ParameterValues["PARTYNAME"]);
                }
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }

        [Fact]
        public void PartyLedgerOfAllPartiesListsOnlyTheFirmsEntries()
        {
            Clean();
            string sql = "insert into APOS_AR_CustSettlement(AR_ReceiptNo,Received_Date,Cust_Code,Cust_Name,DR,CR,Cash_Amt,Type,Status,Session,Firm)"
                + " values(@No,@Date,'F2C1','F2 PARTY','500','0','0','Receipt','Active',@Session,@Firm)";
            Db.Exec(sql, "@No", "F2R1", "@Date", ReportRun.Today.AddDays(-3), "@Session", ReportRun.Session, "@Firm", ReportRun.Firm);
            // The same receipt under another firm must stay out of the all-parties list.
            Db.Exec(sql, "@No", "F2R2", "@Date", ReportRun.Today.AddDays(-3), "@Session", ReportRun.Session, "@Firm", "F2 OTHER FIRM");
            Login login = Start.LogIn();
            try
            {
                PARTYLEDGER screen = Start.Menu<PARTYLEDGER>(login, "partyLedgerToolStripMenuItem");
                ReportRun.Dates(screen, ReportRun.From, ReportRun.To);
                Assert.Equal(new[] { "F2R1" }, ReportRun.Mine(ReportRun.Show<PARTYLEDGERFORM>(screen), "AR_ReceiptNo"));
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }

        /// <summary>A customer receipt saved in AR Receipt: its date, the customer picked in the F1 list, the amount in cash.</summary>
        static void Receipt(AR_Settlement ar, DateTime day, string customer, string amount)
        {
            Ui.Find<DateTimePicker>(ar, "dateTimePicker1").Value = day;
            ReportRun.Lookup(ar, customer);
            Ui.Set(ar, "txtCRAmt", amount);
            Ui.Click(ar, "btnSave");
        }

        [Fact]
        public void CustomerLedgerListsEveryCustomersReceiptsOrOneCustomersReceiptsOfThePeriod()
        {
            // Keeps the POS1 numbering rows so the finally block can restore their prefix and
            // reference number.
            DataTable numbering = Db.Table("select Transaction_Description,Prefix,Reference_No from APOS_Transaction_Type where Transaction_Location='POS1'");
            // The CLR prefix makes the receipts saved here easy to find and delete afterwards.
            Db.Exec("update APOS_Transaction_Type set Prefix='CLR' where Transaction_Description='AR Receipt' and Transaction_Location='POS1'");
            string customer = "insert into APOS_Customer(Cust_Code,Cust_Name,Cust_Identifier,POS_Code,Location) values(@Code,@Name,@Card,'POS1','MAIN')";
            Db.Exec(customer, "@Code", "F2C1", "@Name", "F2 FIRST", "@Card", "F2CARD1");
            Db.Exec(customer, "@Code", "F2C2", "@Name", "F2 SECOND", "@Card", "F2CARD2");
            Login login = Start.LogIn();
            try
            {
                // The first customer pays before the period and in it, the second in it.
                AR_Settlement ar = Start.Menu<AR_Settlement>(login, "arReceiptToolStripMenuItem");
                Receipt(ar, ReportRun.Today.AddDays(-20), "F2C1", "300");
                Receipt(ar, ReportRun.Today.AddDays(-3), "F2C1", "500");
                Receipt(ar, ReportRun.Today.AddDays(-3), "F2C2", "200");
                Start.CloseOthers(login);
                // Ordering by date, then customer, fixes the positions. numbers[0] is F2C1's
                // earlier receipt from 20 days ago, numbers[1] is F2C1's receipt from three days
                // ago and numbers[2] is F2C2's.
                string[] numbers = Db.Table("select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo like 'CLR%' order by Received_Date,Cust_Code").Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray();
                Assert.Equal(3, numbers.Length);

                CustomerLedger screen = Start.Menu<CustomerLedger>(login, "customerLedgerToolStripMenuItem1");
                ReportRun.Dates(screen, ReportRun.From, ReportRun.To);
                ReportDocument all = ReportRun.Show<CustomerLedgerForm>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\CustomerLedgerReport.rpt", all.FileName);
                // Every customer's receipts of the period: the first customer's earlier one is left out.
                Assert.Equal(numbers.Skip(1).OrderBy(s => s), ReportRun.Mine(all.DataSource, "Cust_Code", "AR_ReceiptNo").OrderBy(s => s));

                // Skip(1) drops F2C1's receipt from 20 days ago, which lies before From. Picking
                // F2C1 through F1 then narrows the report to its one receipt inside the period.
                ReportRun.Lookup(Ui.Find<TextBox>(screen, "txtCustCode"), "F2C1");
                Assert.Equal("F2C1", Ui.Find<TextBox>(screen, "txtCustCode").Text);
                ReportDocument one = ReportRun.Show<CustomerLedgerForm>(screen);
                DataRow r1 = one.DataSource.Rows.Cast<DataRow>().Single();
                // The single row is F2C1's 500 in cash from three days ago, with status Paid,
                // location MAIN and card F2CARD1.
                Assert.Equal(numbers[1] + "|F2C1|F2 FIRST|Cash|" + ReportRun.Text(ReportRun.Today.AddDays(-3)) + "|500|Paid|MAIN|F2CARD1",
                    string.Join("|", r1["AR_ReceiptNo"], r1["Cust_Code"], r1["Cust_Name"], r1["Settlement_Mode"], ((DateTime)r1["Received_Date"]).ToString("dd/MM/yyyy"), r1["Cash_Amt"], r1["Status"], r1["Location"], r1["Cust_Identifier"]));
                Assert.Equal("Customer Ledger from " + ReportRun.From + " to " + ReportRun.To, one.ParameterValues["Header"]);
                Assert.Equal(ReportRun.Firm, one.ParameterValues["FIRM"]);
                Assert.Equal("", one.ParameterValues["RPHEAD"]);
                ReportRun.AssertSno(one.ParameterValues["SNO"]);
            }
            finally
            {
                Start.Stop(login);
                // Restores every saved prefix and reference number, so later receipts of POS1
                // number as they did before the test.
                foreach (DataRow row in numbering.Rows)
                {
                    Db.Exec("update APOS_Transaction_Type set Prefix=@Prefix,Reference_No=@No where Transaction_Description=@Desc and Transaction_Location='POS1'",
                        "@Prefix", row["Prefix"], "@No", row["Reference_No"], "@Desc", row["Transaction_Description"]);
                }
                // Deletes the receipts and the rows linked to them whose number or narration
                // starts with CLR.
                Db.Exec("delete from APOS_AR_CustSettlement where AR_ReceiptNo like 'CLR%'");
                Db.Exec("delete from APOS_DayBook_Management where Narration like 'CLR%'");
                Db.Exec("delete from AUTO_BANKBALANCE where RPNO like 'CLR%'");
                ReportRun.Clean("APOS_Customer", "Cust_Code");
            }
        }

        // Day book heads of each kind and vouchers as the day book screens write them: three in the
        // period, a cancelled one, one after it, and one whose head has no master row.
        static void SeedDayBook()
        {
            // Gives one head of each kind that the reports split by: indirect expense, indirect
            // income and direct expense.
            string[][] heads = { new[] { "F2 RENT", "Indirect Expense" }, new[] { "F2 COMMISSION", "Indirect Income" }, new[] { "F2 FREIGHT", "Direct Expense" } };
            foreach (string[] h in heads)
            {
                Db.Exec("insert into APOS_DayBook_Master(DBHead,DBType) values(@DBHead,@DBType)", "@DBHead", h[0], "@DBType", h[1]);
            }
            // V4 is cancelled, V5 is after today and V6 uses a head that has no master row. Only
            // V1, V2 and V3 should reach the reports.
            object[][] vouchers =
            {
                new object[] { "F2V1", ReportRun.Today.AddDays(-4), "F2 RENT", "500", "Active" },
                new object[] { "F2V2", ReportRun.Today.AddDays(-3), "F2 COMMISSION", "200", "Active" },
                new object[] { "F2V3", ReportRun.Today.AddDays(-2), "F2 FREIGHT", "300", "Active" },
                new object[] { "F2V4", ReportRun.Today.AddDays(-2), "F2 RENT", "999", "Cancelled" },
                new object[] { "F2V5", ReportRun.Today.AddDays(6), "F2 RENT", "100", "Active" },
                new object[] { "F2V6", ReportRun.Today.AddDays(-4), "F2 NO HEAD", "100", "Active" },
            };
            foreach (object[] v in vouchers)
            {
                Db.Exec("insert into APOS_DayBook_Management(Reference_No,Date,DayBook_Head,DayBook_Type,Amount,Pay_Amount,Cash,Settlement_Mode,POS_Code,Cashier,Status,Session,Firm)"
                    + " values(@Reference_No,@Date,@DayBook_Head,'Payment',@Amount,@Amount,@Amount,'Cash','POS1','admin',@Status,@Session,@Firm)",
                    "@Reference_No", v[0], "@Date", v[1], "@DayBook_Head", v[2], "@Amount", v[3], "@Status", v[4], "@Session", ReportRun.Session, "@Firm", ReportRun.Firm);
            }
        }

        static void AssertAccount(ReportDocument report, string header)
        {
            // Both account reports list the same three vouchers. V1 carries its head type from the
            // master, Indirect Expense.
            Assert.Equal(new[] { "F2V1", "F2V2", "F2V3" }, ReportRun.Mine(report, "Reference_No").OrderBy(s => s).ToArray());
            DataRow v1 = report.DataSource.Select("Reference_No='F2V1'")[0];
            Assert.Equal("F2 RENT|Indirect Expense|500|Cash", string.Join("|", v1["DayBook_Head"], v1["DBType"], v1["Amount"], v1["Settlement_Mode"]));
            Assert.Equal(header, report.ParameterValues["HEADER"]);
            Assert.Equal(ReportRun.Firm, report.ParameterValues["FIRM"]);
            ReportRun.AssertSno(report.ParameterValues["SNO"]);
        }

        static void AssertSubreport(ReportDocument report, int index, string name, string reference, string header)
        {
            // Each subreport must list exactly one voucher and share the main report's header and
            // firm.
            ReportDocument sub = report.Subreports[index];
            Assert.Equal(name, sub.Name);
            Assert.Equal(new[] { reference }, ReportRun.Mine(sub, "Reference_No"));
            Assert.Equal(header + "|" + ReportRun.Firm, sub.ParameterValues["HEADER"] + "|" + sub.ParameterValues["FIRM"]);
            ReportRun.AssertSno(sub.ParameterValues["SNO"]);
        }

        [Fact]
        public void ProfitLossShowsThePeriodsDayBookWithIndirectExpensesAndIncomesInItsSubreports()
        {
            Clean();
            SeedDayBook();
            Login login = Start.LogIn();
            try
            {
                PROFITLOSS screen = Start.Menu<PROFITLOSS>(login, "profitLossAccountToolStripMenuItem");
                ReportRun.Dates(screen, ReportRun.From, ReportRun.To);
                ReportDocument report = ReportRun.Show<PROFITLOSSFORM>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\PROFITLOSSREPORT.rpt", report.FileName);
                string header = "PROFIT & LOSS ACCOUNT FROM " + ReportRun.From + " TO " + ReportRun.To;
                AssertAccount(report, header);
                // The profit and loss report has two subreports: indirect expenses, holding V1 for
                // rent, and indirect income, holding V2 for commission.
                Assert.Equal(2, report.Subreports.Count);
                AssertSubreport(report, 0, "INDIRECTEXPENSE.rpt", "F2V1", header);
                AssertSubreport(report, 1, "INDIRECTINCOME.rpt", "F2V2", header);
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }

        [Fact]
        public void TradingAccountShowsThePeriodsDayBookWithDirectExpensesInItsSubreport()
        {
            Clean();
            SeedDayBook();
            Login login = Start.LogIn();
            try
            {
                TRADINGACCOUNT screen = Start.Menu<TRADINGACCOUNT>(login, "tradingAccountToolStripMenuItem");
                ReportRun.Dates(screen, ReportRun.From, ReportRun.To);
                ReportDocument report = ReportRun.Show<TRADINGACCFORM>(screen);
                Assert.Equal(@"C:\GMTSREPORTS\TRADINGACCREPORT.rpt", report.FileName);
                string header = "TRADING ACCOUNT FROM " + ReportRun.From + " TO " + ReportRun.To;
                AssertAccount(report, header);
                // The trading account has one subreport, direct expenses, holding V3 for freight.
                Assert.Equal(1, report.Subreports.Count);
                AssertSubreport(report, 0, "DIRECTEXPENSE.rpt", "F2V3", header);
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }
    }
}
