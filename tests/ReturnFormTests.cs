/*
 * Tests the purchase return screen through the main menu. Each test clears its rows with CleanUp,
 * then seeds the supplier and tax structure (SeedMasters), items (SeedItem, SeedRate) and, for
 * modify or delete, saved returns (SeedReturn, SeedLine) in the same shape btnOk writes them. It
 * then drives ReturnForm through keys, look-ups and popups, and checks APOS_Return, APOS_RTotal,
 * APOS_AR_CustSettlement and stock on hand. A test that may save reads the Return counter first
 * with Counter and passes it to CleanUp in finally, so later tests again start at the same
 * reference number. Other tests pass null. Pick, ChooseRate, OpenReferenceList and AddLine are the
 * user steps the tests combine.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// The purchase return (goods back to the supplier), opened from the main window's Goods
    /// Return menu: create, modify and delete a return, with the F1/F2 and reference look-ups
    /// (ListofUser), the MRP list (MRPLIST) and the rate list (RATELIST) as a user takes them.
    /// Codes start with RF (91 where ItemMaster, which takes numbers, changes the item).
    /// </summary>
    public class ReturnFormTests
    {
        /// <summary>
        /// Written into every seeded row, and expected back in the rows the screen saves.
        /// </summary>
        const string Firm = "DEMO STORE";
        const string Session = "2026-2027";

        /// <summary>An item as ItemMaster's save writes it: master row for POS1, stock row and rate row at MAIN.</summary>
        static void SeedItem(string code, string desc, string mrp, string qoh, string rateF = "45", string rateS = "44", string rateT = "43")
        {
            // Opening balance, QOH and FQOH all start at qoh, and the master Rate is rateF.
            Db.Exec("insert into APOS_Item_Master(Item_Code,Description,Item_Group,Item_Category,UOM,MRP,Purchase_Cost,Rate,Tax,Tax_Type,Purchase_Tax,Active,QOH,FQOH,Opening_Balance,POS_Code,Firm) values(@c,@d,'GENERAL','GENERAL','PCS',@m,'40',@r,'NT','N-NonTaxable','NT','Y',@q,@q,@q,'POS1',@f)",
                "@c", code, "@d", desc, "@m", mrp, "@r", rateF, "@q", qoh, "@f", Firm);
            // The stock row that Qoh reads. Its barcode is the item code, which the saved BARCODE
            // of item 91 shows.
            Db.Exec("insert into APOS_PurchaseMaster(Item_Code,Item_Description,Category,Item_Group,UOM,BarCode,Tax,Purchase_Cost,Opening_Balance,QOH,Free_Qty,FQOH,MRP,Location,Firm) values(@c,@d,'GENERAL','GENERAL','PCS',@c,'NT','40',@q,@q,'0',@q,@m,'MAIN',@f)",
                "@c", code, "@d", desc, "@m", mrp, "@q", qoh, "@f", Firm);
            // Every item gets its first rate row at its own MRP.
            SeedRate(code, desc, mrp, qoh, rateF, rateS, rateT);
        }

        /// <summary>
        /// Adds one rate row, or batch, at the given MRP. Its three rates are what RATELIST offers,
        /// in the order Rate_F, Rate_S, Rate_T (for example 55, 54, 53). Calling it again with
        /// another MRP gives the item a second batch.
        /// </summary>
        static void SeedRate(string code, string desc, string mrp, string qoh, string rateF, string rateS, string rateT)
        {
            Db.Exec("insert into APOS_TempRate(Item_Code,Item_Description,MRP,Rate_F,Rate_S,Rate_T,Opn_Bal,QOH,Free_Qty,Pur_Cost,POS_Code,Location,Firm) values(@c,@d,@m,@r1,@r2,@r3,@q,@q,'0','40','POS1','MAIN',@f)",
                "@c", code, "@d", desc, "@m", mrp, "@r1", rateF, "@r2", rateS, "@r3", rateT, "@q", qoh, "@f", Firm);
        }

        /// <summary>
        /// The supplier (as Supplier_Master saves it) and a non-taxable tax structure on the
        /// discounted value, as the tax structure screen (not in the source) would enter it.
        /// </summary>
        static void SeedMasters()
        {
            // Supplier RFS1 is what the F2 look-up picks.
            Db.Exec("insert into APOS_Supplier_Master(Supplier_Code,Supplier_Name) values('RFS1','RF SUPPLIER')");
            // A non-taxable structure with factor 0, so a line's amount is just rate times
            // quantity, for example 2 × 44 = 88.00.
            Db.Exec("insert into APOS_Tax_Structure(Tax_Structure_Code,S_No,Tax_Code,Tax_Serial_No,Factor,TaxOn,STax,Cummulative_Type,Tax_Type,TaxOnDiscount,Status) values('RFNT','RF1','NT','0','0','On Discounted Value','Extra','Percentage','N-NonTaxable','N','A-Active')");
        }

        /// <summary>A saved return of one line, as btnOk writes it (its stock already taken out).</summary>
        static void SeedReturn(string refno, string code, string desc, string qty, string rate, string amount)
        {
            // The line is serial 1. The total row and the supplier debit follow, each carrying the
            // whole amount.
            SeedLine(refno, "1", code, desc, qty, rate, amount);
            Db.Exec("insert into APOS_RTotal(Location,Reference_No,VAT,TaxableAmt,Cess,Amount,PurInvoice,PurInvDate,PurInvAmt,DNNo,Eligible,RID,Session,Firm) values('MAIN',@r,'0.00','0.00','0.00',@a,'','2026-12-14','0.00','','','',@s,@f)",
                "@r", refno, "@a", amount, "@s", Session, "@f", Firm);
            // The debit has the shape the create test expects after a real save: Type AS, DR the
            // amount, status Pending.
            Db.Exec("insert into APOS_AR_CustSettlement(AR_ReceiptNo,PInvoiceNo,Cust_Code,Cust_Name,Settlement_Mode,Received_Date,Credit_Amt,VAT,Round_Value,Status,Type,DR,CR,Narration,POS_Code,Location,Session,Firm) values(@r,@r,'RFS1','RF SUPPLIER','Credit','2026-12-14',@a,'0.00','0.00','Pending','AS',@a,'0.00','','POS1','MAIN',@s,@f)",
                "@r", refno, "@a", amount, "@s", Session, "@f", Firm);
        }

        /// <summary>A further line of a saved return, as btnOk writes it.</summary>
        static void SeedLine(string refno, string sno, string code, string desc, string qty, string rate, string amount)
        {
            // Every seeded line is at MRP 50 and dated 2026-12-14; the modify test checks that
            // this date is kept.
            Db.Exec("insert into APOS_Return(S_No,POS_Code,Reference_No,Date,Remark,Supplier_Code,Supplier_Name,Item_Code,Item_Description,Unit,Rate,Quantity,Amount,Tax,Cal_Vat,Cal_Amt,Pur_Cost,Tax_Amt,DiscPer,DiscAmt,NonTax_Amt,Session,Firm,VT,VT_Value,ST,ST_Value,MRP,CessPer,CessAmt,BARCODE) values(@n,'MAIN',@r,'2026-12-14','','RFS1','RF SUPPLIER',@c,@d,'PCS',@rate,@q,@a,'RFNT','0.00',@a,@rate,'0.00','0','0.00',@a,@s,@f,'NT','0.00','NT','0.00','50','0','0.00','')",
                "@n", sno, "@r", refno, "@c", code, "@d", desc, "@rate", rate, "@q", qty, "@a", amount, "@s", Session, "@f", Firm);
        }

        static string Counter()
        {
            // The last reference number used for returns at MAIN. After the first save it reads
            // "1", and the form offers "2".
            return (string)Db.Scalar("select Reference_No from APOS_Transaction_Type where Transaction_Description='Return' and Transaction_Location='MAIN'");
        }

        /// <summary>Removes the rows of this class and puts the return counter back.</summary>
        static void CleanUp(string counter)
        {
            // All rows of this class share supplier RFS1, so removing by supplier clears every
            // seeded or saved line.
            Db.Exec("delete from APOS_Return where Supplier_Code='RFS1'");
            // Reference "1" is the number the create tests save under; RF7 and RF8 are the seeded
            // returns.
            Db.Exec("delete from APOS_RTotal where Reference_No in ('1','RF7','RF8') and Location='MAIN'");
            Db.Exec("delete from APOS_AR_CustSettlement where Cust_Code='RFS1'");
            foreach (string table in new[] { "APOS_Item_Master", "APOS_PurchaseMaster", "APOS_TempRate" })
            {
                // The table name comes only from the fixed list; codes starting RF, plus 91 for
                // the ItemMaster test.
                Db.Exec("delete from " + table + " where Item_Code like 'RF%' or Item_Code='91'");
            }
            Db.Exec("delete from APOS_Supplier_Master where Supplier_Code='RFS1'");
            Db.Exec("delete from APOS_Tax_Structure where Tax_Structure_Code='RFNT'");
            // Null leaves the counter alone, for a test that saves nothing or calls this before it
            // starts.
            if (counter != null)
            {
                Db.Exec("update APOS_Transaction_Type set Reference_No=@n where Transaction_Description='Return' and Transaction_Location='MAIN'", "@n", counter);
            }
        }

        static string Qoh(string code)
        {
            // Goes through double, so a stored "8" or "8.0" both compare as "8".
            return Convert.ToDouble(Db.Scalar("select QOH from APOS_PurchaseMaster where Item_Code=@c and Location='MAIN'", "@c", code)).ToString();
        }

        /// <summary>Picks the row holding value in the look-up list the owner just opened, as a user selects it.</summary>
        static void Pick(string value)
        {
            // The list the form just opened; without one, the assert reports the dialogs seen
            // instead.
            ListofUser list = Ui.Open<ListofUser>();
            Assert.True(list != null, "no look-up list opened: " + Dialogs.Text);
            DataGridView grid = Ui.Find<DataGridView>(list, "dgvHELP");
            // The first row with any cell equal to value. First throws if the list has no such
            // row, which fails the test.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => value.Equals(Convert.ToString(c.Value))));
            // Making the row current is what Select reads.
            grid.CurrentCell = row.Cells[0];
            Ui.Click(list, "btnSelect");
        }

        /// <summary>
        /// Enter on the MRP box opens RATELIST as a modal popup. A timer answers it as a user does:
        /// it keeps the listed rates, selects the one at index and presses Enter on the list.
        /// </summary>
        static string[] ChooseRate(ReturnForm rf, string mrp, int index)
        {
            // Stays null unless the timer found the popup.
            string[] rates = null;
            Ui.Set(rf, "txtMRP", mrp);
            // Activating the form and focusing txtMRP makes the Enter below reach the MRP box,
            // which opens RATELIST.
            rf.Activate();
            Ui.Find<TextBox>(rf, "txtMRP").Focus();
            Application.DoEvents();
            // Because RATELIST is modal, the Enter below only returns once it has closed. The
            // answer therefore has to come from a timer that ticks in the popup's message loop.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };
            timer.Tick += delegate
            {
                RATELIST popup = Application.OpenForms.OfType<RATELIST>().FirstOrDefault();
                if (popup != null)
                {
                    // Stopped first so a later tick cannot act on the popup again while it closes.
                    timer.Stop();
                    ListBox list = Ui.Find<ListBox>(popup, "lstRate");
                    rates = list.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                    // Index 0, 1 and 2 are Rate_F, Rate_S and Rate_T; index 1 of 45/44/43 gives
                    // 44.
                    list.SelectedIndex = index;
                    Ui.Key(list, Keys.Enter);
                }
            };
            timer.Start();
            Ui.Key(rf, Keys.Enter);
            // Also stops the timer when no popup appeared, so it does not fire during later steps.
            timer.Stop();
            Assert.True(rates != null, "the rate list did not open");
            return rates;
        }

        /// <summary>The reference look-up opens from the picture box beside the reference number.</summary>
        static void OpenReferenceList(ReturnForm rf)
        {
            // A PictureBox has no PerformClick, so its protected OnClick is called to run the
            // Click handler.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Ui.Find<PictureBox>(rf, "pictureBox2"), new object[] { EventArgs.Empty });
        }

        /// <summary>F1 item look-up, MRP and rate typed in, quantity and tax, then Add.</summary>
        static void AddLine(ReturnForm rf, string code, string mrp, string rate, int qty)
        {
            // F1 opens the item look-up. The MRP and rate are typed in, so no MRPLIST or RATELIST
            // opens.
            Ui.Key(rf, Keys.F1);
            Pick(code);
            Ui.Set(rf, "txtMRP", mrp);
            Ui.Set(rf, "txtRate", rate);
            Ui.Find<NumericUpDown>(rf, "numericUpDown1").Value = qty;
            // The tax structure must be chosen before Add.
            Ui.Set(rf, "cmbTax", "RFNT");
            Ui.Click(rf, "btnAdd");
        }

        /// <summary>
        /// The whole create path: item by F1, rate from RATELIST, supplier by F2, then save.
        /// </summary>
        [Fact]
        public void CreateSavesTheReturnItsTotalAndTheSupplierDebitAndTakesTheGoodsOutOfStock()
        {
            string counter = Counter();
            CleanUp(null);
            SeedMasters();
            SeedItem("RF1", "RF OIL", "50", "10");
            Login login = Start.LogIn();
            try
            {
                ReturnForm rf = Start.Menu<ReturnForm>(login, "goodsReturnToolStripMenuItem1");
                // A fresh form offers reference number 1.
                Assert.Equal("1", Ui.Find<TextBox>(rf, "txtRefNo").Text);
                Ui.Key(rf, Keys.F1);
                Pick("RF1");
                Assert.Equal("RF OIL", Ui.Find<TextBox>(rf, "txtIDesc").Text);
                // Index 1 picks Rate_S 44, so the amount is 2 × 44 = 88.00.
                ChooseRate(rf, "50", 1);
                Ui.Find<NumericUpDown>(rf, "numericUpDown1").Value = 2;
                Ui.Set(rf, "cmbTax", "RFNT");
                Ui.Click(rf, "btnAdd");
                Ui.Key(rf, Keys.F2);
                Pick("RFS1");
                Ui.Click(rf, "btnOk");

                Assert.Contains("Record Saved Successfully", Dialogs.Text);
                DataRow line = Db.Table("select * from APOS_Return where Reference_No='1' and Supplier_Code='RFS1'").Rows.Cast<DataRow>().Single();
                Assert.Equal("RF1", line["Item_Code"]);
                // POS_Code is saved as the location MAIN, not the item's POS1.
                Assert.Equal("MAIN", line["POS_Code"]);
                Assert.Equal("2", line["Quantity"]);
                Assert.Equal("44", line["Rate"]);
                Assert.Equal("88.00", line["Amount"]);
                Assert.Equal("RF SUPPLIER", line["Supplier_Name"]);
                Assert.Equal("88.00", Db.Scalar("select Amount from APOS_RTotal where Reference_No='1' and Location='MAIN'"));
                DataRow debit = Db.Table("select * from APOS_AR_CustSettlement where AR_ReceiptNo='1' and Cust_Code='RFS1'").Rows.Cast<DataRow>().Single();
                Assert.Equal("AS", debit["Type"]);
                Assert.Equal("88.00", debit["DR"]);
                Assert.Equal("Pending", debit["Status"]);
                // The return takes 2 out of stock: QOH 10 goes to 8, both in the stock row and in
                // the MRP 50 batch.
                Assert.Equal("8", Qoh("RF1"));
                Assert.Equal(8.0, Convert.ToDouble(Db.Scalar("select QOH from APOS_TempRate where Item_Code='RF1' and MRP='50'")));
                Assert.Equal("1", Counter());
                // After the save the form is ready for the next reference.
                Assert.Equal("2", Ui.Find<TextBox>(rf, "txtRefNo").Text);
            }
            finally
            {
                Start.Stop(login);
                CleanUp(counter);
            }
        }

        /// <summary>
        /// Saves nothing, so the counter is not kept.
        /// </summary>
        [Fact]
        public void RateListOffersTheRatesOfTheChosenMrpAndHandsTheChosenOneBack()
        {
            CleanUp(null);
            SeedMasters();
            SeedItem("RF2", "RF GHEE", "50", "10");
            // A second batch at MRP 60 with its own rates 55/54/53, so the list must show the
            // chosen MRP's rates, not the first batch's.
            SeedRate("RF2", "RF GHEE", "60", "10", "55", "54", "53");
            Login login = Start.LogIn();
            try
            {
                ReturnForm rf = Start.Menu<ReturnForm>(login, "goodsReturnToolStripMenuItem1");
                Ui.Key(rf, Keys.F1);
                Pick("RF2");
                string[] rates = ChooseRate(rf, "60", 2);

                // Index 2 picked 53, which lands in the rate box. The popup is closed and the form
                // is enabled again.
                Assert.Equal(new[] { "55", "54", "53" }, rates);
                Assert.Equal("53", Ui.Find<TextBox>(rf, "txtRate").Text);
                Assert.Empty(Application.OpenForms.OfType<RATELIST>());
                Assert.True(rf.Enabled);
            }
            finally
            {
                Start.Stop(login);
                CleanUp(null);
            }
        }

        /// <summary>
        /// ItemMaster (from the main menu) gives the item a second MRP, so Enter on the item
        /// code opens MRPLIST; the MRP picked there is the one the line is returned at.
        /// </summary>
        [Fact]
        public void AnItemWithASecondMrpIsReturnedAtTheMrpPickedInTheMrpList()
        {
            // Item 91 starts with a batch at MRP 50. ItemMaster's save at MRP 60 adds a second
            // batch, so the item code opens MRPLIST.
            string counter = Counter();
            CleanUp(null);
            SeedMasters();
            SeedItem("91", "RF TEA", "50", "10");
            Login login = Start.LogIn();
            try
            {
                ItemMaster im = Start.Menu<ItemMaster>(login, "createItemToolStripMenuItem");
                Ui.Set(im, "txtICode", "91");
                Ui.Set(im, "txtMRP", "60");
                Ui.Click(im, "btnSave");
                Assert.Contains("ITEM SAVED SUCCESSFULLY", Dialogs.Text);
                im.Close();

                ReturnForm rf = Start.Menu<ReturnForm>(login, "goodsReturnToolStripMenuItem1");
                Ui.Key(rf, Keys.F1);
                Pick("91");
                rf.Activate();
                // Enter on the item code box is what opens MRPLIST, while the return form stays
                // disabled.
                Ui.Find<TextBox>(rf, "txtCode").Focus();
                Ui.Key(rf, Keys.Enter);
                MRPLIST list = Ui.Open<MRPLIST>();
                Assert.True(list != null, "no MRP list opened: " + Dialogs.Text);
                Assert.False(rf.Enabled);
                DataGridView grid = Ui.Find<DataGridView>(list, "dgvMRP");
                // Both batches are listed with their stock, 10 each.
                Assert.Equal(new[] { "50:10", "60:10" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + ":" + r.Cells[1].Value).OrderBy(v => v));
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => "60".Equals(r.Cells[0].Value)).Cells[0];
                // Enter on the list picks the current row, the MRP 60 batch.
                Ui.Key(grid, Keys.Enter);

                Assert.Empty(Application.OpenForms.OfType<MRPLIST>());
                Assert.True(rf.Enabled);
                Assert.Equal("60", Ui.Find<TextBox>(rf, "txtMRP").Text);
                // After the pick, focus moves to the MRP box, ready for the rate list.
                Assert.True(Ui.Find<TextBox>(rf, "txtMRP").Focused);
                // Index 0 is Rate_F of the MRP 60 batch, 45, so 3 × 45 = 135.00.
                ChooseRate(rf, "60", 0);
                Ui.Find<NumericUpDown>(rf, "numericUpDown1").Value = 3;
                Ui.Set(rf, "cmbTax", "RFNT");
                Ui.Click(rf, "btnAdd");
                Ui.Key(rf, Keys.F2);
                Pick("RFS1");
                Ui.Click(rf, "btnOk");

                Assert.Contains("Record Saved Successfully", Dialogs.Text);
                DataRow line = Db.Table("select * from APOS_Return where Reference_No='1' and Supplier_Code='RFS1'").Rows.Cast<DataRow>().Single();
                // Every column but Date is compared by name; Pur_Cost follows the rate, and
                // BARCODE comes from the stock row.
                Assert.Equal("Amount=135.00|BARCODE=91|Cal_Amt=135.00|Cal_Vat=0.00|CessAmt=0.00|CessPer=0|DiscAmt=0.00|DiscPer=0|Firm=DEMO STORE|Item_Code=91|Item_Description=RF TEA|MRP=60|NonTax_Amt=135.00|POS_Code=MAIN|Pur_Cost=45|Quantity=3|Rate=45|Reference_No=1|Remark=|S_No=1|Session=2026-2027|ST=NT|ST_Value=0.00|Supplier_Code=RFS1|Supplier_Name=RF SUPPLIER|Tax=RFNT|Tax_Amt=0.00|Unit=PCS|VT=NT|VT_Value=0.00",
                    string.Join("|", line.Table.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "Date").Select(c => c.ColumnName + "=" + line[c])));
                Assert.Equal(Ui.Find<DateTimePicker>(rf, "dateTimePicker1").Value.Date, (DateTime)line["Date"]);
                // Only the MRP 60 batch gives up the 3: stock 10 goes to 7, and MRP 50 keeps 10.
                Assert.Equal("7", Qoh("91"));
                Assert.Equal(new[] { "50:10", "60:7" }, Db.Table("select MRP,QOH from APOS_TempRate where Item_Code='91' order by MRP").Rows.Cast<DataRow>().Select(r => r[0] + ":" + Convert.ToDouble(r[1])));
            }
            finally
            {
                Start.Stop(login);
                CleanUp(counter);
            }
        }

        /// <summary>
        /// RF7 is seeded with three lines, and their stock is treated as already taken out.
        /// </summary>
        [Fact]
        public void ModifyWithTheMiddleLineRemovedAndOneAddedSavesTheLinesLeftTheirStockAndTotals()
        {
            string counter = Counter();
            CleanUp(null);
            SeedMasters();
            SeedItem("RF3", "RF FLOUR", "50", "8");
            SeedItem("RF4", "RF MILK", "30", "5");
            SeedItem("RF5", "RF SOAP", "50", "7");
            SeedItem("RF6", "RF SALT", "50", "6");
            SeedReturn("RF7", "RF3", "RF FLOUR", "2", "44", "88.00");
            SeedLine("RF7", "2", "RF5", "RF SOAP", "1", "40", "40.00");
            SeedLine("RF7", "3", "RF6", "RF SALT", "3", "18", "54.00");
            Login login = Start.LogIn();
            try
            {
                ReturnForm rf = Start.Menu<ReturnForm>(login, "goodsReturnToolStripMenuItem1");
                OpenReferenceList(rf);
                Pick("RF7");
                Assert.Equal("RF7", Ui.Find<TextBox>(rf, "txtRefNo").Text);
                Assert.Equal("RFS1", Ui.Find<ComboBox>(rf, "cmbSCode").Text);
                DataGridView grid = Ui.Find<DataGridView>(rf, "dgvRETURN");
                Assert.Equal(3, grid.Rows.Count);

                // The middle line removed through its row header (No in the question).
                grid.CurrentCell = grid.Rows[1].Cells[1];
                // The row to remove must be both current and selected before its header is
                // clicked.
                grid.Rows[1].Selected = true;
                Dialogs.Answer = DialogResult.No;
                // Column -1 is the row header; row 1 is the middle line, RF5.
                typeof(DataGridView).GetMethod("OnRowHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(-1, 1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                // Later questions in this test are answered OK again.
                Dialogs.Answer = DialogResult.OK;
                // The remaining lines are numbered 1 and 2 again.
                Assert.Equal(new[] { "1:RF3", "2:RF6" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + ":" + r.Cells[1].Value));

                // RF4 is added at 28 × 1 = 28.00.
                AddLine(rf, "RF4", "30", "28", 1);
                Ui.Click(rf, "btnOk");

                Assert.Contains("Record Saved Successfully", Dialogs.Text);
                DataTable lines = Db.Table("select * from APOS_Return where Reference_No='RF7' order by S_No");
                string rest = "|CessAmt=0.00|CessPer=0|DiscAmt=0.00|DiscPer=0|Firm=DEMO STORE|";
                // The lines are saved again in order with S_No 1 to 3, and the new line is third.
                Assert.Equal(new[]
                {
                    "Amount=88.00|BARCODE=|Cal_Amt=88.00|Cal_Vat=0.00" + rest + "Item_Code=RF3|Item_Description=RF FLOUR|MRP=50|NonTax_Amt=88.00|POS_Code=MAIN|Pur_Cost=44|Quantity=2|Rate=44|Reference_No=RF7|Remark=|S_No=1|Session=2026-2027|ST=NT|ST_Value=0.00|Supplier_Code=RFS1|Supplier_Name=RF SUPPLIER|Tax=RFNT|Tax_Amt=0.00|Unit=PCS|VT=NT|VT_Value=0.00",
                    "Amount=54.00|BARCODE=|Cal_Amt=54.00|Cal_Vat=0.00" + rest + "Item_Code=RF6|Item_Description=RF SALT|MRP=50|NonTax_Amt=54.00|POS_Code=MAIN|Pur_Cost=18|Quantity=3|Rate=18|Reference_No=RF7|Remark=|S_No=2|Session=2026-2027|ST=NT|ST_Value=0.00|Supplier_Code=RFS1|Supplier_Name=RF SUPPLIER|Tax=RFNT|Tax_Amt=0.00|Unit=PCS|VT=NT|VT_Value=0.00",
                    "Amount=28.00|BARCODE=|Cal_Amt=28.00|Cal_Vat=0.00" + rest + "Item_Code=RF4|Item_Description=RF MILK|MRP=30|NonTax_Amt=28.00|POS_Code=MAIN|Pur_Cost=28|Quantity=1|Rate=28|Reference_No=RF7|Remark=|S_No=3|Session=2026-2027|ST=NT|ST_Value=0.00|Supplier_Code=RFS1|Supplier_Name=RF SUPPLIER|Tax=RFNT|Tax_Amt=0.00|Unit=PCS|VT=NT|VT_Value=0.00",
                }, lines.Rows.Cast<DataRow>().Select(r => string.Join("|", lines.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "Date").Select(c => c.ColumnName + "=" + r[c]))));
                Assert.All(lines.Rows.Cast<DataRow>(), r => Assert.Equal(new DateTime(2026, 12, 14), (DateTime)r["Date"]));
                // RF3 and RF6 keep their stock because their quantities did not change; RF4 goes
                // from 5 to 4.
                Assert.Equal("8", Qoh("RF3"));
                Assert.Equal("4", Qoh("RF4"));
                Assert.Equal("6", Qoh("RF6"));
                // 88 + 54 + 28 = 170.00 in the total row.
                Assert.Equal("170.00", Db.Scalar("select Amount from APOS_RTotal where Reference_No='RF7' and Location='MAIN'"));
                // One debit row for RF7, now carrying the new total.
                Assert.Equal(new[] { "170.00" }, Db.Table("select DR from APOS_AR_CustSettlement where AR_ReceiptNo='RF7'").Rows.Cast<DataRow>().Select(r => r[0]));
            }
            finally
            {
                Start.Stop(login);
                CleanUp(counter);
            }
        }

        /// <summary>
        /// Saves nothing new, so the counter is not kept.
        /// </summary>
        [Fact]
        public void DeleteGivesTheGoodsBackToTheirBatchAndRemovesTheReturnItsTotalAndTheSupplierDebit()
        {
            CleanUp(null);
            SeedMasters();
            // Two batches: 4 at MRP 50 (the return's) and 3 at MRP 60, 7 in all.
            SeedItem("RF5", "RF SOAP", "50", "7");
            // Sets the MRP 50 batch to 4 before the MRP 60 batch of 3 is added, making 7 in all.
            Db.Exec("update APOS_TempRate set QOH='4' where Item_Code='RF5'");
            SeedRate("RF5", "RF SOAP", "60", "3", "55", "54", "53");
            // The seeded return took 3 out at MRP 50 (SeedLine's MRP).
            SeedReturn("RF8", "RF5", "RF SOAP", "3", "40", "120.00");
            Login login = Start.LogIn();
            try
            {
                ReturnForm rf = Start.Menu<ReturnForm>(login, "goodsReturnToolStripMenuItem1");
                OpenReferenceList(rf);
                Pick("RF8");
                // The default answer confirms the delete question.
                Ui.Click(rf, "btnDel");

                Assert.Contains("Do you want to Delete?", Dialogs.Text);
                Assert.Contains("Record Deleted Successfully", Dialogs.Text);
                // Deleting puts the 3 back: stock 7 goes to 10, and only the MRP 50 batch goes
                // from 4 to 7.
                Assert.Equal("10", Qoh("RF5"));
                Assert.Equal(new[] { "50:7", "60:3" }, Db.Table("select MRP,QOH from APOS_TempRate where Item_Code='RF5' order by MRP").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]));
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from APOS_Return where Reference_No='RF8'")));
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from APOS_RTotal where Reference_No='RF8'")));
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from APOS_AR_CustSettlement where AR_ReceiptNo='RF8'")));
            }
            finally
            {
                Start.Stop(login);
                CleanUp(null);
            }
        }

        /// <summary>
        /// A return of the whole stock left FQOH as it was (the save reduces it only while QOH stays
        /// above zero), so saving it again or deleting it does not add the quantity to FQOH.
        /// </summary>
        [Fact]
        public void AReturnOfTheWholeStockSavedAgainOrDeletedLeavesFqohAsItWas()
        {
            string counter = Counter();
            CleanUp(null);
            SeedMasters();
            SeedItem("RF3", "RF FLOUR", "50", "3");
            // QOH is set to 0 after seeding, while FQOH keeps 3, as if the whole stock had been
            // returned.
            Db.Exec("update APOS_PurchaseMaster set QOH='0' where Item_Code='RF3'");
            Db.Exec("update APOS_TempRate set QOH='0' where Item_Code='RF3'");
            SeedReturn("RF7", "RF3", "RF FLOUR", "3", "44", "132.00");
            // Goes through double, as Qoh does.
            Func<string> fqoh = () => Convert.ToDouble(Db.Scalar("select FQOH from APOS_PurchaseMaster where Item_Code='RF3' and Location='MAIN'")).ToString();
            Login login = Start.LogIn();
            try
            {
                ReturnForm rf = Start.Menu<ReturnForm>(login, "goodsReturnToolStripMenuItem1");
                OpenReferenceList(rf);
                Pick("RF7");
                // Saving RF7 again does not take its 3 out a second time: QOH stays 0 and FQOH
                // stays 3.
                Ui.Click(rf, "btnOk");
                Assert.Contains("Record Saved Successfully", Dialogs.Text);
                Assert.Equal("0", Qoh("RF3"));
                Assert.Equal("3", fqoh());

                OpenReferenceList(rf);
                Pick("RF7");
                Ui.Click(rf, "btnDel");
                Assert.Contains("Record Deleted Successfully", Dialogs.Text);
                // The delete gives back 3 to QOH while FQOH stays 3.
                Assert.Equal("3", Qoh("RF3"));
                Assert.Equal("3", fqoh());
            }
            finally
            {
                Start.Stop(login);
                CleanUp(counter);
            }
        }

        /// <summary>
        /// A discounted line at an inclusive rate under a structure whose tax is a fixed amount:
        /// 118 less the tax 18 is 100, less 10% is 90, plus the tax is 108 (the discount is taken
        /// once).
        /// </summary>
        [Fact]
        public void ADiscountedLineAtAnInclusiveRateWithAFixedTaxTakesTheDiscountOnce()
        {
            // Adds a fixed-amount inclusive structure of 18 beside RFNT.
            string counter = Counter();
            CleanUp(null);
            SeedMasters();
            Db.Exec("insert into APOS_Tax_Structure(Tax_Structure_Code,S_No,Tax_Code,Tax_Serial_No,Factor,TaxOn,STax,Cummulative_Type,Tax_Type,TaxOnDiscount,Status) values('RFAM','RF2','AM','0','18','On Discounted Value','Inclusive','Amount','T-Taxable','N','A-Active')");
            SeedItem("RF3", "RF FLOUR", "150", "5");
            Login login = Start.LogIn();
            try
            {
                ReturnForm rf = Start.Menu<ReturnForm>(login, "goodsReturnToolStripMenuItem1");
                Ui.Key(rf, Keys.F1);
                Pick("RF3");
                Ui.Set(rf, "txtMRP", "150");
                // Rate 118, discount 10%, inclusive: 118 − 18 = 100, 10% off gives 90, plus 18
                // gives 108.00, with a discount of 10.00.
                Ui.Set(rf, "txtRate", "118");
                Ui.Set(rf, "cmbTax", "RFAM");
                Ui.Set(rf, "txtPDisc", "10");
                Ui.Set(rf, "cmbExtra", "Inclusive");
                Ui.Click(rf, "btnAdd");
                Ui.Key(rf, Keys.F2);
                Pick("RFS1");
                Ui.Click(rf, "btnOk");

                Assert.Contains("Record Saved Successfully", Dialogs.Text);
                DataRow line = Db.Table("select * from APOS_Return where Reference_No='1' and Supplier_Code='RFS1'").Rows.Cast<DataRow>().Single();
                Assert.Equal("108.00", line["Amount"]);
                Assert.Equal("10.00", line["DiscAmt"]);
            }
            finally
            {
                Start.Stop(login);
                // RFAM is removed here because CleanUp only removes RFNT.
                Db.Exec("delete from APOS_Tax_Structure where Tax_Structure_Code='RFAM'");
                CleanUp(counter);
            }
        }

        /// <summary>
        /// Nothing may be saved, so the counter is not kept.
        /// </summary>
        [Fact]
        public void AddAndSaveRefuseAMissingItemAQuantityAboveStockAMissingSupplierAndAnEmptyReturn()
        {
            CleanUp(null);
            SeedMasters();
            SeedItem("RF6", "RF SALT", "20", "1");
            Login login = Start.LogIn();
            try
            {
                ReturnForm rf = Start.Menu<ReturnForm>(login, "goodsReturnToolStripMenuItem1");
                // Add with no item shows a tooltip, not a message box.
                Ui.Click(rf, "btnAdd");
                Assert.Equal("Item Code should not Empty", Ui.Tip(rf));

                // A quantity of 2 against a stock of 1 is refused, and no line is added.
                AddLine(rf, "RF6", "20", "18", 2);
                Assert.Contains("Quantity Should be less than or equal to Quantity on Hand", Dialogs.Text);
                Assert.Equal(0, Ui.Find<DataGridView>(rf, "dgvRETURN").Rows.Count);

                // Save without a supplier is refused with a tooltip.
                Ui.Click(rf, "btnOk");
                Assert.Equal("Supplier Code should not Empty", Ui.Tip(rf));

                Ui.Set(rf, "cmbSCode", "RFS1");
                // With a supplier but an empty grid, save is refused with a message. Nothing is
                // written, and the stock stays at 1.
                Ui.Click(rf, "btnOk");
                Assert.Contains("Must be one row in data grid", Dialogs.Text);
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from APOS_Return where Item_Code='RF6'")));
                Assert.Equal("1", Qoh("RF6"));
            }
            finally
            {
                Start.Stop(login);
                CleanUp(null);
            }
        }

    }
}
