/*
 * Fills the grid of a lookup dialog from the database. The form caption picks which set of rows it
 * loads: customers, items, categories, suppliers, settlement modes, units, employees, ledger
 * parties or reference numbers. Two settings rows are read first: one decides whether a customer
 * identifier column is added, and one decides whether the list opens description-first or
 * code-first. Each caption block that matches then runs a count query into textBox2 and a list
 * query bound to dgvHELP. The blocks are separate if statements, so a caption named in two blocks
 * runs both and the later binding is the one that stays. All steps share the fields con, cmd, da,
 * ds and dt, and any exception ends the load with an error box while the finally block closes con.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Turns a value into text before it is passed as a SQL parameter, so the parameter is sent
        /// as a string whatever type pos, session or dbtype holds. Convert.ToString returns
        /// String.Empty for a null reference instead of throwing. The Firm parameters are passed as
        /// they are and do not go through this helper.
        /// </summary>
        private static string ParamText(object value)
        {
            return Convert.ToString(value);
        }

        /// <summary>
        /// Runs when the form loads and builds the whole list in one pass. It reads the two
        /// settings, chooses the description-first or the code-first layout, and then checks the
        /// caption against every block in that layout. For each match it fills textBox2 with a
        /// record count and binds dgvHELP to a fresh DataTable. The method depends on the caller
        /// having set the field set before the form loads, because that value becomes the caption
        /// every block is compared against. A caption that matches no block leaves the grid without
        /// rows from this method and textBox2 unchanged.
        /// </summary>
        private void ListofUser_Load(object sender, EventArgs e)
        {
            // This has to run before any caption comparison below. Text is what every branch
            // tests, so a different or misspelled value here makes a different block run, or none.
            Text = set;
            // Puts the search box in focus once the form is shown. The blocks below assign it
            // again, so focus ends up there whichever branch runs.
            ActiveControl = textBox1;
            try
            {
                // The customer-identifier radio button stays hidden unless one of the customer
                // branches later finds the identifier setting switched on.
                rbtnCustId.Visible = false;
                // Reads the switch that decides whether customers can be searched by identifier.
                // Only the first returned row is used, even if several rows carry this attribute
                // name.
                string stBind = "select Active from APOS_Attributes where Attributes='Search Cust. Identifier Wise'";
                da = new SqlDataAdapter(stBind, con);
                ds = new DataSet();
                // The connection is opened and closed by hand here. Fill would also open and close
                // a closed connection by itself, so the pair only makes the connection's lifetime
                // explicit.
                con.Open();
                // Fill names the result table, so ds.Tables[0] and ds.Tables["APOS_Attributes"]
                // below are the same table, because this DataSet was just created and holds
                // nothing else.
                da.Fill(ds, "APOS_Attributes");
                con.Close();
                // With no matching row the switch falls back to "False". That means a database
                // without this attribute never adds the identifier column.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_Attributes"].Rows[0];
                    // The value is kept as text and later compared with the exact string "True". A
                    // stored "true" or "1" therefore counts as off.
                    searchcustid = dr["Active"].ToString();
                }
                else
                {
                    searchcustid = "False";
                }
                // There is no WHERE clause and no ORDER BY, so if the table holds several rows,
                // the query does not fix which row comes back first and sets the layout.
                string stBindus = "select User_Help from APOS_UserHelp ";
                da = new SqlDataAdapter(stBindus, con);
                // A new DataSet replaces the one filled above. That keeps Tables[0] pointing at
                // the user-help result and not at the attributes table.
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserHelp");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_UserHelp"].Rows[0];
                    usersrch = dr["User_Help"].ToString();
                }
                else
                {
                    // With no row, the default "Code" selects the code-first layout through the
                    // else branch below.
                    usersrch = "Code";
                }
                // Only the exact text "Description" checks the description radio button. Any other
                // value leaves rbtnDesc as it already was, so the next test decides on the radio
                // button's state and not on usersrch itself.
                if (usersrch == "Description")
                {
                    rbtnDesc.Checked = true;
                }
                // In the description-first layout, column 0 holds a name or description and column
                // 1 the code, both header texts are set, and most lists are sorted by the
                // description. In the else branch the two columns swap and most lists sort by
                // code.
                if (rbtnDesc.Checked)
                {
                    ActiveControl = textBox1;
                    // Customer captions in the description layout. "POS Billing", "Customer
                    // Profile" and the AR settlement caption are handled separately below, because
                    // they can get the extra identifier column.
                    if (this.Text == "Order Booking" || this.Text == "Customer Code for Bill Modify" || this.Text == "Customer Code for Bill Operation"
                    || this.Text == "Customer Code for Bill Cancellation" || this.Text == "Customer Code help for Undo Bill" || this.Text == "From Customer Help" || this.Text == "To Customer Help" || this.Text == "Customer Ledger Help"
                    || this.Text == "Cust Code Help For GC" || this.Text == "Cust Code Help For ToGC" || this.Text == "Cust Code Help For FCUSTAMT"
                    || this.Text == "Cust Code Help For TCUSTAMT" || this.Text == "SR CUST")
                    {
                        ActiveControl = textBox1;
                        // Counts every customer row. The number goes into textBox2 as the total
                        // and does not depend on what is typed in the search box.
                        string cd = "select count(*) from APOS_Customer";
                        cmd = new SqlCommand(cd, con);
                        con.Open();
                        // COUNT(*) comes back from ExecuteScalar as a boxed int, so the cast
                        // unboxes it directly. The connection is open only around this call, and
                        // if the call throws, the finally block closes it.
                        int k = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = k.ToString();
                        string searchValue = textBox1.Text.Trim();
                        // This first list is ordered by code and bound to the grid, but the second
                        // query below replaces the binding before the method returns.
                        string combine = "select Cust_Code,Cust_Name from APOS_Customer order by Cust_Code";
                        cmd = new SqlCommand(combine, con);
                        // The adapter wraps the command and fills the table without an explicit
                        // Open. Fill opens the closed connection for the query and closes it
                        // again.
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                        dgvHELP.DataSource = dt;

                        // The name-ordered list replaces the code-ordered one as the grid's data
                        // source. The grid therefore ends with Cust_Name in column 0, under the
                        // header "Description", sorted alphabetically by name.
                        string combinevalue = "select Cust_Name,Cust_Code from APOS_Customer order by Cust_Name ";
                        cmd = new SqlCommand(combinevalue, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        // Header texts are set together with the property names, so column 0 is
                        // labelled "Description" no matter which texts the designer gave it.
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                        dgvHELP.DataSource = dt;
                    }
                    // These three captions share a customer list that can carry a third column for
                    // the customer identifier.
                    if (this.Text == "POS Billing" || this.Text == "Customer Profile" || this.Text == "Customer Code Help for AR Settlement")
                    {
                        // The comparison is exact and case-sensitive, so only a settings value of
                        // "True" adds the identifier column and shows its radio button.
                        if (searchcustid == "True")
                        {
                            // Adds a third grid column named "Cust_ID". It is added only in this
                            // branch, so the other captions keep two columns.
                            dgvHELP.Columns.Add("Cust_ID", "Cust. ID.");
                            rbtnCustId.Visible = true;
                            ActiveControl = textBox1;
                            string cdblock = "select count(*) from APOS_Customer";
                            cmd = new SqlCommand(cdblock, con);
                            con.Open();
                            int ab = (int)cmd.ExecuteScalar();
                            con.Close();
                            textBox2.Text = ab.ToString();
                            string searchValue = textBox1.Text.Trim();
                            // Cust_Identifier is selected so the added column has a field to bind
                            // to. Without it, that column would stay empty.
                            string combineblock = "select Cust_Name,Cust_Code,Cust_Identifier from APOS_Customer order By Cust_Name";
                            da = new SqlDataAdapter(combineblock, con);
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].HeaderText = "Description";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                            dgvHELP.Columns[1].HeaderText = "Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                            // The added column is looked up by its name "Cust_ID", so this works
                            // whatever index the grid gave it.
                            dgvHELP.Columns["Cust_ID"].HeaderText = "Cust. ID.";
                            dgvHELP.Columns["Cust_ID"].DataPropertyName = "Cust_Identifier";
                            dgvHELP.DataSource = dt;
                        }
                        else
                        {
                            // With the identifier switched off, this branch builds the same
                            // name-sorted customer list with only two columns, and the identifier
                            // radio button stays hidden.
                            ActiveControl = textBox1;
                            string cdblock = "select count(*) from APOS_Customer";
                            cmd = new SqlCommand(cdblock, con);
                            con.Open();
                            int ab = (int)cmd.ExecuteScalar();
                            con.Close();
                            textBox2.Text = ab.ToString();
                            string searchValue = textBox1.Text.Trim();
                            string combineblock = "select Cust_Name,Cust_Code from APOS_Customer order By Cust_Name";
                            da = new SqlDataAdapter(combineblock, con);
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].HeaderText = "Description";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                            dgvHELP.Columns[1].HeaderText = "Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                            dgvHELP.DataSource = dt;
                        }
                    }
                    // Item lists for one firm. The captions also include "Employee Help for
                    // Purchase Entry" and "Employee Help for Purchase Non Entry", which the
                    // employee block further down matches too. For those two captions that later
                    // block rebinds the grid and rewrites textBox2, so they end up showing
                    // employees.
                    if (this.Text == "Item Code Help" || this.Text == "Help on From Item Supplier Wise Code" || this.Text == "Help on To Item Supplier Wise Code"
                    || this.Text == "Item Code Help Combo" || this.Text == "Help for Change Item Code" || this.Text == "Help for From Item" || this.Text == "Help for To Item" || this.Text == "Help for Physical Stock"
                    || this.Text == "Help for MRN" || this.Text == "Help for Gate Entry" || this.Text == "Help for Wastage" || this.Text == "Help for Return"
                    || this.Text == "Help for From Item Code" || this.Text == "Help for To Item Code" || this.Text == "Help Purchase From Item Code" || this.Text == "Help Purchase To Item Code"
                    || this.Text == "Help RI From Item Code" || this.Text == "Help RI To Item Code" || this.Text == "Help for Bar Printing" || this.Text == "Help for Transfer Internal" || this.Text == "Help for Transfer Receipt"
                    || this.Text == "Help for Transfer Issue" || this.Text == "Item Help for Purchase Order"
                    || this.Text == "Item Help for Purchase Entry" || this.Text == "Item Help for Purchase Non Entry" || this.Text == "Employee Help for Purchase Entry" || this.Text == "Employee Help for Purchase Non Entry"
                    || this.Text == "From Item Help for Stock Status" || this.Text == "To Item Help for Stock Status"
                    || this.Text == "From Code Help for Quantity on Hand" || this.Text == "To Code Help for Quantity on Hand"
                    || this.Text == "From Code Help for Stock Status" || this.Text == "To Code Help for Stock Status"
                    || this.Text == "From Code Help for Stock Register" || this.Text == "To Code Help for Stock Register" || this.Text == "From Item Help for Item Quantity" || this.Text == "To Item Help for Item Quantity")
                    {
                        ActiveControl = textBox1;
                        // Counts every item row of the firm, including inactive and repeated rows.
                        // The list below is DISTINCT, so two rows with the same Description and
                        // Item_Code count as 2 here but show as one grid row.
                        string itemcd = "select count(*) from APOS_Item_Master where Firm=@Firm";
                        cmd = new SqlCommand(itemcd, con);
                        // The firm value goes in as it is, while the POS values elsewhere go
                        // through ParamText. AddWithValue infers the SQL type from whatever type
                        // firm holds.
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int l1 = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = l1.ToString();
                        string searchValue = textBox1.Text.Trim();
                        // DISTINCT on the pair removes exact repeats. An item code listed under
                        // two descriptions still gives two rows.
                        string itemcombine = "select distinct Description,Item_Code from APOS_Item_Master where Firm=@Firm order by Description";
                        cmd = new SqlCommand(itemcombine, con);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                    }
                    // Item captions scoped to the current POS. The count below covers the whole
                    // item table, while the list keeps only active items of this POS, so textBox2
                    // can show more than the grid holds.
                    if (Text == "Code" || Text == "Item Code" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "SR Code")
                    {
                        ActiveControl = textBox1;
                        string itemcdnow = "select count(*) from APOS_Item_Master";
                        cmd = new SqlCommand(itemcdnow, con);
                        con.Open();
                        int l2 = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = l2.ToString();
                        string searchValue = textBox1.Text.Trim();
                        // Keeps only rows whose Active flag is exactly 'Y' for this POS_Code. The
                        // rows are sorted by description to suit the description-first layout.
                        string combine = "select distinct Description,Item_Code from APOS_Item_Master where POS_Code=@POS and Active='Y' order by Description";
                        cmd = new SqlCommand(combine, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";

                        dgvHELP.DataSource = dt;
                    }
                    // The three category captions share one list in this layout. In the code-first
                    // layout each caption has its own block with the same query.
                    if (this.Text == "Category" || this.Text == "Help on Category Code" || this.Text == "Help for Category Code")
                    {
                        ActiveControl = textBox1;
                        string itemcatcd = "select count(*) from APOS_Item_Category_Master";
                        cmd = new SqlCommand(itemcatcd, con);
                        con.Open();
                        int l3 = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = l3.ToString();
                        string searchValue = textBox1.Text.Trim();
                        string combine = "select Item_Description,Item_Code from APOS_Item_Category_Master order by Item_Description";
                        cmd = new SqlCommand(combine, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                    }
                    // Settlement modes list. The ClearSelection at the end sets it apart from the
                    // customer and item blocks above it.
                    if (this.Text == "Help on Settlement Mode")
                    {
                        ActiveControl = textBox1;
                        string ab = "select count(*) from APOS_Settlement_Master";
                        cmd = new SqlCommand(ab, con);
                        con.Open();
                        int a5 = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = a5.ToString();
                        string searchValue = textBox1.Text.Trim();
                        string combine = "select Description,Settlement_Code from APOS_Settlement_Master order by Description ";
                        cmd = new SqlCommand(combine, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Settlement_Code";
                        dgvHELP.DataSource = dt;
                        // Clearing the selection after binding means no row is highlighted when
                        // the form opens, so nothing counts as picked until the user moves or
                        // clicks.
                        dgvHELP.ClearSelection();
                    }
                    // Units of measure come from AUTO_UOM and show the description first, with the
                    // same count-then-list steps as the other blocks.
                    if (this.Text == "Help on UOM Code")
                    {
                        ActiveControl = textBox1;
                        string ar = "select count(*) from AUTO_UOM";
                        cmd = new SqlCommand(ar, con);
                        con.Open();
                        int a7 = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = a7.ToString();
                        string searchValue = textBox1.Text.Trim();
                        string combine = "select Description,UOM_Code from AUTO_UOM order by Description";
                        cmd = new SqlCommand(combine, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "UOM_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Supplier captions in the description layout. The code-first layout also
                    // accepts the CheckList and "Supplier Wise Code" captions, which have no block
                    // here.
                    if (this.Text == "Help on Supplier Code" || this.Text == "Supplier Code Help for AR Settlement"
                    || this.Text == "Help for Supplier" || this.Text == "Supplier Help for Purchase Order" || this.Text == "Supplier Help for Purchase Entry" || this.Text == "Help on From Supplier Code" || this.Text == "Help on To Supplier Code")
                    {
                        ActiveControl = textBox1;
                        string cd = "select count(*) from APOS_Supplier_Master";
                        cmd = new SqlCommand(cd, con);
                        con.Open();
                        int l = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = l.ToString();
                        string searchValue = textBox1.Text.Trim();
                        string combine = "select Supplier_Name,Supplier_Code from APOS_Supplier_Master order by Supplier_Name ";
                        cmd = new SqlCommand(combine, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Supplier_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Supplier_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Ledger parties come from settlement records and not from the customer
                    // master. The count is of distinct codes, while the list is distinct name-code
                    // pairs. A code stored under two names counts once but appears twice.
                    if (this.Text == "PARTY LEDGER HELP")
                    {
                        ActiveControl = textBox1;
                        string cdblock = "select count(Distinct Cust_Code ) as CC from APOS_AR_CustSettlement";
                        cmd = new SqlCommand(cdblock, con);
                        con.Open();
                        int ab = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = ab.ToString();
                        string searchValue = textBox1.Text.Trim();
                        string combineblock = "select distinct Cust_Name,Cust_Code from APOS_AR_CustSettlement order By Cust_Name";
                        da = new SqlDataAdapter(combineblock, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                        dgvHELP.DataSource = dt;

                    }
                    // In this layout every day book entry is listed and sorted by its type. The
                    // code-first branch instead filters by POS and by dbtype.
                    if (this.Text == "Help for Reference No")
                    {
                        ActiveControl = textBox1;
                        string user = "select count(*) from APOS_DayBook_Management";
                        cmd = new SqlCommand(user, con);
                        con.Open();
                        int number1 = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = number1.ToString();
                        string searchValue = textBox1.Text.Trim();
                        string combine = "select DayBook_Type,Reference_No from APOS_DayBook_Management order by DayBook_Type";
                        cmd = new SqlCommand(combine, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "DayBook_Type";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }
                    // Employees are listed by name with no status filter, so inactive employees
                    // appear here. The code-first branch keeps only Status='Active'.
                    if (this.Text == "Help for Employee" || this.Text == "Employee Help for Purchase Order" || this.Text == "Employee Help for Purchase Entry"
                    || this.Text == "Employee Help for Purchase Non Entry" || this.Text == "Received Help for Transfer Internal")
                    {
                        ActiveControl = textBox1;
                        string usercode = "select count(*) from AUTO_Employee";
                        cmd = new SqlCommand(usercode, con);
                        con.Open();
                        int numberr = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = numberr.ToString();
                        string searchValue = textBox1.Text.Trim();
                        string combine = "select Employee_Name,Employee_Id from AUTO_Employee order by Employee_Name";
                        cmd = new SqlCommand(combine, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Employee_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Employee_Id";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Transfer issue reference numbers for the current location. The radio
                    // captions are renamed so the two search choices match the date and reference
                    // columns shown.
                    if (this.Text == "Help Ref No for Transfer Issue")
                    {
                        ActiveControl = textBox1;
                        string user = "select count(*) from APOS_Transfer_Issue where Location=@POS";
                        cmd = new SqlCommand(user, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        con.Open();
                        int p = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = p.ToString();
                        string searchValue = textBox1.Text.Trim();
                        // The code radio button now reads as the reference number and the
                        // description radio button as the date. This matches the code-first
                        // layout, where column 0 holds Reference_No and column 1 Date.
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        // DISTINCT is applied to the date and reference pair, so a reference
                        // stored under two dates gives two rows. Sorting by Date puts the oldest
                        // transfers first.
                        string combine = "select distinct Date,Reference_No from APOS_Transfer_Issue where Location=@POS order by Date";
                        cmd = new SqlCommand(combine, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }
                    // Same as the transfer issue block but reads APOS_Transfer_Receipt, filtered
                    // on Location for the current POS.
                    if (this.Text == "Help Ref No for Transfer Receipt")
                    {
                        ActiveControl = textBox1;
                        string user = "select count(*) from APOS_Transfer_Receipt where Location=@POS";
                        cmd = new SqlCommand(user, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        con.Open();
                        int p = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = p.ToString();
                        string searchValue = textBox1.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        string combine = "select distinct Date,Reference_No from APOS_Transfer_Receipt where Location=@POS order by Date";
                        cmd = new SqlCommand(combine, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }
                    // Internal transfers are filtered on From_Location, so only transfers sent
                    // from this POS are counted and listed.
                    if (this.Text == "Reference No Help for Transfer Internal")
                    {
                        ActiveControl = textBox1;
                        string user = "select count(*) from APOS_Transfer_Internal where From_Location=@POS";
                        cmd = new SqlCommand(user, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        con.Open();
                        int p = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = p.ToString();
                        string searchValue = textBox1.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        string combine = "select distinct Date,Reference_No from APOS_Transfer_Internal where From_Location=@POS order by Date";
                        cmd = new SqlCommand(combine, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }
                    // Purchase entry references are filtered by location, session and firm
                    // together. The count and the list both use all three parameters, so they
                    // cover the same rows before DISTINCT.
                    if (this.Text == "Reference No Help for Purchase Entry" || this.Text == "Reference No Help for Purchase Entry Report")
                    {
                        ActiveControl = textBox1;
                        string user = "select count(*) from APOS_PurchaseEntry where Location=@POS and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(user, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        // The session is turned into text like the POS value. The list command
                        // below passes the same field again, because every SqlCommand needs its
                        // own parameter collection.
                        cmd.Parameters.AddWithValue("@Session", ParamText(this.session));
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int p = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = p.ToString();
                        string searchValue = textBox1.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Pur. Entry No";
                        // Sorted by purchase entry number. The label "Pur. Entry No" given to the
                        // description radio button matches column 0 in this layout.
                        string combine = "select distinct Pur_EntryNo,Reference_No from APOS_PurchaseEntry where Location=@POS and Session=@Session and Firm=@Firm order by Pur_EntryNo";
                        cmd = new SqlCommand(combine, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        cmd.Parameters.AddWithValue("@Session", ParamText(session));
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Purchase EntryNo.";
                        dgvHELP.Columns[0].DataPropertyName = "Pur_EntryNo";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Non-entry purchases are filtered only on Location, without the session and
                    // firm filters used for purchase entries.
                    if (this.Text == "Reference No Help for Purchase Non Entry")
                    {
                        ActiveControl = textBox1;
                        string user = "select count(*) from APOS_PurchaseNonEntry where Location=@POS";
                        cmd = new SqlCommand(user, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        con.Open();
                        int p = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = p.ToString();
                        string searchValue = textBox1.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Pur. Entry No";
                        string combine = "select distinct Pur_EntryNo,Reference_No from APOS_PurchaseNonEntry where Location=@POS order by Pur_EntryNo";
                        cmd = new SqlCommand(combine, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Purchase EntryNo.";
                        dgvHELP.Columns[0].DataPropertyName = "Pur_EntryNo";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Wastage records are matched on POS_Code, not on Location, and listed by
                    // date.
                    if (this.Text == "Reference No Help for Wastage")
                    {
                        ActiveControl = textBox1;
                        string user = "select count(*) from APOS_Wastage where POS_Code=@POS";
                        cmd = new SqlCommand(user, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        con.Open();
                        int p = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = p.ToString();
                        string searchValue = textBox1.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        string combine = "select distinct Date,Reference_No from APOS_Wastage where POS_Code=@POS order by Date";
                        cmd = new SqlCommand(combine, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Purchase orders for this location are shown with the order number in column
                    // 0, sorted by that number.
                    if (this.Text == "Reference No Help for Purchase Order")
                    {
                        ActiveControl = textBox1;
                        string user = "select count(*) from APOS_PurchaseOrder where Location=@POS";
                        cmd = new SqlCommand(user, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        con.Open();
                        int p = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = p.ToString();
                        string searchValue = textBox1.Text.Trim();
                        rbtnCode.Text = "Reference No.";
                        rbtnDesc.Text = "Pur. OrderNo";
                        string combine = "select distinct Pur_OrderNo,Reference_No from APOS_PurchaseOrder where Location=@POS order by Pur_OrderNo";
                        cmd = new SqlCommand(combine, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Purchase OrderNo.";
                        dgvHELP.Columns[0].DataPropertyName = "Pur_OrderNo";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Returns are matched on POS_Code and listed by date, with the same radio
                    // captions as the transfer blocks.
                    if (this.Text == "Reference No Help for Return")
                    {
                        ActiveControl = textBox1;
                        string user = "select count(*) from APOS_Return where POS_Code=@POS";
                        cmd = new SqlCommand(user, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        con.Open();
                        int p = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = p.ToString();
                        string searchValue = textBox1.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        string combine = "select distinct Date,Reference_No from APOS_Return where POS_Code=@POS order by Date";
                        cmd = new SqlCommand(combine, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }

                }
                else
                {
                    // Customer captions in the code-first layout. "Customer Code for Bill Modify",
                    // "Customer Code for Bill Operation" and "SR CUST" are handled in a block of
                    // their own below that runs the same query.
                    if (this.Text == "Order Booking"
                        || this.Text == "Customer Code for Bill Cancellation" || this.Text == "Customer Code help for Undo Bill" || this.Text == "From Customer Help" || this.Text == "To Customer Help" || this.Text == "Customer Ledger Help"
                    || this.Text == "Cust Code Help For GC" || this.Text == "Cust Code Help For ToGC" || this.Text == "Cust Code Help For FCUSTAMT"
                    || this.Text == "Cust Code Help For TCUSTAMT")
                    {
                        ActiveControl = textBox1;
                        string cd = "select count(*) from APOS_Customer";
                        cmd = new SqlCommand(cd, con);
                        con.Open();
                        int k = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = k.ToString();
                        string searchValue = textBox1.Text.Trim();
                        string combine = "select Cust_Code,Cust_Name from APOS_Customer order by Cust_Code";
                        cmd = new SqlCommand(combine, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        // Only the bound fields are set here. The header texts stay as they were,
                        // so the code-first layout shows whatever headers the grid already has.
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Code-first version of the identifier-aware customer list. Here the extra
                    // column is reached by index and not by name.
                    if (Text == "Customer Profile" || Text == "POS Billing" || Text == "Customer Code Help for AR Settlement")
                    {
                        if (searchcustid == "True")
                        {
                            // The identifier column is added before binding, so it exists when
                            // Columns[2] is addressed below.
                            dgvHELP.Columns.Add("Cust_ID", "Cust. ID.");
                            rbtnCustId.Visible = true;
                            ActiveControl = textBox1;
                            string cd1 = "select count(*) from APOS_Customer";
                            cmd = new SqlCommand(cd1, con);
                            con.Open();
                            int k1 = (int)cmd.ExecuteScalar();
                            con.Close();
                            textBox2.Text = k1.ToString();
                            string searchValue1 = textBox1.Text.Trim();
                            string combine1 = "select Cust_Code,Cust_Name,Cust_Identifier from APOS_Customer order by Cust_Code";
                            cmd = new SqlCommand(combine1, con);
                            da = new SqlDataAdapter(cmd);
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                            // Columns[2] is the added identifier column only if the grid had
                            // exactly two columns before the Add call. With more designer columns,
                            // a different column would receive Cust_Identifier.
                            dgvHELP.Columns[2].DataPropertyName = "Cust_Identifier";
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else
                        {
                            ActiveControl = textBox1;
                            string cd1 = "select count(*) from APOS_Customer";
                            cmd = new SqlCommand(cd1, con);
                            con.Open();
                            int k1 = (int)cmd.ExecuteScalar();
                            con.Close();
                            textBox2.Text = k1.ToString();
                            string searchValue1 = textBox1.Text.Trim();
                            string combine1 = "select Cust_Code,Cust_Name from APOS_Customer order by Cust_Code";
                            cmd = new SqlCommand(combine1, con);
                            da = new SqlDataAdapter(cmd);
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                    }
                    // Same count and code-sorted list as the first customer block of this layout,
                    // kept as a separate block for these three captions.
                    if (this.Text == "Customer Code for Bill Modify" || this.Text == "Customer Code for Bill Operation" || this.Text == "SR CUST")
                    {
                        ActiveControl = textBox1;
                        string cd1 = "select count(*) from APOS_Customer";
                        cmd = new SqlCommand(cd1, con);
                        con.Open();
                        int k1 = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = k1.ToString();
                        string searchValue1 = textBox1.Text.Trim();
                        string combine1 = "select Cust_Code,Cust_Name from APOS_Customer order by Cust_Code";
                        cmd = new SqlCommand(combine1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Active items from every firm, sorted by Item_Code as plain text, so "A10"
                    // comes before "A2". The Sale/Purchase, CheckList, Item Wise Ledger and Stock
                    // Status on Date captions appear only in this layout, so in the description
                    // layout they get no rows.
                    if (this.Text == "Help for Change Item Code" || this.Text == "Help for Physical Stock"
                    || this.Text == "Help for MRN" || this.Text == "Help for Gate Entry" || this.Text == "Help for Wastage" || this.Text == "Help for Return"
                    || this.Text == "From Code Help for Stock Register" || this.Text == "To Code Help for Stock Register"
                    || this.Text == "From Item Code Help For Sale/Purchase" || this.Text == "To Item Code Help For Sale/Purchase" || this.Text == "From Item Code Help For CheckList" || this.Text == "To Item Code Help For CheckList"
                    || this.Text == "From Code Help for Item Wise Ledger" || this.Text == "To Code Help for Item Wise Ledger"
                    || this.Text == "From Code Help for Stock Status on Date" || this.Text == "To Code Help for Stock Status on Date" || this.Text == "From Item Help for Item Quantity" || this.Text == "To Item Help for Item Quantity")
                    {
                        ActiveControl = textBox1;
                        // The count covers all items, inactive ones included, while the list keeps
                        // only Active='Y'. A table with 10 items, 3 of them inactive, shows 10 in
                        // textBox2 and at most 7 rows.
                        string itemcd1 = "select count(*) from APOS_Item_Master";
                        cmd = new SqlCommand(itemcd1, con);
                        con.Open();
                        int l4 = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = l4.ToString();
                        string searchValue1 = textBox1.Text.Trim();
                        string itemcombine1 = "select distinct Item_Code,Description from APOS_Item_Master where Active='Y' order by Item_Code ";
                        cmd = new SqlCommand(itemcombine1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Active items of the current firm, sorted with the prefix-then-number
                    // expression below so numbered codes appear in numeric order. DISTINCT is not
                    // used here, so repeated rows appear as they are stored.
                    if (this.Text == "Help for From Item Code" || this.Text == "Help for To Item Code"
                    || this.Text == "Help Purchase From Item Code" || this.Text == "Help Purchase To Item Code" || this.Text == "Help RI From Item Code" || this.Text == "Help RI To Item Code"
                    || this.Text == "Help for Bar Printing" || this.Text == "Help for Transfer Internal"
                    || this.Text == "From Code Help for Quantity on Hand" || this.Text == "To Code Help for Quantity on Hand"
                    || this.Text == "From Code Help for Stock Item" || this.Text == "To Code Help for Stock Item")
                    {
                        ActiveControl = textBox1;
                        string itemcd2 = "select count(*) from APOS_Item_Master where Firm=@Firm";
                        cmd = new SqlCommand(itemcd2, con);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int l5 = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = l5.ToString();
                        string searchValue1 = textBox1.Text.Trim();
                        // This sorts by the letter prefix first and then by the numeric tail. For
                        // "AB12", PATINDEX gives 3, LEFT takes "AB" and the SUBSTRING from
                        // position 3 converts "12" to 12, so "AB2" sorts before "AB10". A code
                        // with no digit sorts by its letters alone, and any text after the first
                        // run of digits only breaks ties.
                        string itemcombine1 = "select Item_Code,Description from APOS_Item_Master where Firm=@Firm and Active='Y' order by LEFT(Item_Code,PATINDEX('%[0-9]%',Item_Code + '0')-1), CONVERT(INT,LEFT(SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code + '0'),LEN(Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code + '0'),LEN(Item_Code)) + 'x')-1)), Item_Code";
                        // A digit run longer than int can hold, such as a 12-digit tail, makes
                        // CONVERT fail on the server. The SqlException handler then shows the
                        // error box and the grid is not rebound.
                        cmd = new SqlCommand(itemcombine1, con);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }
                    // These captions use the firm-filtered active item list with the same numeric
                    // ordering. In the description layout the same captions list distinct
                    // description-code pairs sorted by description.
                    if (this.Text == "Item Code Help" || this.Text == "Help on From Item Supplier Wise Code" || this.Text == "Help on To Item Supplier Wise Code"
                    || this.Text == "Help for Transfer Receipt"
                    || this.Text == "Help for Transfer Issue" || this.Text == "Item Help for Purchase Order" || this.Text == "Item Help for Purchase Entry" || this.Text == "Item Help for Purchase Non Entry"
                    || this.Text == "From Item Help for Stock Status" || this.Text == "To Item Help for Stock Status")
                    {
                        ActiveControl = textBox1;
                        string itemcd3 = "select count(*) from APOS_Item_Master where Firm=@Firm";
                        cmd = new SqlCommand(itemcd3, con);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int l7 = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = l7.ToString();
                        string searchValue1 = textBox1.Text.Trim();

                        // Uses the same prefix-then-number ordering as the other Firm-filtered
                        // item list.
                        string itemcombine3 = "select Item_Code,Description from APOS_Item_Master where Active='Y' and Firm=@Firm order by LEFT(Item_Code,PATINDEX('%[0-9]%',Item_Code + '0')-1), CONVERT(INT,LEFT(SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code + '0'),LEN(Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code + '0'),LEN(Item_Code)) + 'x')-1)), Item_Code";
                        cmd = new SqlCommand(itemcombine3, con);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // The combo caption lists distinct active items from all firms, sorted by code
                    // as plain text, unlike the firm-filtered lists above.
                    if (this.Text == "Item Code Help Combo")
                    {
                        ActiveControl = textBox1;
                        string itemcd4 = "select count(*) from APOS_Item_Master";
                        cmd = new SqlCommand(itemcd4, con);
                        con.Open();
                        int l8 = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = l8.ToString();
                        string searchValue1 = textBox1.Text.Trim();
                        string itemcombine4 = "select distinct Item_Code,Description from APOS_Item_Master where Active='Y' order by Item_Code";
                        cmd = new SqlCommand(itemcombine4, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();


                    }

                    // Active items of the current POS, sorted by code as plain text. As in the
                    // description layout, the count covers the whole item table.
                    if (this.Text == "Item Code for Bill Modify" || Text == "Code" || Text == "Item Code" || Text == "Item Code for Bill Refund" || Text == "SR Code")
                    {
                        ActiveControl = textBox1;
                        string itemcd5 = "select count(*) from APOS_Item_Master";
                        cmd = new SqlCommand(itemcd5, con);
                        con.Open();
                        int l9 = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = l9.ToString();
                        string searchValue1 = textBox1.Text.Trim();
                        string itemcombine5 = "select distinct Item_Code,Description from APOS_Item_Master where Active='Y' and POS_Code=@POS order by Item_Code";
                        cmd = new SqlCommand(itemcombine5, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // The three category captions each run their own block with the same count and
                    // code-sorted query. A change to one should be made in all three to keep them
                    // alike.
                    if (Text == "Category")
                    {
                        ActiveControl = textBox1;
                        string catcd = "select count(*) from APOS_Item_Category_Master";
                        cmd = new SqlCommand(catcd, con);
                        con.Open();
                        int l10 = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = l10.ToString();
                        string searchValue2 = textBox1.Text.Trim();
                        string catcombine = "select Item_Code,Item_Description from APOS_Item_Category_Master order by Item_Code";
                        cmd = new SqlCommand(catcombine, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Same category list as the "Category" caption, bound again for this caption.
                    if (this.Text == "Help on Category Code")
                    {
                        ActiveControl = textBox1;
                        string catcd = "select count(*) from APOS_Item_Category_Master";
                        cmd = new SqlCommand(catcd, con);
                        con.Open();
                        int l11 = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = l11.ToString();
                        string searchValue3 = textBox1.Text.Trim();
                        string catcombine = "select Item_Code,Item_Description from APOS_Item_Category_Master order by Item_Code";
                        cmd = new SqlCommand(catcombine, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Same category list as the two blocks above, for this caption.
                    if (this.Text == "Help for Category Code")
                    {
                        ActiveControl = textBox1;
                        string catcd = "select count(*) from APOS_Item_Category_Master";
                        cmd = new SqlCommand(catcd, con);
                        con.Open();
                        int l12 = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = l12.ToString();
                        string searchValue3 = textBox1.Text.Trim();
                        string catcombine = "select Item_Code,Item_Description from APOS_Item_Category_Master order by Item_Code";
                        cmd = new SqlCommand(catcombine, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Supplier captions in the code-first layout, sorted by supplier code. This
                    // list accepts more captions than the description layout.
                    if (this.Text == "Help on Supplier Code" || this.Text == "Supplier Code Help for AR Settlement"
                    || this.Text == "Help for Supplier" || this.Text == "Supplier Help for Purchase Order" || this.Text == "Supplier Help for Purchase Entry"
                    || this.Text == "From Supplier Code Help For CheckList" || this.Text == "To Supplier Code Help For CheckList"
                    || this.Text == "Help on From Supplier Code" || this.Text == "Help on To Supplier Code" || this.Text == "Help on From Supplier Wise Code" || this.Text == "Help on To Supplier Wise Code")
                    {
                        ActiveControl = textBox1;
                        string cd1 = "select count(*) from APOS_Supplier_Master";
                        cmd = new SqlCommand(cd1, con);
                        con.Open();
                        int k1 = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = k1.ToString();
                        string searchValue1 = textBox1.Text.Trim();
                        string combine1 = "select Supplier_Code,Supplier_Name from APOS_Supplier_Master order by Supplier_Code";
                        cmd = new SqlCommand(combine1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Supplier_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Supplier_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Settlement modes with the code in column 0, sorted by code.
                    if (this.Text == "Help on Settlement Mode")
                    {
                        ActiveControl = textBox1;
                        string ab = "select count(*) from APOS_Settlement_Master";
                        cmd = new SqlCommand(ab, con);
                        con.Open();
                        int a9 = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = a9.ToString();
                        string searchValue = textBox1.Text.Trim();
                        string combine = "select Settlement_Code,Description from APOS_Settlement_Master order by Settlement_Code";
                        cmd = new SqlCommand(combine, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Settlement_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }
                    // Units of measure with the code in column 0, sorted by code.
                    if (this.Text == "Help on UOM Code")
                    {
                        ActiveControl = textBox1;
                        string ar = "select count(*) from AUTO_UOM";
                        cmd = new SqlCommand(ar, con);
                        con.Open();
                        int a11 = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = a11.ToString();
                        string searchValue = textBox1.Text.Trim();
                        string combine = "select UOM_Code,Description from AUTO_UOM order by UOM_Code";
                        cmd = new SqlCommand(combine, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "UOM_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Ledger parties sorted by customer code. Unlike the nearby blocks, this one
                    // does not clear the selection, so the grid's default first-cell selection
                    // stays.
                    if (Text == "PARTY LEDGER HELP")
                    {
                        ActiveControl = textBox1;
                        string cdblock = "select count(Distinct Cust_Code ) as CC from APOS_AR_CustSettlement";
                        cmd = new SqlCommand(cdblock, con);
                        con.Open();
                        int ab = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = ab.ToString();
                        string searchValue = textBox1.Text.Trim();
                        string combineblock = "select distinct Cust_Code,Cust_Name from APOS_AR_CustSettlement order By Cust_Code";
                        da = new SqlDataAdapter(combineblock, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                        dgvHELP.DataSource = dt;
                    }
                    // The list is filtered by POS and day book type, but the count covers every
                    // day book row. The list has no ORDER BY, so its row order is not fixed by the
                    // query.
                    if (this.Text == "Help for Reference No")
                    {
                        ActiveControl = textBox1;
                        string user = "select count(*) from APOS_DayBook_Management";
                        cmd = new SqlCommand(user, con);
                        con.Open();
                        int number1 = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = number1.ToString();
                        string searchValue = textBox1.Text.Trim();
                        string combine = "select Reference_No,DayBook_Type from APOS_DayBook_Management where POS_Code=@POS and DayBook_Type=@DayBookType";
                        cmd = new SqlCommand(combine, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        // dbtype selects which kind of day book entry is offered. It is sent as
                        // text through ParamText like the POS value.
                        cmd.Parameters.AddWithValue("@DayBookType", ParamText(dbtype));
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].DataPropertyName = "DayBook_Type";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }
                    // Only employees whose Status is exactly 'Active' are listed, but the count
                    // includes every employee. Ten employees with two inactive give 10 in textBox2
                    // and 8 rows.
                    if (this.Text == "Help for Employee" || this.Text == "Employee Help for Purchase Order" || this.Text == "Employee Help for Purchase Entry"
                    || this.Text == "Employee Help for Purchase Non Entry" || this.Text == "Received Help for Transfer Internal")
                    {
                        ActiveControl = textBox1;
                        string usercode = "select count(*) from AUTO_Employee";
                        cmd = new SqlCommand(usercode, con);
                        con.Open();
                        int numberr = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = numberr.ToString();
                        string searchValue = textBox1.Text.Trim();
                        string combine = "select Employee_Id,Employee_Name from AUTO_Employee where Status='Active' order by Employee_Id";
                        cmd = new SqlCommand(combine, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Employee_Id";
                        dgvHELP.Columns[1].DataPropertyName = "Employee_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Code-first transfer issue list: reference number first, then date. With no
                    // ORDER BY, the server does not guarantee any row order.
                    if (this.Text == "Help Ref No for Transfer Issue")
                    {
                        ActiveControl = textBox1;
                        string user = "select count(*) from APOS_Transfer_Issue where Location=@POS";
                        cmd = new SqlCommand(user, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        con.Open();
                        int p = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = p.ToString();
                        string searchValue = textBox1.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        string combine = "select distinct Reference_No,Date from APOS_Transfer_Issue where Location=@POS";
                        cmd = new SqlCommand(combine, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        // Headers are set here, unlike most code-first blocks, because these
                        // columns hold a reference number and a date and not the usual code and
                        // description.
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }
                    // Same as the transfer issue block but reads transfer receipts for this
                    // location.
                    if (this.Text == "Help Ref No for Transfer Receipt")
                    {
                        ActiveControl = textBox1;
                        string user = "select count(*) from APOS_Transfer_Receipt where Location=@POS";
                        cmd = new SqlCommand(user, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        con.Open();
                        int p = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = p.ToString();
                        string searchValue = textBox1.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        string combine = "select distinct Reference_No,Date from APOS_Transfer_Receipt where Location=@POS";
                        cmd = new SqlCommand(combine, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }
                    // Internal transfers are again matched on From_Location, listed with the
                    // reference number first.
                    if (this.Text == "Reference No Help for Transfer Internal")
                    {
                        ActiveControl = textBox1;
                        string user = "select count(*) from APOS_Transfer_Internal where From_Location=@POS";
                        cmd = new SqlCommand(user, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        con.Open();
                        int p = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = p.ToString();
                        string searchValue = textBox1.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        string combine = "select distinct Reference_No,Date from APOS_Transfer_Internal where From_Location=@POS";
                        cmd = new SqlCommand(combine, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }
                    // Purchase entries are filtered by location, session and firm, with the
                    // reference number in column 0. Without ORDER BY, the row order is not fixed.
                    if (this.Text == "Reference No Help for Purchase Entry" || this.Text == "Reference No Help for Purchase Entry Report")
                    {
                        ActiveControl = textBox1;
                        string user = "select count(*) from APOS_PurchaseEntry where Location=@POS and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(user, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        cmd.Parameters.AddWithValue("@Session", ParamText(this.session));
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int p = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = p.ToString();
                        string searchValue = textBox1.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Pur. Entry No";
                        string combine = "select distinct Reference_No,Pur_EntryNo from APOS_PurchaseEntry where Location=@POS and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(combine, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        cmd.Parameters.AddWithValue("@Session", ParamText(this.session));
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "PurchaseEntry No";
                        dgvHELP.Columns[1].DataPropertyName = "Pur_EntryNo";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Non-entry purchases are filtered only by location, with the reference number
                    // first.
                    if (this.Text == "Reference No Help for Purchase Non Entry")
                    {
                        ActiveControl = textBox1;
                        string user = "select count(*) from APOS_PurchaseNonEntry where Location=@POS";
                        cmd = new SqlCommand(user, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        con.Open();
                        int p = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = p.ToString();
                        string searchValue = textBox1.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Pur. Entry No";
                        string combine = "select distinct Reference_No,Pur_EntryNo from APOS_PurchaseNonEntry where Location=@POS";
                        cmd = new SqlCommand(combine, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "PurchaseEntry No";
                        dgvHELP.Columns[1].DataPropertyName = "Pur_EntryNo";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Wastage references are matched on POS_Code, with the reference number first
                    // and the date second.
                    if (this.Text == "Reference No Help for Wastage")
                    {
                        ActiveControl = textBox1;
                        string user = "select count(*) from APOS_Wastage where POS_Code=@POS";
                        cmd = new SqlCommand(user, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        con.Open();
                        int p = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = p.ToString();
                        string searchValue = textBox1.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        string combine = "select distinct Reference_No,Date from APOS_Wastage where POS_Code=@POS";
                        cmd = new SqlCommand(combine, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Purchase orders for this location, with the reference number first and the
                    // order number second.
                    if (this.Text == "Reference No Help for Purchase Order")
                    {
                        ActiveControl = textBox1;
                        string user = "select count(*) from APOS_PurchaseOrder where Location=@POS";
                        cmd = new SqlCommand(user, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        con.Open();
                        int p = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = p.ToString();
                        string searchValue = textBox1.Text.Trim();
                        rbtnCode.Text = "Reference No.";
                        rbtnDesc.Text = "Pur. OrderNo";
                        string combine = "select distinct Reference_No,Pur_OrderNo from APOS_PurchaseOrder where Location=@POS";
                        cmd = new SqlCommand(combine, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "PurchaseOrder No";
                        dgvHELP.Columns[1].DataPropertyName = "Pur_OrderNo";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Returns for this POS, with the reference number first and the date second.
                    // This is the last caption block, so its binding stands whenever its caption
                    // matches.
                    if (this.Text == "Reference No Help for Return")
                    {
                        ActiveControl = textBox1;
                        string user = "select count(*) from APOS_Return where POS_Code=@POS";
                        cmd = new SqlCommand(user, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        con.Open();
                        int p = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = p.ToString();
                        string searchValue = textBox1.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        string combine = "select distinct Reference_No,Date from APOS_Return where POS_Code=@POS";
                        cmd = new SqlCommand(combine, con);
                        cmd.Parameters.AddWithValue("@POS", ParamText(pos));
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }

                }

            }
            catch (SqlException sqex)
            {
                // A database failure stops the load. The box shows fixed text, and the exception's
                // details are not displayed. Whatever binding was already done before the failure
                // stays on the grid.
                sqex.ToString(); MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }
            catch (Exception ex)
            {
                // Any other failure, such as a missing grid column or a failed cast, gets the same
                // box and also ends the load early.
                ex.ToString(); MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }
            finally
            {
                // Runs after a normal finish and after either catch block's return. It closes a
                // connection left open when ExecuteScalar or Fill threw between Open and Close,
                // and closing an already closed SqlConnection raises no error.
                con.Close();
            }
        }
    }
}
