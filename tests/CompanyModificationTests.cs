/*
 * Tests the company information screen. Editing fields there rewrites only the PCS_INFO row of
 * level T. The test saves that row's columns first and sets a known pin code and TIN. It then
 * edits four fields through the screen and checks both the edited and the untouched columns. In
 * finally, every saved column is written back.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Company information (PCS_INFO, User_Level 'T'), opened from the companyModification menu;
    /// the screen reaches the database through App.config's "POS" connection string.
    /// </summary>
    public class CompanyModificationTests
    {
        const string Columns = "Company_Name,Contact_Person,Address,Address1,City,State,Country,PinCode,Office_PhoneNo,Residence_PhoneNo,Fax_No,Email_Id,WebSite,TIN_No,CST_No,Com_SName,License_Key,Software_Key";

        /// <summary>
        /// Returns the first PCS_INFO row of the level. Rows[0] throws if there is none.
        /// </summary>
        static DataRow Info(string level)
        {
            return Db.Table("select " + Columns + " from PCS_INFO where User_Level=@Level", "@Level", level).Rows[0];
        }

        [Fact]
        public void UpdateWritesTheCompanyInformationAndKeepsWhatWasNotChanged()
        {
            DataRow before = Info("T");
            // Known values, so that the test can show these fields survive a save that did not
            // touch them.
            Db.Exec("update PCS_INFO set PinCode=@Pin,TIN_No=@Tin where User_Level='T'", "@Pin", "110001", "@Tin", "CMTIN01");
            Login login = Start.LogIn();
            try
            {
                CompanyModification screen = Start.Menu<CompanyModification>(login, "companyModificationToolStripMenuItem11");
                Assert.Equal("DEMO STORE", Ui.Find<TextBox>(screen, "txtCmpName").Text);
                Assert.Equal("110001", Ui.Find<TextBox>(screen, "txtPin").Text);
                Assert.Equal("CMTIN01", Ui.Find<TextBox>(screen, "txtTIN").Text);

                Ui.Set(screen, "txtAddress", "CM 1 MARKET ROAD");
                Ui.Set(screen, "cmbCity", "CMCITY");
                Ui.Set(screen, "txtPhone", "0110000001");
                Ui.Set(screen, "txtEmail", "cm@shop.example");
                Ui.Click(screen, "btnSave");
                Assert.Contains("Company Information Updated Successfully", Dialogs.Text);

                DataRow after = Info("T");
                Assert.Equal("CM 1 MARKET ROAD", after["Address"]);
                Assert.Equal("CMCITY", after["City"]);
                Assert.Equal("0110000001", after["Office_PhoneNo"]);
                Assert.Equal("cm@shop.example", after["Email_Id"]);
                Assert.Equal("DEMO STORE", after["Company_Name"]);
                Assert.Equal("110001", after["PinCode"]);
                Assert.Equal("CMTIN01", after["TIN_No"]);
                // The Admin row's Address stays empty, so the save did not reach other levels.
                Assert.Equal("", Info("Admin")["Address"].ToString());
            }
            finally
            {
                Start.Stop(login);
                string[] names = Columns.Split(',');
                // Builds "column=@column" for every column and passes each name with its saved
                // value, restoring the row as it was before the test.
                Db.Exec("update PCS_INFO set " + string.Join(",", names.Select(n => n + "=@" + n)) + " where User_Level='T'",
                    names.SelectMany(n => new object[] { "@" + n, before[n] }).ToArray());
            }
        }
    }
}
