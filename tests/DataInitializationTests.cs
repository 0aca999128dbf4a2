using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Data Initialization: the ticked transaction kinds of a POS, location and date range are
    /// deleted, or the ticked master tables are emptied; with the 'Active Backup' attribute on, the
    /// database is backed up first to POS.bak in the backup folder of the drive (D:\ as delivered).
    /// The transactions are the test's own, in January 2019, which no other test uses; an emptied
    /// master table is put back.
    /// </summary>
    public class DataInitializationTests
    {
        /// <summary>A bill (numbered DI-pos-date), a physical stock row and a wastage row of the POS and day.</summary>
        static void Seed(string pos, string date)
        {
            object[] args = { "@p", pos, "@d", date, "@b", "DI-" + pos + "-" + date };
            Db.Exec("insert into APOS_Billing(Bill_No,Item_Code,POS_Code,Location,Session,Firm,Date) values(@b,'DII',@p,'MAIN','2026-2027','DEMO STORE',Convert(DateTime,@d,103))", args);
            Db.Exec("insert into APOS_BillPrint(Bill_No,POS_Code,Location,Session,Firm,Date) values(@b,@p,'MAIN','2026-2027','DEMO STORE',Convert(DateTime,@d,103))", args);
            Db.Exec("insert into APOS_CustBill(Bill_No,POS_Code,Location,Session,Firm,LO_Date) values(@b,@p,'MAIN','2026-2027','DEMO STORE',Convert(DateTime,@d,103))", args);
            Db.Exec("insert into APOS_Physical_Stock(Item_Code,POS_Code,Location,Session,Firm,Date) values('DII','MAIN','MAIN','2026-2027','DEMO STORE',Convert(DateTime,@d,103))", args);
            Db.Exec("insert into APOS_Wastage(Item_Code,POS_Code,Session,Firm,Date) values('DII','MAIN','2026-2027','DEMO STORE',Convert(DateTime,@d,103))", args);
        }

        static string Left()
        {
            return string.Join(",", new[] { "APOS_Billing", "APOS_BillPrint", "APOS_CustBill", "APOS_Physical_Stock", "APOS_Wastage" }.Select(t =>
                Db.Scalar("select count(*) from " + t + " where Firm='DEMO STORE' and " + (t == "APOS_CustBill" ? "LO_Date" : "Date") + " < Convert(DateTime,'01/01/2020',103)")));
        }

        static void Clean()
        {
            foreach (string t in new[] { "APOS_Billing", "APOS_BillPrint", "APOS_CustBill", "APOS_Physical_Stock", "APOS_Wastage" })
            {
                Db.Exec("delete from " + t + " where " + (t == "APOS_CustBill" ? "LO_Date" : "Date") + " < Convert(DateTime,'01/01/2020',103)");
            }
        }

        static void Tick(DataGridView grid, params string[] kinds)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                row.Cells[0].Value = kinds.Contains(row.Cells[1].Value.ToString());
            }
        }

        [Fact]
        public void TransactionInitializationBacksUpFirstAndDeletesTheTickedKindsOfThePosAndRangeOnly()
        {
            Clean();
            Seed("POS1", "10/01/2019");
            Seed("POS1", "11/01/2019");
            Seed("POS9", "10/01/2019");
            Seed("POS1", "12/01/2019");
            Db.RemoveBackup();
            Db.Exec("update APOS_Attributes set Active='True' where Attributes='Active Backup'");
            Login login = Start.LogIn();
            try
            {
                DataInitialization form = Start.Menu<DataInitialization>(login, "initializationToolStripMenuItem");
                Ui.Find<RadioButton>(form, "rbtnTI").PerformClick();
                Assert.True(Ui.Find<DataGridView>(form, "dataGridView2").Visible);
                Assert.Equal(DateTime.Today, Ui.Find<DateTimePicker>(form, "dateTimePicker1").Value.Date);
                Assert.Equal("POS1", Ui.Find<ComboBox>(form, "cmbPOS").Text);
                Assert.Equal("MAIN", Ui.Find<ComboBox>(form, "cmbLoc").Text);
                Ui.Find<DateTimePicker>(form, "dateTimePicker1").Value = new DateTime(2019, 1, 10);
                Ui.Find<DateTimePicker>(form, "dateTimePicker2").Value = new DateTime(2019, 1, 11);
                Tick(Ui.Find<DataGridView>(form, "dataGridView2"), "POS Billing", "Physical Stock");
                Ui.Click(form, "btnOk");

                Assert.Equal("Data Initialize Successfully", Dialogs.Text);
                // Left: the bill of POS9 and the day after the range; the physical stock of the
                // day after; every wastage row (not ticked).
                Assert.Equal("2,2,2,1,4", Left());
                Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from APOS_Billing where POS_Code='POS1' and Date between Convert(DateTime,'10/01/2019',103) and Convert(DateTime,'11/01/2019',103)")));
                Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from APOS_Physical_Stock where Date=Convert(DateTime,'12/01/2019',103)")));
                // The backup was taken before the delete: it holds the deleted bills.
                Assert.Contains("DI-POS1-10/01/2019", Db.Backup());
            }
            finally
            {
                Start.Stop(login);
                Clean();
                Db.Exec("update APOS_Attributes set Active='False' where Attributes='Active Backup'");
                Db.RemoveBackup();
            }
        }

        [Fact]
        public void MasterInitializationEmptiesTheTickedTableAfterABackupToTheDrive()
        {
            DataTable credit = Db.Table("select * from APOS_Customer_Credit");
            Db.RemoveBackup();
            Db.Exec("insert into APOS_Customer_Credit(Customer_Code,Credit_Limit,POS_Code) values('DIC1','500','POS1')");
            Db.Exec("update APOS_Attributes set Active='True' where Attributes='Active Backup'");
            Login login = Start.LogIn();
            try
            {
                DataInitialization form = Start.Menu<DataInitialization>(login, "initializationToolStripMenuItem");
                Assert.True(Ui.Find<RadioButton>(form, "rbtnMI").Checked);
                Tick(Ui.Find<DataGridView>(form, "dataGridView1"), "Cust. Credit Limit");
                Ui.Click(form, "btnOk");

                Assert.Equal("Data Initialize Successfully", Dialogs.Text);
                Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from APOS_Customer_Credit")));
                Assert.Equal("PCS", Db.Scalar("select UOM_Code from AUTO_UOM"));
                // The backup was taken before the table was emptied: it holds the row.
                Assert.Contains("DIC1", Db.Backup());
            }
            finally
            {
                Start.Stop(login);
                Db.Exec("update APOS_Attributes set Active='False' where Attributes='Active Backup'");
                Db.Exec("delete from APOS_Customer_Credit");
                foreach (DataRow row in credit.Rows)
                {
                    Db.Exec("insert into APOS_Customer_Credit(" + string.Join(",", credit.Columns.Cast<DataColumn>().Select(c => c.ColumnName)) + ") values("
                        + string.Join(",", credit.Columns.Cast<DataColumn>().Select(c => "@" + c.ColumnName)) + ")",
                        credit.Columns.Cast<DataColumn>().SelectMany(c => new[] { "@" + c.ColumnName, row[c] }).ToArray());
                }
                Db.RemoveBackup();
            }
        }
    }
}
