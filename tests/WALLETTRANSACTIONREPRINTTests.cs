/*
 * Seeds two customers and five add-value transactions, sets the store's bill header, signs in as
 * admin and opens the reprint screen from the menu. The test then picks the day and card, checks
 * that the contact and the transaction list fill in, chooses the second transaction and saves,
 * which prints a slip into the printer folder. It reads that slip back to check its headers and
 * its one row. The finally block puts the header back and deletes every seeded WTR row, even when
 * sign-in or an assertion fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// The wallet transaction reprint (menu Wallet Plus, Customer Card, Transaction Reprint): a
    /// card's add-value transactions of a day are listed and the chosen one's slip is printed. The
    /// transactions are seeded as the Add Value screen ADDVALUE (not in the source) writes them,
    /// with their cards' customers; cards, customers and transactions are numbered WTR….
    /// </summary>
    public class WALLETTRANSACTIONREPRINTTests
    {
        /// <summary>
        /// Written into each transaction's Firm column; the slip's Header line must show it.
        /// </summary>
        const string Firm = "DEMO STORE";

        static void Customer(string code, string name, string card, string mobile, string value)
        {
            Db.Exec("insert into APOS_Customer(Cust_Code,Cust_Name,Title,Cust_Identifier,Cust_MobileNo,Value,POS_Code,Location) values(@Code,@Name,'Mr.',@Card,@Mobile,@Value,'POS1','MAIN')",
                "@Code", code, "@Name", name, "@Card", card, "@Mobile", mobile, "@Value", value);
        }

        static void AddValue(string id, string card, string name, string mobile, DateTime day, string time, string value, string added, string mode)
        {
            Db.Exec("insert into APOS_AddValue(Transaction_Id,Card_No,Customer_Name,Mobile_No,Date,Time,Value,Add_Value,P_Mode,Firm) values(@Id,@Card,@Name,@Mobile,@Date,@Time,@Value,@Added,@Mode,@Firm)",
                "@Id", id, "@Card", card, "@Name", name, "@Mobile", mobile, "@Date", day, "@Time", time, "@Value", value, "@Added", added, "@Mode", mode, "@Firm", Firm);
        }

        [Fact]
        public void TheChosenTransactionOfTheCardsDayIsPrintedOnItsSlip()
        {
            // Two days back, so WTR4 on the next day falls outside the chosen day but is still in
            // the past.
            DateTime day = DateTime.Today.AddDays(-2);
            // Kept so the finally block can restore it; a null here is written back as DBNull by
            // Db's parameter helper.
            object header = Db.Scalar("select Bill_Header from APOS_SaleInfo where POS_Code='POS1'");
            Customer("WTRC1", "WTR FIRST", "WTRCARD1", "9876500001", "450.00");
            Customer("WTRC2", "WTR SECOND", "WTRCARD2", "9876500002", "80.00");
            // WTR1 to WTR3 are WTRCARD1's on that day; WTR4 is another day and WTR5 another card,
            // so only the first three should be listed.
            AddValue("WTR1", "WTRCARD1", "WTR FIRST", "9876500001", day, "10:15", "100.00", "100.00", "Cash");
            AddValue("WTR2", "WTRCARD1", "WTR FIRST", "9876500001", day, "12:30", "250.00", "350.00", "Card");
            AddValue("WTR3", "WTRCARD1", "WTR FIRST", "9876500001", day, "16:40", "100.00", "450.00", "Cash");
            AddValue("WTR4", "WTRCARD1", "WTR FIRST", "9876500001", day.AddDays(1), "09:00", "50.00", "500.00", "Cash");
            AddValue("WTR5", "WTRCARD2", "WTR SECOND", "9876500002", day, "11:00", "80.00", "80.00", "Cash");
            Db.Exec("update APOS_SaleInfo set Bill_Header=@Header where POS_Code='POS1'", "@Header", "WTR STORE");
            string printed = Outside.Printer.Folder;
            // Slips written before this moment are ignored when the printed slip is searched for.
            DateTime since = DateTime.Now;
            Login login = null;
            try
            {
                login = Start.LogIn();
                WALLETTRANSACTIONREPRINT screen = Start.Menu<WALLETTRANSACTIONREPRINT>(login, "transactionReprintToolStripMenuItem");
                Assert.Same(login, screen.Owner);
                Ui.Find<DateTimePicker>(screen, "dateFrom").Value = day;
                Ui.Set(screen, "txtCard", "WTRCARD1");
                // Entering the card fills the contact from the customer row seeded above.
                Assert.Equal("9876500001", Ui.Find<TextBox>(screen, "txtCONTACT").Text);
                ComboBox transactions = Ui.Find<ComboBox>(screen, "cmbTransaction");
                Assert.Equal(new[] { "WTR1", "WTR2", "WTR3" }, transactions.Items.Cast<object>().Select(i => transactions.GetItemText(i)));
                // Index 1 is WTR2, the 12:30 Card top-up.
                transactions.SelectedIndex = 1;
                Ui.Click(screen, "btnSAVE");

                // Allows one second before the start for coarse file times, and takes the last
                // matching name.
                string slip = Directory.GetFiles(printed, "*-WalletTransactionReport.rpt.txt").Where(f => File.GetLastWriteTime(f) >= since.AddSeconds(-1)).OrderBy(f => f).LastOrDefault();
                Assert.True(slip != null, "no wallet slip was printed: " + Dialogs.Text);
                string[] lines = File.ReadAllLines(slip);
                File.Delete(slip);
                Assert.Contains("Header = " + Firm, lines);
                Assert.Contains("BillHeader = WTR STORE", lines);
                // After "Rows:" come the column names and one data row; Value1, Cust_Code and
                // Title come from WTRC1's customer row, not from the transaction.
                string[] rows = lines.SkipWhile(l => l != "Rows:").Skip(1).ToArray();
                Assert.Equal(new[]
                {
                    "Customer_Name,Card_No,Mobile_No,Value,Add_Value,Date,Transaction_Id,Time,P_Mode,Value1,Cust_Code,Title",
                    "WTR FIRST,WTRCARD1,9876500001,250.00,350.00," + day.ToString("dd/MM/yyyy") + ",WTR2,12:30,Card,450.00,WTRC1,Mr.",
                }, rows);
            }
            finally
            {
                // Login is still null when LogIn threw, and then there is no window to close.
                if (login != null)
                {
                    Start.Stop(login);
                }
                Db.Exec("update APOS_SaleInfo set Bill_Header=@Header where POS_Code='POS1'", "@Header", header);
                // The WTR prefix limits the cleanup to the rows this test seeded.
                Db.Exec("delete from APOS_AddValue where Transaction_Id like @P", "@P", "WTR%");
                Db.Exec("delete from APOS_Customer where Cust_Code like @P", "@P", "WTR%");
            }
        }
    }
}
