/*
 * Refreshes the help grid with database rows that match the text in the search box, each time that
 * text changes. The form's title chooses the table to search: customers, settlement parties,
 * items, categories, settlement modes, units, suppliers, day-book references, employees, or the
 * reference numbers of transfer, purchase, wastage and return documents. The checked radio button
 * then chooses the column that is matched and sorted on: code, description, or customer
 * identifier. Where no button fits, the code search is used. Each branch runs a parameterised LIKE
 * query on the shared connection into new adapter and table fields, binds the table to dgvHELP and
 * clears the selection. The form values pos, firm, session and searchcustid narrow or reshape some
 * queries, so they need their values before the user starts typing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace POS
{
    public partial class ListofUser : Form
    {

        /// <summary>
        /// Runs on every change to textBox1, deletions included, so each keystroke makes a new
        /// round trip to the database. The if blocks test different title strings, so at most one
        /// block matches the window title, and a title that matches none leaves the grid as it was.
        /// The typed text is trimmed first. An empty box therefore becomes the pattern '%%', which
        /// lists every row whose searched column is not null.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Any failure inside, from running the query to binding the grid, is caught at the end
            // of the method, so typing never raises an error out of this handler.
            try
            {
                // Customer lookups for bill modify, cancellation, undo, ledger, gift-voucher-style
                // ranges, order booking and sales return all read APOS_Customer with two columns
                // and no firm or point-of-sale filter.
                if (Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT" || Text == "Order Booking" || Text == "SR CUST")
                {
                    // The code search puts Cust_Code in the first column and sorts by it. The
                    // match is a contains test, so typing 12 finds both C012 and 1200.
                    if (rbtnCode.Checked)
                    {
                        // The wildcards are joined to the parameter inside SQL, so the typed text
                        // is sent as a value and never becomes part of the statement. A typed % or
                        // _ still acts as a LIKE wildcard, so A_1 also matches AB1.
                        string query = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Code like '%' + @Search + '%' Order By Cust_Code";

                        // cmd, da and dt are form fields that are replaced on each keystroke. The
                        // previous adapter and table are dropped, and the grid is rebound to the
                        // new table.
                        cmd = new SqlCommand(query, con);
                        // AddWithValue infers the parameter type from the .NET string, so the
                        // value is sent as nvarchar. Trim removes spaces at both ends, so ' ab '
                        // searches with the pattern '%ab%'.
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        // The adapter uses cmd as its select command, so the parameter just added
                        // goes with it into Fill.
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        // Fill opens the shared connection if it is closed and returns it to the
                        // state it found it in. The connection can therefore stay closed between
                        // searches.
                        da.Fill(dt);
                        // DataSource is reassigned only after Fill returns. If the query throws,
                        // the grid keeps the rows from the previous keystroke.
                        dgvHELP.DataSource = dt;
                        // Binding a new source can leave the first row selected. Clearing the
                        // selection means no match looks chosen until the user picks one.
                        dgvHELP.ClearSelection();
                    }

                    else if (rbtnDesc.Checked)
                    {
                        // The description search matches Cust_Name and puts it in the first
                        // column. The leftmost grid column is therefore always the field being
                        // matched, with Cust_Code second.
                        string query = "select Cust_Name,Cust_Code from APOS_Customer where Cust_Name like '%' + @Search + '%' Order By Cust_Name";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        // When neither button is checked, including when rbtnCustId is checked
                        // under these titles, this branch runs the same code search. Code is
                        // therefore the default mode.
                        string query = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Code like '%' + @Search + '%' Order By Cust_Code";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // The billing, customer profile and AR settlement lookups can also show and search
                // the customer identifier. This happens only when searchcustid holds the string
                // True. Any other value, null included, takes the two-column branch.
                if (Text == "POS Billing" || Text == "Customer Profile" || Text == "Customer Code Help for AR Settlement")
                {
                    // The comparison is ordinal and case-sensitive, so only the exact text True
                    // turns on the identifier column.
                    if (searchcustid == "True")
                    {
                        if (rbtnCode.Checked)
                        {
                            // The identifier is added as a third column after code and name, so it
                            // appears in the grid without changing what is matched or how rows are
                            // sorted.
                            string query = "select Cust_Code,Cust_Name,Cust_Identifier from APOS_Customer where Cust_Code like '%' + @Search + '%' Order By Cust_Code";

                            // This branch builds the adapter directly from the query text and the
                            // connection, and adds the parameter to the adapter's SelectCommand.
                            // The shared cmd field is not replaced here and keeps whatever an
                            // earlier search left in it.
                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }

                        else if (rbtnDesc.Checked)
                        {
                            // The name search sorts by Cust_Name, with the code and identifier
                            // following as the second and third columns.
                            string query = "select Cust_Name,Cust_Code,Cust_Identifier from APOS_Customer where Cust_Name like '%' + @Search + '%' Order By Cust_Name";

                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else if (rbtnCustId.Checked)
                        {
                            // The identifier search puts Cust_Identifier first and sorts by it.
                            // rbtnCustId is read only on this searchcustid path, so for every
                            // other title a checked identifier button falls to that block's
                            // default branch.
                            string query = "select Cust_Identifier,Cust_Code,Cust_Name from APOS_Customer where Cust_Identifier like '%' + @Search + '%' Order By Cust_Identifier";

                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else
                        {
                            // With no matching button checked, the three-column code search is the
                            // default.
                            string query = "select Cust_Code,Cust_Name,Cust_Identifier from APOS_Customer where Cust_Code like '%' + @Search + '%' Order By Cust_Code";

                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                    }
                    else
                    {
                        // Without the identifier setting, these three titles get the same
                        // two-column customer search as the block for billing-side customer help.
                        // A checked rbtnCustId falls through to the code default.
                        if (rbtnCode.Checked)
                        {
                            string query = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Code like '%' + @Search + '%' Order By Cust_Code";

                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }

                        else if (rbtnDesc.Checked)
                        {
                            string query = "select Cust_Name,Cust_Code from APOS_Customer where Cust_Name like '%' + @Search + '%' Order By Cust_Name";

                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else
                        {
                            string query = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Code like '%' + @Search + '%' Order By Cust_Code";

                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                    }
                }
                // Party ledger help reads APOS_AR_CustSettlement instead of the customer master,
                // so only customers that have rows in that table can appear.
                if (Text == "PARTY LEDGER HELP")
                {
                    if (rbtnCode.Checked)
                    {
                        // distinct keeps one row for each code-and-name pair, however many
                        // settlement rows share it. If one code appears with two different names,
                        // both pairs are listed.
                        string query = "select distinct Cust_Code,Cust_Name from APOS_AR_CustSettlement where Cust_Code like '%' + @Search + '%' Order By Cust_Code";

                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    else if (rbtnDesc.Checked)
                    {
                        // The name search uses the same distinct pairs, sorted by Cust_Name, with
                        // the code as the second column.
                        string query = "select distinct Cust_Name,Cust_Code from APOS_AR_CustSettlement where Cust_Name like '%' + @Search + '%' Order By Cust_Name";

                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query = "select distinct Cust_Code,Cust_Name from APOS_AR_CustSettlement where Cust_Code like '%' + @Search + '%' Order By Cust_Code";

                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Item lookups for stock, purchase, transfer, barcode and report screens read
                // APOS_Item_Master limited to the current firm. Unlike the billing item block,
                // they do not filter by point of sale or by the Active flag.
                if (Text == "Item Code Help" || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code" || Text == "Item Code Help Combo" || Text == "Help for Change Item Code" || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code" || Text == "Help RI From Item Code" || Text == "Help RI To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Entry" || Text == "Item Help for Purchase Non Entry" || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Status" || Text == "To Code Help for Stock Status" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity")
                {
                    if (rbtnCode.Checked)
                    {
                        // Items sort by the letters before the first digit, then by the rest read
                        // as a whole number, so "AB12" comes before "AB100", where a plain text
                        // order would put "AB100" first. A code with no digit sorts by its letters
                        // alone, and any text after the first run of digits only breaks ties.
                        string query = "select Item_Code,Description from APOS_Item_Master where Item_Code like '%' + @Search + '%' and Firm=@Firm order by LEFT(Item_Code,PATINDEX('%[0-9]%',Item_Code + '0')-1), CONVERT(INT,LEFT(SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code + '0'),LEN(Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code + '0'),LEN(Item_Code)) + 'x')-1)), Item_Code";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        // @Firm is bound to the firm field, so items of other firms never appear.
                        // A firm value that has no items gives an empty grid whatever is typed.
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // The description search matches Description text anywhere, sorts
                    // alphabetically, and shows Item_Code as the second column.
                    if (rbtnDesc.Checked)
                    {
                        string query = "select Description, Item_Code from APOS_Item_Master where Description like '%' + @Search + '%' and Firm=@Firm order by Description";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        // Trace for AB12C: PATINDEX finds the first digit at position 3, so the
                        // letter key is LEFT(code,2), which is AB. The remainder 12C, with x
                        // appended, has its first non-digit at position 3, so the number key is
                        // 12. For ABC, the appended 0 puts the first digit at position 4, so the
                        // letter key is ABC. The remainder is empty, and converting it gives 0. A
                        // run of digits too large for INT makes CONVERT raise an error, which is
                        // caught, and the grid keeps its rows.
                        string query = "select Item_Code,Description from APOS_Item_Master where Item_Code like '%' + @Search + '%' and Firm=@Firm order by LEFT(Item_Code,PATINDEX('%[0-9]%',Item_Code + '0')-1), CONVERT(INT,LEFT(SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code + '0'),LEN(Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code + '0'),LEN(Item_Code)) + 'x')-1)), Item_Code";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Billing, bill modify, refund and sales-return item lookups limit
                // APOS_Item_Master to the current point of sale through POS_Code and to rows where
                // Active is Y. Codes here sort as plain text, so AB100 comes before AB12.
                if (Text == "Code" || Text == "Item Code" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "SR Code")
                {
                    if (rbtnCode.Checked)
                    {
                        string query = "select Item_Code,Description from APOS_Item_Master where POS_Code=@Pos and Active='Y' and Item_Code like '%' + @Search + '%' order by Item_Code";

                        cmd = new SqlCommand(query, con);
                        // SqlClient matches parameters by name, so the order in which @Pos and
                        // @Search are added makes no difference to the query.
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    else if (rbtnDesc.Checked)
                    {
                        // The description search keeps the same point-of-sale and Active filters,
                        // so inactive items stay hidden whichever column is searched.
                        string query = "select Description, Item_Code from APOS_Item_Master where POS_Code=@Pos and Active='Y' and Description like '%' + @Search + '%' order by Description";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query = "select Item_Code,Description from APOS_Item_Master where POS_Code=@Pos and Active='Y' and Item_Code like '%' + @Search + '%' order by Item_Code";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }

                // Category help reads APOS_Item_Category_Master, whose columns are also named
                // Item_Code and Item_Description. The code branch matches and sorts on that
                // table's Item_Code.
                if (Text == "Category" || Text == "Help on Category Code" || Text == "Help for Category Code")
                {
                    if (rbtnCode.Checked)
                    {
                        string query = "select Item_Code,Item_Description from APOS_Item_Category_Master where Item_Code like '%' + @Search + '%' order by Item_Code";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    else if (rbtnDesc.Checked)
                    {
                        string query = "select Item_Description,Item_Code from APOS_Item_Category_Master where Item_Description like '%' + @Search + '%' order by Item_Description";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query = "select Item_Code,Item_Description from APOS_Item_Category_Master where Item_Code like '%' + @Search + '%' order by Item_Code";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Settlement mode help reads APOS_Settlement_Master with no location or firm
                // filter. Code and description searches mirror each other, each putting its
                // matched column first.
                if (Text == "Help on Settlement Mode")
                {
                    if (rbtnCode.Checked)
                    {
                        string query = "select Settlement_Code,Description from APOS_Settlement_Master where Settlement_Code like '%' + @Search + '%' order by Settlement_Code";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    else if (rbtnDesc.Checked)
                    {
                        string query = "select Description, Settlement_Code from APOS_Settlement_Master where Description like '%' + @Search + '%' order by Description";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query = "select Settlement_Code,Description from APOS_Settlement_Master where Settlement_Code like '%' + @Search + '%' order by Settlement_Code";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }

                // Unit help reads AUTO_UOM. The code search matches UOM_Code and the description
                // search matches Description, each sorted by its own column.
                if (Text == "Help on UOM Code")
                {
                    if (rbtnCode.Checked)
                    {
                        string query = "select UOM_Code,Description from AUTO_UOM where UOM_Code like '%' + @Search + '%' order by UOM_Code";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    else if (rbtnDesc.Checked)
                    {
                        string query = "select Description, UOM_Code from AUTO_UOM where Description like '%' + @Search + '%' order by Description";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query = "select UOM_Code,Description from AUTO_UOM where UOM_Code like '%' + @Search + '%' order by UOM_Code";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }

                // Seven supplier titles share one search over APOS_Supplier_Master, with no firm
                // or location filter. Supplier_Name takes the role of the description column.
                if (Text == "Help on Supplier Code" || Text == "Supplier Code Help for AR Settlement" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Entry" || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code")
                {
                    if (rbtnCode.Checked)
                    {
                        string query = "select Supplier_Code,Supplier_Name from APOS_Supplier_Master where Supplier_Code like '%' + @Search + '%' order by Supplier_Code";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    else if (rbtnDesc.Checked)
                    {
                        string query = "select Supplier_Name,Supplier_Code from APOS_Supplier_Master where Supplier_Name like '%' + @Search + '%' order by Supplier_Name";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query = "select Supplier_Code,Supplier_Name from APOS_Supplier_Master where Supplier_Code like '%' + @Search + '%' order by Supplier_Code";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }

                // Reference help lists APOS_DayBook_Management rows without distinct, so a
                // reference number stored on several rows appears once for each of them.
                if (Text == "Help for Reference No")
                {
                    if (rbtnCode.Checked)
                    {
                        string query = "select Reference_No, DayBook_Type from APOS_DayBook_Management where Reference_No like '%' + @Search + '%' order by Reference_No";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    else if (rbtnDesc.Checked)
                    {
                        // The description button here searches DayBook_Type, so typing part of a
                        // day-book type lists every reference of that type, sorted by type.
                        string query = "select DayBook_Type, Reference_No from APOS_DayBook_Management where DayBook_Type like '%' + @Search + '%' order by DayBook_Type";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query = "select Reference_No, DayBook_Type from APOS_DayBook_Management where Reference_No like '%' + @Search + '%' order by Reference_No";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }

                // Employee help for purchase and internal-transfer screens reads AUTO_Employee,
                // matching Employee_Id in the code search.
                if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Entry" || Text == "Employee Help for Purchase Non Entry" || Text == "Received Help for Transfer Internal")
                {
                    if (rbtnCode.Checked)
                    {
                        string query = "select Employee_Id, Employee_Name from AUTO_Employee where Employee_Id like '%' + @Search + '%' order by Employee_Id";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    else if (rbtnDesc.Checked)
                    {
                        // The name search puts Employee_Name first but sorts rows by Employee_Id,
                        // so matches appear in id order, not alphabetically.
                        string query = "select Employee_Name, Employee_Id from AUTO_Employee where Employee_Name like '%' + @Search + '%' order by Employee_Id";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query = "select Employee_Id, Employee_Name from AUTO_Employee where Employee_Id like '%' + @Search + '%' order by Employee_Id";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Only issues whose Location equals pos are listed. distinct collapses rows that
                // share the same Reference_No and Date into one line.
                if (Text == "Help Ref No for Transfer Issue")
                {
                    if (rbtnCode.Checked)
                    {
                        string query = "select distinct Reference_No, Date from APOS_Transfer_Issue where Location=@Pos and Reference_No like '%' + @Search + '%' order by Reference_No";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    else if (rbtnDesc.Checked)
                    {
                        // The description button here runs the LIKE test on the Date column in
                        // place of a second code, and sorts by Date.
                        string query = "select distinct Date, Reference_No from APOS_Transfer_Issue where Location=@Pos and Date like '%' + @Search + '%' order by Date";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query = "select distinct Reference_No, Date from APOS_Transfer_Issue where Location=@Pos and Reference_No like '%' + @Search + '%' order by Reference_No";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }

                // Transfer receipts follow the same pattern as transfer issues, read from
                // APOS_Transfer_Receipt and limited to Location equal to pos.
                if (Text == "Help Ref No for Transfer Receipt")
                {
                    if (rbtnCode.Checked)
                    {
                        string query = "select distinct Reference_No, Date from APOS_Transfer_Receipt where Location=@Pos and Reference_No like '%' + @Search + '%' order by Reference_No";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    else if (rbtnDesc.Checked)
                    {
                        string query = "select distinct Date, Reference_No from APOS_Transfer_Receipt where Location=@Pos and Date like '%' + @Search + '%' order by Date";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query = "select distinct Reference_No, Date from APOS_Transfer_Receipt where Location=@Pos and Reference_No like '%' + @Search + '%' order by Reference_No";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }

                // Internal transfers are filtered on From_Location, so only transfers sent from
                // this point of sale are offered, not those it received.
                if (Text == "Reference No Help for Transfer Internal")
                {
                    if (rbtnCode.Checked)
                    {
                        string query = "select distinct Reference_No, Date from APOS_Transfer_Internal where From_Location=@Pos and Reference_No like '%' + @Search + '%' order by Reference_No";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    else if (rbtnDesc.Checked)
                    {
                        string query = "select distinct Date, Reference_No from APOS_Transfer_Internal where From_Location=@Pos and Date like '%' + @Search + '%' order by Date";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query = "select distinct Reference_No, Date from APOS_Transfer_Internal where From_Location=@Pos and Reference_No like '%' + @Search + '%' order by Reference_No";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }

                // Purchase entry references are limited three ways: to this location, to the
                // current session and to the current firm. The second column is Pur_EntryNo, which
                // the description button searches.
                if (Text == "Reference No Help for Purchase Entry")
                {
                    if (rbtnCode.Checked)
                    {
                        string query = "select distinct Reference_No, Pur_EntryNo from APOS_PurchaseEntry where Location=@Pos and Session=@Session and Firm=@Firm and Reference_No like '%' + @Search + '%' order by Reference_No";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        // The session parameter is bound from the session field, so entries
                        // recorded under another session never appear in this help.
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    else if (rbtnDesc.Checked)
                    {
                        // The description search matches Pur_EntryNo anywhere in the text and
                        // sorts by it, with Reference_No as the second column.
                        string query = "select distinct Pur_EntryNo, Reference_No from APOS_PurchaseEntry where Location=@Pos and Session=@Session and Firm=@Firm and Pur_EntryNo like '%' + @Search + '%' order by Pur_EntryNo";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query = "select distinct Reference_No, Pur_EntryNo from APOS_PurchaseEntry where Location=@Pos and Session=@Session and Firm=@Firm and Reference_No like '%' + @Search + '%' order by Reference_No";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }

                // The report variant uses the same location, session and firm filters as the
                // purchase entry help. Only its code branch differs.
                if (Text == "Reference No Help for Purchase Entry Report")
                {
                    if (rbtnCode.Checked)
                    {
                        // With no leading wildcard, this matches only reference numbers that start
                        // with the typed text. Typing PE1 finds PE10 but not XPE1.
                        string query = "select distinct Reference_No, Pur_EntryNo from APOS_PurchaseEntry where Location=@Pos and Session=@Session and Firm=@Firm and Reference_No like @Search + '%' order by Reference_No";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    else if (rbtnDesc.Checked)
                    {
                        string query = "select distinct Pur_EntryNo, Reference_No from APOS_PurchaseEntry where Location=@Pos and Session=@Session and Firm=@Firm and Pur_EntryNo like '%' + @Search + '%' order by Pur_EntryNo";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        // This default branch keeps the leading wildcard, so with no button
                        // checked a match anywhere in Reference_No counts.
                        string query = "select distinct Reference_No, Pur_EntryNo from APOS_PurchaseEntry where Location=@Pos and Session=@Session and Firm=@Firm and Reference_No like '%' + @Search + '%' order by Reference_No";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }

                // Purchase non-entry references are filtered only by location, with no session or
                // firm limit. Pur_EntryNo serves as the second column here too.
                if (Text == "Reference No Help for Purchase Non Entry")
                {
                    if (rbtnCode.Checked)
                    {
                        // As in the report help, the code search is a starts-with match, while the
                        // default branch further down matches anywhere in Reference_No.
                        string query = "select distinct Reference_No, Pur_EntryNo from APOS_PurchaseNonEntry where Location=@Pos and Reference_No like @Search + '%' order by Reference_No";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    else if (rbtnDesc.Checked)
                    {
                        string query = "select distinct Pur_EntryNo, Reference_No from APOS_PurchaseNonEntry where Location=@Pos and Pur_EntryNo like '%' + @Search + '%' order by Pur_EntryNo";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query = "select distinct Reference_No, Pur_EntryNo from APOS_PurchaseNonEntry where Location=@Pos and Reference_No like '%' + @Search + '%' order by Reference_No";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }

                // Wastage references are limited through POS_Code rather than a Location column.
                // The description button searches the Date column.
                if (Text == "Reference No Help for Wastage")
                {
                    if (rbtnCode.Checked)
                    {
                        string query = "select distinct Reference_No, Date from APOS_Wastage where POS_Code=@Pos and Reference_No like '%' + @Search + '%' order by Reference_No";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    else if (rbtnDesc.Checked)
                    {
                        string query = "select distinct Date,Reference_No from APOS_Wastage where POS_Code=@Pos and Date like '%' + @Search + '%' order by Date";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query = "select distinct Reference_No, Date from APOS_Wastage where POS_Code=@Pos and Reference_No like '%' + @Search + '%' order by Reference_No";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }

                // Purchase order references are limited to this location. Pur_OrderNo is the
                // second column and the one the description button searches.
                if (Text == "Reference No Help for Purchase Order")
                {
                    if (rbtnCode.Checked)
                    {
                        string query = "select distinct Reference_No,Pur_OrderNo from APOS_PurchaseOrder where Location=@Pos and Reference_No like '%' + @Search + '%' order by Reference_No";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    else if (rbtnDesc.Checked)
                    {
                        string query = "select distinct Pur_OrderNo,Reference_No from APOS_PurchaseOrder where Location=@Pos and Pur_OrderNo like '%' + @Search + '%' order by Pur_OrderNo";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query = "select distinct Reference_No,Pur_OrderNo from APOS_PurchaseOrder where Location=@Pos and Reference_No like '%' + @Search + '%' order by Reference_No";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }

                // Return references are limited through POS_Code. The code search matches
                // Reference_No and the description search matches Date.
                if (Text == "Reference No Help for Return")
                {
                    if (rbtnCode.Checked)
                    {
                        string query = "select distinct Reference_No,Date from APOS_Return where POS_Code=@Pos and Reference_No like '%' + @Search + '%' order by Reference_No";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    else if (rbtnDesc.Checked)
                    {
                        string query = "select distinct Date,Reference_No from APOS_Return where POS_Code=@Pos and Date like '%' + @Search + '%' order by Date";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query = "select distinct Reference_No,Date from APOS_Return where POS_Code=@Pos and Reference_No like '%' + @Search + '%' order by Reference_No";

                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Pos", pos);
                        cmd.Parameters.AddWithValue("@Search", textBox1.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
            }
            catch (SqlException sqlexp)
            {
                // The exception text is built but not kept or shown, so a failed SQL query ends
                // the handler silently. Whatever the grid already held stays on screen.
                sqlexp.ToString();
            }
            catch (Exception exp)
            {
                // Failures that are not SqlException end the same way: nothing is reported, and
                // the next keystroke starts a fresh search.
                exp.ToString();
            }
        }
    }
}
