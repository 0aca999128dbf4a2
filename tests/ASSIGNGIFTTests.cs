/*
 * Tests of the gift-assignment form. Each test drives the form through the shared login, menu and
 * control helpers and checks the results in the database. Every test runs Clean then Seed before
 * logging in, and runs Clean again in its finally block after stopping the login, so rows left by
 * an earlier failed run cannot change the outcome. Seed sets up a customer with 150 points, a gift
 * at 100 points that the customer can afford and one at 1000 that they cannot. Points reads the
 * customer's stored balance back as text, so tests compare its exact formatting.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Assign Gift: a customer found by card number spends loyalty points on a gift; the points
    /// come off APOS_Customer.Point and the gift goes into APOS_AssignGift.
    /// </summary>
    public class ASSIGNGIFTTests
    {
        static void Seed()
        {
            Db.Exec("insert into APOS_Customer(Cust_Code,Cust_Name,Cust_Identifier,Cust_MobileNo,Point) values('AG1','AG CUSTOMER','AGCARD1','9000000001','150')");
            Db.Exec("insert into APOS_GiftMaster(Gift_Name,Gift_Point) values('AG MUG','100')");
            Db.Exec("insert into APOS_GiftMaster(Gift_Name,Gift_Point) values('AG TV','1000')");
        }

        static void Clean()
        {
            Db.Exec("delete from APOS_Customer where Cust_Code='AG1'");
            // The pattern matches only gift names that start with "AG ", which covers both seeded
            // gifts.
            Db.Exec("delete from APOS_GiftMaster where Gift_Name like 'AG %'");
            // Assignments are removed by card number, so this also removes the rows that the form
            // writes on save.
            Db.Exec("delete from APOS_AssignGift where Card_No='AGCARD1'");
        }

        static string Points()
        {
            // Convert.ToString keeps the database's own formatting: the seeded "150" is still
            // "150" when nothing is saved, while a saved assignment leaves "50.00".
            return Convert.ToString(Db.Scalar("select Point from APOS_Customer where Cust_Code='AG1'"));
        }

        [Fact]
        public void AGiftTakesItsPointsOffTheCustomerAndIsRecorded()
        {
            Clean();
            Seed();
            Login login = Start.LogIn();
            try
            {
                ASSIGNGIFT form = Start.Menu<ASSIGNGIFT>(login, "assignGiftToolStripMenuItem");
                // Entering the card number is enough to fill the name, contact and total points
                // boxes from the customer row.
                Ui.Set(form, "txtCARD", "AGCARD1");
                Assert.Equal("AG CUSTOMER", Ui.Find<TextBox>(form, "txtCUSTNAME").Text);
                Assert.Equal("9000000001", Ui.Find<TextBox>(form, "txtCONTACT").Text);
                Assert.Equal("150", Ui.Find<TextBox>(form, "txtTPOINT").Text);
                Ui.Set(form, "cmbGIFTNAME", "AG MUG");
                // Choosing a gift fills the price box with that gift's Gift_Point.
                Assert.Equal("100", Ui.Find<TextBox>(form, "txtPRICE").Text);
                Ui.Click(form, "btnSAVE");

                Assert.Equal("ASSIGN GIFT SUCCESSFULLY", Dialogs.Text);
                // 150 minus the mug's 100 leaves 50, written back with two decimals.
                Assert.Equal("50.00", Points());
                var rows = Db.Table("select Customer_Name,Mobile_No,Gift_Name,Gift_Point,Date from APOS_AssignGift where Card_No='AGCARD1'");
                Assert.Single(rows.Rows);
                Assert.Equal("AG CUSTOMER|9000000001|AG MUG|100", rows.Rows[0]["Customer_Name"] + "|" + rows.Rows[0]["Mobile_No"] + "|" + rows.Rows[0]["Gift_Name"] + "|" + rows.Rows[0]["Gift_Point"]);
                // The stored date must equal today at midnight, so the record carries no time of
                // day.
                Assert.Equal(DateTime.Today, (DateTime)rows.Rows[0]["Date"]);
                // The grid lists the assignment and the boxes are cleared for the next one.
                DataGridView grid = Ui.Find<DataGridView>(form, "dgvAGIFT");
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => "AGCARD1".Equals(r.Cells["Card_No"].Value));
                Assert.Equal("", Ui.Find<TextBox>(form, "txtCARD").Text);
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }

        [Fact]
        public void AMobileNumberThatIsNotTheCardsAssignsNothing()
        {
            Clean();
            Seed();
            Login login = Start.LogIn();
            try
            {
                ASSIGNGIFT form = Start.Menu<ASSIGNGIFT>(login, "assignGiftToolStripMenuItem");
                Ui.Set(form, "txtCARD", "AGCARD1");
                // The contact box is overwritten with a number that differs from the customer's
                // own, and the save that follows must not go through.
                Ui.Set(form, "txtCONTACT", "9000000002");
                Ui.Set(form, "cmbGIFTNAME", "AG MUG");
                Ui.Click(form, "btnSAVE");

                Assert.DoesNotContain("ASSIGN GIFT SUCCESSFULLY", Dialogs.Text);
                Assert.Equal("150", Points());
                // Convert.ToInt64 accepts whichever integer type count(*) comes back as.
                Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from APOS_AssignGift where Card_No='AGCARD1'")));
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }

        [Fact]
        public void NoCardOrTooFewPointsAssignsNothing()
        {
            Clean();
            Seed();
            Login login = Start.LogIn();
            try
            {
                ASSIGNGIFT form = Start.Menu<ASSIGNGIFT>(login, "assignGiftToolStripMenuItem");
                Ui.Set(form, "cmbGIFTNAME", "AG MUG");
                // With no card entered, save shows no dialog at all and writes nothing.
                Ui.Click(form, "btnSAVE");
                Assert.Equal("", Dialogs.Text);

                // An unknown card shows no customer and 0.00 points.
                Ui.Set(form, "txtCARD", "AGNOCARD");
                Assert.Equal("", Ui.Find<TextBox>(form, "txtCUSTNAME").Text);
                // An unknown card leaves the name empty and shows points as 0.00, in the same
                // two-decimal form a saved balance takes.
                Assert.Equal("0.00", Ui.Find<TextBox>(form, "txtTPOINT").Text);

                Ui.Set(form, "txtCARD", "AGCARD1");
                Ui.Set(form, "cmbGIFTNAME", "AG TV");
                Ui.Click(form, "btnSAVE");
                // 150 points against a 1000-point gift is refused, and neither the balance nor the
                // assignment table changes.
                Assert.Equal("You have not Enough point to get this gift", Dialogs.Text);
                Assert.Equal("150", Points());
                Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from APOS_AssignGift where Card_No='AGCARD1'")));
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }
    }
}
