/*
 * Moves item data between the SQL Server tables and Excel workbooks. btnBlank_Click writes
 * BlankFormat.xlsx, an Inventory sheet whose first row names 21 columns. btnImport_Click copies
 * that template to Import.xlsx and fills it with joined item and rate rows. btnExport_Click reads
 * a chosen workbook's Inventory sheet back row by row: each row is normalised and validated, given
 * a location, and upserted into APOS_Item_Master, APOS_TempRate and APOS_PurchaseMaster in that
 * order. All steps share one SqlConnection that each opens and closes in turn, and the firm name
 * parsed from the owner's title in Load keys all three upserts.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.IO;
using System.Data.OleDb;
using System.Text.RegularExpressions;

namespace POS
{
    public partial class ImportMenuItems : Form
    {
        /// <summary>
        /// Shared by every query and upsert in the form. Each step opens it and closes it again
        /// before the next Open, because opening an already open SqlConnection throws
        /// InvalidOperationException.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Reused across methods: each query replaces the adapter, command and dataset, so their
        /// contents only describe the most recent query.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        DataSet ds;
        /// <summary>
        /// State passed from btnExport_Click's setup queries to its row loop and the upserts. firm
        /// is the key taken from the owner's title; effectfrom and expirydate are date text;
        /// searchcustid and ams hold two settings' Active flags as text; assignloc is the fallback
        /// location and deflocation the current row's location.
        /// </summary>
        public string data, deflocation,Expire, expirydate,ams,effectfrom,searchcustid,assignloc,firm,idisctype;
        /// <summary>
        /// Row and column counters for btnImport_Click's copy loop.
        /// </summary>
        public int i, j;

        public ImportMenuItems()
        {
            // con is built from the connection string that dlac.SqlCon carries once
            // CreateConnection has run, before the designer controls are created.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stops the dialog from being moved. A system command whose value, with its low four bits
        /// masked off, equals SC_MOVE is dropped without reaching base.WndProc, so neither a
        /// title-bar drag nor the system menu's Move can reposition the form. Every other message
        /// goes to the base handler unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x112;
            int SC_MOVE = 0xF010;

            switch (m.Msg)
            {
                case WM_SYSCOMMAND:
                    // Masking keeps only the command bits, so any WParam from 0xF010 to 0xF01F
                    // compares equal to SC_MOVE and is swallowed.
                    if ((m.WParam.ToInt32() & 0xFFF0) == SC_MOVE)
                        return;
                    break;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Sets the default folder and extracts the firm name that every upsert uses as part of its
        /// row key.
        /// </summary>
        private void ImportMenuItems_Load(object sender, EventArgs e)
        {
            // Owner must be a Login form, or this cast throws InvalidCastException before the rest
            // of Load runs.
            Login log = (Login)this.Owner;
            // Default folder for btnBlank_Click and btnImport_Click. btnExport_Click instead needs
            // the path of a workbook file here, normally chosen with button4.
            textBox1.Text = "D:\\MenuItems";

            string title = Owner.Text;
            int index = title.IndexOf("->");
            // The firm is the text between "->" and the next double space, trimmed. Example: for
            // "Home->North  Admin", index is 4 and the name starts at 6. The double space is at
            // 11, so count is 5 and firm is "North". With no double space after "->", IndexOf
            // returns -1, count goes negative and Substring throws.
            int count = title.IndexOf("  ", index + 2) - (index + 2);
            firm = title.Substring(index + 2, count).Trim();
        }

        /// <summary>
        /// Writes every item that has a matching rate row to Import.xlsx. BlankFormat.xlsx in the
        /// same folder serves as the template, so the header row and page setup come from
        /// btnBlank_Click.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                // The 21 columns follow the template's captions from A (Item Code) to U (POS
                // Code). btnExport_Click reads the same order by ordinal, so an exported file can
                // be imported again. The inner join on both Item_Code and POS_Code leaves out
                // items with no APOS_TempRate row for their POS code.
                string fstquery = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Short_Code,APOS_Item_Master.Alias_Name,APOS_Item_Master.Item_Category,APOS_Item_Master.Item_Group,APOS_Item_Master.Brand,APOS_Item_Master.UOM,APOS_Item_Master.Size,APOS_Item_Master.BarCode,APOS_Item_Master.EANCode,APOS_Item_Master.MRP,APOS_Item_Master.Purchase_Cost,APOS_Item_Master.Purchase_Tax,APOS_Item_Master.Opening_Balance,APOS_Item_Master.Free_Qty,APOS_TempRate.Rate_F,APOS_TempRate.Rate_S,APOS_TempRate.Rate_T,APOS_Item_Master.Tax,APOS_Item_Master.POS_Code from APOS_Item_Master INNER JOIN APOS_TempRate on APOS_Item_Master.Item_Code=APOS_TempRate.Item_Code and APOS_Item_Master.POS_Code=APOS_TempRate.POS_Code";
                this.da = new SqlDataAdapter(fstquery, con);
                this.ds = new DataSet();
                // con is closed at this point, so Fill opens and closes it itself.
                this.da.Fill(ds);
                // textBox1 is read as a folder path here.
                DirectoryInfo dirs = new DirectoryInfo(textBox1.Text.Trim());

                if (!dirs.Exists)
                    MessageBox.Show("First click on a Blank Format then click on Import");

                FileInfo informat = new FileInfo(dirs.FullName + @"\BlankFormat.xlsx");
                FileInfo delexcel = new FileInfo(dirs.FullName + @"\Import.xlsx");
                // An old Import.xlsx is deleted so the package is built fresh from the template.
                // The FileInfo is then recreated, because a FileInfo caches its state and would
                // still describe the deleted file.
                if (delexcel.Exists)
                {
                    delexcel.Delete();
                    delexcel = new FileInfo(dirs.FullName + @"\Import.xlsx");
                }
                // The two-argument constructor creates a new package for Import.xlsx from the
                // template file's contents. Nothing reaches the disk until Save.
                using (ExcelPackage pck = new OfficeOpenXml.ExcelPackage(delexcel, informat))
                {
                    // The template's sheet at index 1 receives the data; its row 1 already holds
                    // the captions.
                    var ws1 = pck.Workbook.Worksheets[1];
                    // Result row i goes to sheet row i + 2 and column j to sheet column j + 1,
                    // because cell addresses start at 1 and row 1 holds the headers. Example: the
                    // first result row's Item_Code lands in A2 and its POS_Code in U2.
                    for (i = 0; i <= (ds.Tables[0].Rows.Count - 1); i++)
                    {
                        for (j = 0; j <= (ds.Tables[0].Columns.Count - 1); j++)
                        {
                            // Every value is stored as its ToString text, so numbers reach the
                            // sheet as text cells and database nulls become empty strings.
                            data = ds.Tables[0].Rows[i].ItemArray[j].ToString();
                            ws1.Cells[i + 2, j + 1].Value = data;
                        }
                    }
                    // Saves the sheet in normal view rather than page-layout view.
                    ws1.View.PageLayoutView = false;
                    pck.Save();
                    MessageBox.Show("Data Exported successfully");
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                // Every failure in this method, SQL errors included, shows this same message.
                MessageBox.Show("Please first create a blank format");
            }
        }

        /// <summary>
        /// Creates the folder if needed and writes BlankFormat.xlsx: one sheet whose first row
        /// names the 21 columns that btnImport_Click fills and btnExport_Click reads by position.
        /// </summary>
        private void btnBlank_Click(object sender, EventArgs e)
        {
            try
            {
                string fstquery = "select * from APOS_Item_Master";
                this.da = new SqlDataAdapter(fstquery, con);
                this.ds = new DataSet();
                this.da.Fill(ds);
                // CreateDirectory leaves an existing folder as it is, so repeated clicks reuse the
                // same folder.
                System.IO.Directory.CreateDirectory(textBox1.Text.Trim());

                DirectoryInfo dirs = new DirectoryInfo(textBox1.Text.Trim());

                if (!dirs.Exists)
                    MessageBox.Show("Output Directory doesn't Exist.Please Create Directory on this location");

                FileInfo informat = new FileInfo(dirs.FullName + @"\BlankFormat.xlsx");
                // An existing template is deleted so the package starts empty. If the workbook is
                // open elsewhere the delete throws, and the general catch below shows its "might
                // be open" message.
                if (informat.Exists)
                {
                    informat.Delete();
                    informat = new FileInfo(dirs.FullName + @"\BlankFormat.xlsx");
                }

                using (ExcelPackage pck = new OfficeOpenXml.ExcelPackage(informat))
                {
                    // The sheet must be named Inventory, because btnExport_Click queries
                    // [Inventory$] by that name. The captions that follow must stay in the same
                    // order as the export query's columns and the import's ordinals 0 to 20.
                    var ws1 = pck.Workbook.Worksheets.Add("Inventory");
                    ws1.Cells[1, 1].Value = "Item Code";
                    ws1.Cells[1, 2].Value = "Item Description";
                    ws1.Cells[1, 3].Value = "Short Code";
                    ws1.Cells[1, 4].Value = "Alias Name";
                    ws1.Cells[1, 5].Value = "Item Category";
                    ws1.Cells[1, 6].Value = "Item Group";
                    ws1.Cells[1, 7].Value = "Brand";
                    ws1.Cells[1, 8].Value = "UOM";
                    ws1.Cells[1, 9].Value = "Size";
                    ws1.Cells[1, 10].Value = "BarCode";
                    ws1.Cells[1, 11].Value = "EAN Code";
                    ws1.Cells[1, 12].Value = "MRP";
                    ws1.Cells[1, 13].Value = "Purchase Rate";
                    ws1.Cells[1, 14].Value = "Purchase Tax";
                    ws1.Cells[1, 15].Value = "Opening Balance";
                    ws1.Cells[1, 16].Value = "Free Qty";
                    ws1.Cells[1, 17].Value = "First Rate";
                    ws1.Cells[1, 18].Value = "Second Rate";
                    ws1.Cells[1, 19].Value = "Third Rate";
                    ws1.Cells[1, 20].Value = "Tax";
                    ws1.Cells[1, 21].Value = "POS Code";
                    // Styles the header row, A1 through U1, one cell per caption above.
                    using (ExcelRange Rng = ws1.Cells[1, 1, 1, 21])
                    {
                        Rng.Style.Font.Bold = true;
                        Rng.Style.Fill.PatternType = ExcelFillStyle.Solid;
                        Rng.Style.Fill.BackgroundColor.SetColor(Color.Azure);
                        Rng.Style.Font.Color.SetColor(Color.Black);
                    }
                    // Excel header codes: &24 sets the font size, &U underlines, and the quoted
                    // part picks the font and style for the title text.
                    ws1.HeaderFooter.OddHeader.CenteredText = "&24&U&\"Arial,Regular Bold\" Menu Items";
                    // add the page number to the footer plus the total number of pages
                    ws1.HeaderFooter.OddFooter.RightAlignedText =
                    string.Format("Page {0} of {1}", ExcelHeaderFooter.PageNumber, ExcelHeaderFooter.NumberOfPages);
                    // add the sheet name to the footer
                    ws1.HeaderFooter.OddFooter.CenteredText = ExcelHeaderFooter.SheetName;
                    // add the file path to the footer
                    ws1.HeaderFooter.OddFooter.LeftAlignedText = ExcelHeaderFooter.FilePath + ExcelHeaderFooter.FileName;
                    // Workbook metadata only; import and export never read these properties.
                    pck.Workbook.Properties.Title = "Inventory";
                    pck.Workbook.Properties.Author = "Storeware";
                    pck.Workbook.Properties.Comments = "This excel sheet for Menu Items";
                    pck.Workbook.Properties.Company = "TELRONO";
                    pck.Save();
                    MessageBox.Show("Blank Format created Successfully");
                }
            }
            catch (SqlException sql)
            {
                sql.ToString();
            }
            catch (Exception ex)
            {
                // Any other failure here, such as a locked file or a denied path, shows this one
                // message.
                MessageBox.Show("Excel Sheet might be open");
                ex.ToString();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Same OK/Cancel prompt as toolStripClose_Click and the Escape handler. Cancel leaves
            // the form open.
            DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (dr == DialogResult.OK)
            {
                Close();
                textBox1.Text = "";
            }
        }

        /// <summary>
        /// Puts the chosen file's full path in textBox1, replacing the folder. btnExport_Click
        /// opens that path as a workbook, while btnBlank_Click and btnImport_Click expect a folder
        /// there.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            if (op.ShowDialog() == DialogResult.OK)
                textBox1.Text = op.FileName.ToString();
        }

        /// <summary>
        /// Imports the Inventory sheet of the workbook named in textBox1. It first loads two
        /// settings, the default location and the owner's date, then reads the sheet one row per
        /// pass. The first row that fails validation stops the loop with a message. Rows written in
        /// earlier passes stay in the database, because no transaction spans the loop.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The OLE DB provider opens the workbook at textBox1's full path as a data source. The
            // connection is created before the try so the finally block can close it on every
            // exit, including the early returns inside the loop.
            OleDbConnection excelconn = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Path.GetFullPath(textBox1.Text.Trim()) + ";Extended Properties=Excel 12.0");
            try
            {
                // Reads the Active flag of the 'Search Cust. Identifier Wise' setting as text.
                // With no such row, the setting counts as "False".
                string cust = "select Active from APOS_Attributes where Attributes='Search Cust. Identifier Wise'";
                da = new SqlDataAdapter(cust, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Attributes");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow datacust = ds.Tables["APOS_Attributes"].Rows[0];
                    searchcustid = datacust["Active"].ToString();
                }
                else
                {
                    searchcustid = "False";
                }
                //Convert String to Date 
                string strdate = Owner.Text;
                // The first digits/digits/digits group in the owner's title is the import's
                // effective date, kept as the matched text.
                Regex re = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match match = re.Match(strdate);
                effectfrom = match.ToString();

                // With the setting "False", expiry equals the effective date. Any other value
                // parses the date and adds two months, so the matched text must be a date that
                // DateTime.Parse accepts under the current culture.
                if (searchcustid == "False")
                {
                    expirydate = match.ToString();
                }
                else
                {
                    expirydate = DateTime.Parse(match.ToString()).AddMonths(2).ToString();
                }

                // assignloc takes the first APOS_DefaultLocation row and is used when a row's POS
                // code has no assigned location. With no rows it keeps whatever value it already
                // had.
                string def = "select Location from APOS_DefaultLocation";
                da = new SqlDataAdapter(def, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_DefaultLocation");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow datas2 = ds.Tables["APOS_DefaultLocation"].Rows[0];
                    assignloc = datas2["Location"].ToString();
                }

                // ams holds the 'Item Code as BarCode' flag. Only the exact text "True" turns it
                // on in the loop below.
                string search = "select Active from APOS_Attributes where Attributes='Item Code as BarCode'";
                da = new SqlDataAdapter(search, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Attributes");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow datas = ds.Tables["APOS_Attributes"].Rows[0];
                    ams = datas["Active"].ToString();
                }
                else
                {
                    ams = "False";
                }

                // Reads the sheet named Inventory, the name btnBlank_Click gives it. The reader
                // stays open on excelconn until the finally block closes the connection.
                OleDbCommand excelcommand = new OleDbCommand("select * from [Inventory$]", excelconn);
                excelconn.Open();
                OleDbDataReader myreader = excelcommand.ExecuteReader();

                string Item_Code = "", Description = "", Short_Code = "", Alias_Name = "", Item_Category = "", Item_Group = "",
                    Brand = "", UOM = "", Size = "", EANCode = "", BarCode = "", MRP = "", BarCode_Print = "", Purchase_Cost = "",
                 Tax_Type = "", Active = "", Tax = "", QOH = "", Free_Qty = "", FQOH = "", POS_Code = "", ReOrder_Qty = "", ReOrder_Level = "",
                    Minimum_Level = "", Maximum_Level = "", Opening_Balance = "", Rate_F = "", Rate_S = "", Rate_T = "", Purchase_Tax = "";
                // Every purchase-master row written by this import gets this same discount type.
                idisctype = "P - Percentage";
                // Each field is read by ordinal, 0 to 20, in the template's column order, so
                // inserting or moving a column in the workbook shifts every field after it.
                while (myreader.Read())
                {
                    {
                        // valid turns an empty cell into "0", and the checks below turn "0" back
                        // into an empty string for optional fields. Example: an empty Brand cell
                        // reads as "0" and becomes "", and so does a cell holding a literal 0.
                        // Item code, description, category and group keep "0".
                        Item_Code = valid(myreader, 0); Description = valid(myreader, 1);
                        Short_Code = valid(myreader, 2);
                        if (Short_Code == "0")
                            Short_Code = "";
                        else
                            Short_Code = valid(myreader, 2);

                        Alias_Name = valid(myreader, 3);
                        if (Alias_Name == "0")
                            Alias_Name = "";
                        else
                            Alias_Name = valid(myreader, 3);

                        Item_Category = valid(myreader, 4);

                        Item_Group = valid(myreader, 5);

                        Brand = valid(myreader, 6);
                        if (Brand == "0")
                            Brand = "";
                        else
                            Brand = valid(myreader, 6);

                        Size = valid(myreader, 8);
                        if (Size == "0")
                            Size = "";
                        else
                            Size = valid(myreader, 8);

                        UOM = valid(myreader, 7);
                        if (UOM == "0")
                            UOM = "";
                        else
                            UOM = valid(myreader, 7);

                        // With ams "True", a blank barcode takes the item code, and every barcode
                        // gets a print form wrapped in asterisks. Otherwise a blank barcode leaves
                        // both empty. Example: item code A12, an empty barcode cell and ams "True"
                        // give BarCode "A12" and BarCode_Print "*A12*".
                        BarCode = valid(myreader, 9);
                        if (ams == "True")
                        {
                            if (BarCode == "0")
                                BarCode = valid(myreader, 0);
                            else
                                BarCode = valid(myreader, 9);
                            BarCode_Print = "*" + BarCode + "*";
                        }
                        else if (BarCode == "0")
                        {
                            BarCode = "";
                            BarCode_Print = "";
                        }
                        else
                        {
                            BarCode = valid(myreader, 9);
                            BarCode_Print = "*" + BarCode + "*";
                        }

                        EANCode = valid(myreader, 10);
                        if (EANCode == "0")
                            EANCode = "";
                        else
                            EANCode = valid(myreader, 10);

                        MRP = valid(myreader, 11);
                        Purchase_Cost = valid(myreader, 12);
                        
                        Purchase_Tax = valid(myreader, 13);
                        if (Purchase_Tax == "0")
                            Purchase_Tax = "";
                        else
                            Purchase_Tax = valid(myreader, 13);

                        // Tax_Type follows the purchase tax cell: blank gives an empty type,
                        // exactly "NT" gives "NT-NonTaxable", and any other value gives
                        // "T-Taxable".
                        if (Purchase_Tax == "")
                            Tax_Type = "";
                        else if (Purchase_Tax == "NT")
                            Tax_Type = "NT-NonTaxable";
                        else
                            Tax_Type = "T-Taxable";

                        // Costs, quantities and rates stay as text. They have no blank-to-empty
                        // step, so an empty cell arrives as "0".
                        Opening_Balance = valid(myreader, 14);
                        Free_Qty = valid(myreader, 15);
                        Rate_F = valid(myreader, 16); Rate_S = valid(myreader, 17); Rate_T = valid(myreader, 18);

                        Tax = valid(myreader, 19);
                        if (Tax == "0")
                            Tax = "";
                        else
                            Tax = valid(myreader, 19);

                        POS_Code = valid(myreader, 20);
                        if (POS_Code == "0")
                            POS_Code = "";
                        else
                            POS_Code = valid(myreader, 20);

                        // Fixed starting values for every imported row: no stock on hand, zero
                        // reorder and level limits, active and not expiring.
                        QOH = "0"; FQOH = "0"; ReOrder_Qty = "0"; ReOrder_Level = "0"; Minimum_Level = "0";
                        Maximum_Level = "0"; Active = "Y"; Expire = "N";

                        con.Open();
                        string checkgroup = "select GroupCode from APOS_Group_Master where GroupCode=@GroupCode";
                        cmd = new SqlCommand(checkgroup, con);
                        cmd.Parameters.AddWithValue("@GroupCode", Item_Group);
                        SqlDataReader myreader1 = cmd.ExecuteReader();
                        bool grpexists = (myreader1 != null) ? myreader1.HasRows : false;
                        con.Close();

                        con.Open();
                        string checkitem = "select Item_Description from APOS_Item_Category_Master where Item_Description=@Item_Description";
                        cmd = new SqlCommand(checkitem, con);
                        cmd.Parameters.AddWithValue("@Item_Description", Item_Category);
                        SqlDataReader myreader2 = cmd.ExecuteReader();
                        bool itemexists = (myreader2 != null) ? myreader2.HasRows : false;
                        con.Close();

                        //Tax Code
                        con.Open();
                        // A blank tax code passes; a non-blank one must match a Tax_Structure_Code
                        // in APOS_Tax_Structure.
                        bool taxexists = false;

                        if (Tax == "")
                            taxexists = true;
                        else 
                        {
                            string checkct = "select Tax_Code from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                            cmd = new SqlCommand(checkct, con);
                            cmd.Parameters.AddWithValue("@Tax_Structure_Code", Tax);
                            SqlDataReader myreader3 = cmd.ExecuteReader();
                            taxexists = (myreader3 != null) ? myreader3.HasRows : false;
                        }
                        con.Close();

                        //UOM Code
                        con.Open();
                        // Same rule for UOM: blank passes, otherwise it must exist as a UOM_Code
                        // in AUTO_UOM.
                        bool uomexists = false;

                        if (UOM == "")
                            uomexists = true;
                        else
                        {
                            string checkuom = "select UOM_Code from AUTO_UOM where UOM_Code=@UOM_Code";
                            cmd = new SqlCommand(checkuom, con);
                            cmd.Parameters.AddWithValue("@UOM_Code", UOM);
                            SqlDataReader myreader4 = cmd.ExecuteReader();
                            uomexists = (myreader4 != null) ? myreader4.HasRows : false;
                        }
                        con.Close();
                        //Brand
                        con.Open();
                        // Same rule for brand: blank passes, otherwise it must match a
                        // Brand_Description in APOS_Brand.
                        bool brandexists = false;
                        if (Brand == "")
                            brandexists = true;
                        else
                        {
                            string CheckBrand = "select Brand_Description from APOS_Brand where Brand_Description=@Brand";
                            cmd = new SqlCommand(CheckBrand, con);
                            cmd.Parameters.AddWithValue("@Brand", Brand);
                            SqlDataReader myreader5 = cmd.ExecuteReader();
                            brandexists = (myreader5 != null) ? myreader5.HasRows : false;
                        }
                        con.Close();

                        // The checks run in order: tax, UOM, brand, then POS code. The first
                        // failure shows its message and returns, and the finally block closes the
                        // workbook. Rows upserted in earlier passes remain, and later rows are not
                        // read.
                        if (taxexists == false)
                        {
                            MessageBox.Show("Tax Code " + Tax + " not Found please create Tax Code");
                            return;
                        }
                        if (uomexists == false)
                        {
                            MessageBox.Show("UOM Code " + UOM + " not Found please create UOM Code");
                            return;
                        }
                        if (brandexists == false)
                        {
                            MessageBox.Show("Brand " + Brand + " not Found please create Brand");
                            return;
                        }
                        if (POS_Code == "")
                        {
                            MessageBox.Show("POS Code can't Blank");
                            return;
                        }

                        // The row's location is the one assigned to its POS code in
                        // APOS_LocationAssign, or assignloc when there is none. con is closed
                        // here, so Fill opens and closes it itself.
                        string searchpos = "select Location from APOS_LocationAssign where POS_Code=@POS_Code";
                        da = new SqlDataAdapter(searchpos, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", POS_Code);
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            deflocation = ds.Tables[0].Rows[0]["Location"].ToString();
                        }
                        else
                        {
                            deflocation = assignloc;
                        }
                        
                        // The three upserts run in this order for every row, and each catches and
                        // reports its own errors, so a failure in one does not stop the others or
                        // the loop. The item master's Rate column receives the first rate, Rate_F.
                        insertdataintosql(Item_Code, Description, Short_Code, Alias_Name, Item_Category, Item_Group, Brand, UOM, MRP, EANCode,
                            BarCode, BarCode_Print, Purchase_Cost, Opening_Balance, Rate_F, Tax, Purchase_Tax, QOH, Free_Qty, FQOH, ReOrder_Qty, ReOrder_Level, Minimum_Level, Maximum_Level,
                            Tax_Type, POS_Code, Expire, effectfrom, expirydate,Active,Size);

                        insertdataintoTemp(Item_Code, Description, MRP, Rate_F, Rate_S, Rate_T, Opening_Balance, Free_Qty, Purchase_Cost, expirydate, POS_Code, deflocation);

                        insertdataintopurchasemaster(Item_Code, Description, UOM, BarCode, BarCode_Print, Item_Category, Item_Group,Tax, Purchase_Cost, Opening_Balance,
                         QOH, Free_Qty, FQOH, Expire, expirydate, ReOrder_Qty, ReOrder_Level, Minimum_Level, Maximum_Level, MRP, idisctype,deflocation);
                    }
                }//while loop    
                // Reached only when every row passed validation. The message does not reflect
                // errors that an upsert reported and swallowed.
                excelconn.Close();
                MessageBox.Show("Menu Items Import Successfully");
                return;
            }
            catch (System.Data.DataException ex)
            {
                // Both catch blocks show three dialogs: the full exception, its message, then a
                // generic format message.
                MessageBox.Show(ex.ToString());
                MessageBox.Show(ex.Message.ToString());
                MessageBox.Show("Not a Valid File or Format");
            }
            // if error occurs then caught here
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                MessageBox.Show(ex.Message.ToString());
                MessageBox.Show("Not a Valid File or Format");
            }
            finally
            {
                excelconn.Close();
            }
        }
        /// <summary>
        /// Returns the cell at the given ordinal as text, or "0" when the cell is empty (DBNull),
        /// so callers never receive null. Example: an empty cell returns "0"; a cell holding 12.5
        /// returns that number's ToString text.
        /// </summary>
        protected string valid(OleDbDataReader myreader, int stval)
        {
            object val = myreader[stval];
            if (val != System.DBNull.Value)
            {
                return val.ToString();
            }
            return System.Convert.ToString(0);
        }

        /// <summary>
        /// Upserts one rate row keyed on item code, description, POS code, location and firm. A
        /// select checks for the key, then an update or an insert runs. Both branches also write
        /// the opening balance as QOH, so a re-import resets stock on hand to the sheet's opening
        /// balance.
        /// </summary>
        public void insertdataintoTemp(string Item_Code, string Description, string MRP, string Rate_F, string Rate_S, string Rate_T, string Opening_Balance, string Free_Qty, string Purchase_Cost, string expirydate, string POS_Code, string Location)
        {
            try
            {
                con.Open();
                SqlCommand sqlcmd = new SqlCommand("select Item_Code,Item_Description,MRP from APOS_TempRate where Item_Code=@Item_Code and Item_Description=@Item_Description and POS_Code=@POS_Code and Location=@Location and Firm=@Firm", con);
                sqlcmd.Parameters.AddWithValue("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                sqlcmd.Parameters.AddWithValue("@Item_Description", SqlDbType.NVarChar).Value = Description;
                sqlcmd.Parameters.AddWithValue("@POS_Code", SqlDbType.NVarChar).Value = POS_Code;
                sqlcmd.Parameters.AddWithValue("@Location", SqlDbType.NVarChar).Value = Location;
                sqlcmd.Parameters.AddWithValue("@Firm", SqlDbType.NVarChar).Value = firm;

                SqlDataReader myreader = sqlcmd.ExecuteReader();
                // HasRows picks the branch. The connection is closed before the update or insert
                // opens it again.
                bool userexists = (myreader != null) ? myreader.HasRows : false;
                con.Close();

                if (userexists)
                {
                    string update = "update APOS_TempRate set MRP=@MRP,Rate_F=@Rate_F,Rate_S=@Rate_S,Rate_T=@Rate_T,Opn_Bal=@Opn_Bal, QOH=@Opn_Bal,Free_Qty=@Free_Qty,Expiry_Date=@Expiry_Date,Pur_Cost=@Pur_Cost where Item_Code=@Item_Code and Item_Description=@Item_Description and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                    SqlCommand upgrp = new SqlCommand(update, con);
                    upgrp.Parameters.AddWithValue("@MRP", MRP);
                    upgrp.Parameters.AddWithValue("@Rate_F", Rate_F);
                    upgrp.Parameters.AddWithValue("@Rate_S", Rate_S);
                    upgrp.Parameters.AddWithValue("@Rate_T", Rate_T);
                    upgrp.Parameters.AddWithValue("@Opn_Bal", Opening_Balance);
                    upgrp.Parameters.AddWithValue("@Free_Qty", Free_Qty);
                    upgrp.Parameters.AddWithValue("@Expiry_Date", expirydate);
                    upgrp.Parameters.AddWithValue("@Pur_Cost", Purchase_Cost);
                    upgrp.Parameters.AddWithValue("@Item_Code", Item_Code);
                    upgrp.Parameters.AddWithValue("@Item_Description", Description);
                    upgrp.Parameters.AddWithValue("@POS_Code", POS_Code);
                    upgrp.Parameters.AddWithValue("@Location", Location);
                    upgrp.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    upgrp.ExecuteNonQuery();
                    con.Close();
                }
                else
                {
                    this.cmd = new SqlCommand();

                    this.cmd.Connection = con;

                    this.cmd.CommandText = "insert into APOS_TempRate(Item_Code,Item_Description,MRP,Rate_F,Rate_S,Rate_T,Opn_Bal,QOH,Free_Qty,Expiry_Date,Pur_Cost,POS_Code,Location,Firm)values(@Item_Code,@Item_Description,@MRP,@Rate_F,@Rate_S,@Rate_T,@Opn_Bal,@QOH,@Free_Qty,@Expiry_Date,@Pur_Cost,@POS_Code,@Location,@Firm)";
                    this.cmd.Parameters.Add("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                    this.cmd.Parameters.Add("@Item_Description", SqlDbType.NVarChar).Value = Description;
                    this.cmd.Parameters.Add("@MRP", SqlDbType.NVarChar).Value = MRP;
                    this.cmd.Parameters.Add("@Rate_F", SqlDbType.NVarChar).Value = Rate_F;
                    this.cmd.Parameters.Add("@Rate_S", SqlDbType.NVarChar).Value = Rate_S;
                    this.cmd.Parameters.Add("@Rate_T", SqlDbType.NVarChar).Value = Rate_T;
                    this.cmd.Parameters.Add("@Opn_Bal", SqlDbType.NVarChar).Value = Opening_Balance;
                    this.cmd.Parameters.Add("@QOH", SqlDbType.NVarChar).Value = Opening_Balance;
                    this.cmd.Parameters.Add("@Free_Qty", SqlDbType.NVarChar).Value = Free_Qty;
                    // Expiry_Date is typed DateTime while expirydate is text, so the string is
                    // converted when the command runs and must be a valid date.
                    this.cmd.Parameters.Add("@Expiry_Date", SqlDbType.DateTime).Value = expirydate;
                    this.cmd.Parameters.Add("@Pur_Cost", SqlDbType.NVarChar).Value = Purchase_Cost;
                    this.cmd.Parameters.Add("@POS_Code", SqlDbType.NVarChar).Value = POS_Code;
                    this.cmd.Parameters.Add("@Location", SqlDbType.NVarChar).Value = Location;
                    this.cmd.Parameters.Add("@Firm", SqlDbType.NVarChar).Value = firm;

                    this.cmd.CommandType = CommandType.Text;
                    con.Open();
                    this.cmd.ExecuteNonQuery();
                    con.Close();
                }
                return;
            }
            catch (SqlException sql)
            {
                // Errors are shown and swallowed, so the caller moves on to the next upsert. The
                // finally block closes con on every path, leaving it closed for the next Open.
                MessageBox.Show(sql.ToString());
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Upserts the item master row keyed on item code, description, POS code and firm. An
        /// existing row gets only the descriptive, price, barcode and tax columns in the update;
        /// EAN code, quantities, levels, dates and Active keep their stored values. A new row gets
        /// every column, including the fixed zero levels and both dates.
        /// </summary>
        public void insertdataintosql(string Item_Code, string Description, string Short_Code, string Alias_Name, string Item_Category, string Item_Group, string Brand, string UOM, string MRP, string  EANCode, string BarCode, string  BarCode_Print, string Purchase_Cost, string Opening_Balance, string Rate,string Tax, string Purchase_Tax, string  QOH, string  Free_Qty, string  FQOH, string  ReOrder_Qty, string  ReOrder_Level, string  Minimum_Level, string  Maximum_Level,
            string Tax_Type,string POS_Code,string Expire,string effectfrom,string expirydate,string Active,string size)
        {
            try
            {
                con.Open();
                SqlCommand sqlcmd = new SqlCommand("select Item_Code,Description from APOS_Item_Master where Item_Code=@Item_Code and Description=@Description and POS_Code=@POS_Code and Firm=@Firm", con);
                sqlcmd.Parameters.AddWithValue("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                sqlcmd.Parameters.AddWithValue("@Description", SqlDbType.NVarChar).Value = Description;
                sqlcmd.Parameters.AddWithValue("@POS_Code", SqlDbType.NVarChar).Value = POS_Code;
                sqlcmd.Parameters.AddWithValue("@Firm", SqlDbType.NVarChar).Value = firm;

                SqlDataReader myreader = sqlcmd.ExecuteReader();
                // HasRows decides between update and insert. The connection is closed first,
                // because the next branch opens it again.
                bool userexists = (myreader != null) ? myreader.HasRows : false;
                con.Close();

                if (userexists)
                {
                    string update = "update APOS_Item_Master set Short_Code=@Short_Code,Alias_Name=@Alias_Name,Item_Category=@Item_Category,Item_Group=@Item_Group,Brand=@Brand,UOM=@UOM,MRP=@MRP,BarCode=@BarCode, BarCode_Print=@BarCode_Print, Purchase_Cost=@Purchase_Cost,Opening_Balance=@Opening_Balance,Rate=@Rate,Purchase_Tax=@Purchase_Tax,Tax=@Tax,Tax_Type=@Tax_Type,POS_Code=@POS_Code,Size=@Size where Item_Code=@Item_Code and Description=@Description and POS_Code=@POS_Code and Firm=@Firm";
                    SqlCommand upgrp = new SqlCommand(update, con);
                    upgrp.Parameters.AddWithValue("@Short_Code", Short_Code);
                    upgrp.Parameters.AddWithValue("@Alias_Name", Alias_Name);
                    upgrp.Parameters.AddWithValue("@Item_Category", Item_Category);
                    upgrp.Parameters.AddWithValue("@Item_Group", Item_Group);
                    upgrp.Parameters.AddWithValue("@Brand", Brand);
                    upgrp.Parameters.AddWithValue("@UOM", UOM);
                    upgrp.Parameters.AddWithValue("@MRP", MRP);
                    upgrp.Parameters.AddWithValue("@BarCode", BarCode);
                    upgrp.Parameters.AddWithValue("@BarCode_Print", BarCode_Print);
                    upgrp.Parameters.AddWithValue("@Purchase_Cost", Purchase_Cost);
                    upgrp.Parameters.AddWithValue("@Opening_Balance", Opening_Balance);
                    upgrp.Parameters.AddWithValue("@Rate", Rate);
                    upgrp.Parameters.AddWithValue("@Purchase_Tax", Purchase_Tax);
                    upgrp.Parameters.AddWithValue("@Tax", Tax);
                    upgrp.Parameters.AddWithValue("@Tax_Type", Tax_Type);
                    upgrp.Parameters.AddWithValue("@POS_Code", POS_Code);
                    upgrp.Parameters.AddWithValue("@Size", size);
                    upgrp.Parameters.AddWithValue("@Item_Code", Item_Code);
                    upgrp.Parameters.AddWithValue("@Description", Description);
                    upgrp.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    upgrp.ExecuteNonQuery();
                    con.Close();
                }
                else
                {
                    this.cmd = new SqlCommand();

                    this.cmd.Connection = con;

                    this.cmd.CommandText = "insert into APOS_Item_Master(Item_Code,Description,Short_Code,Alias_Name,Item_Category,Item_Group,Brand,UOM,MRP,EANCode,BarCode,BarCode_Print,Purchase_Cost,Opening_Balance,Rate,Purchase_Tax,Tax,QOH,Free_Qty,FQOH,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Tax_Type,POS_Code,Expire,Effect_From,Expiry_Date,Active,Size,Firm)values(@Item_Code,@Description,@Short_Code,@Alias_Name,@Item_Category,@Item_Group,@Brand,@UOM,@MRP,@EANCode,@BarCode,@BarCode_Print,@Purchase_Cost,@Opening_Balance,@Rate,@Purchase_Tax,@Tax,@QOH,@Free_Qty,@FQOH,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@Tax_Type,@POS_Code,@Expire,@Effect_From,@Expiry_Date,@Active,@Size,@Firm)";
                    this.cmd.Parameters.Add("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                    this.cmd.Parameters.Add("@Description", SqlDbType.NVarChar).Value = Description;
                    this.cmd.Parameters.Add("@Short_Code", SqlDbType.NVarChar).Value = Short_Code;
                    this.cmd.Parameters.Add("@Alias_Name", SqlDbType.NVarChar).Value = Alias_Name;
                    this.cmd.Parameters.Add("@Item_Category", SqlDbType.NVarChar).Value = Item_Category;
                    this.cmd.Parameters.Add("@Item_Group", SqlDbType.NVarChar).Value = Item_Group;
                    this.cmd.Parameters.Add("@Brand", SqlDbType.NVarChar).Value = Brand;
                    this.cmd.Parameters.Add("@UOM", SqlDbType.NVarChar).Value = UOM;
                    this.cmd.Parameters.Add("@MRP", SqlDbType.NVarChar).Value = MRP;
                    this.cmd.Parameters.Add("@EANCode", SqlDbType.NVarChar).Value = EANCode;
                    this.cmd.Parameters.Add("@BarCode", SqlDbType.NVarChar).Value = BarCode;
                    this.cmd.Parameters.Add("@BarCode_Print", SqlDbType.NVarChar).Value = BarCode_Print;
                    this.cmd.Parameters.Add("@Purchase_Cost", SqlDbType.NVarChar).Value = Purchase_Cost;
                    this.cmd.Parameters.Add("@Opening_Balance", SqlDbType.NVarChar).Value = Opening_Balance;
                    this.cmd.Parameters.Add("@Rate", SqlDbType.NVarChar).Value = Rate;
                    this.cmd.Parameters.Add("@Purchase_Tax", SqlDbType.NVarChar).Value = Purchase_Tax;
                    this.cmd.Parameters.Add("@Tax", SqlDbType.NVarChar).Value = Tax;
                    this.cmd.Parameters.Add("@QOH", SqlDbType.NVarChar).Value = QOH;
                    this.cmd.Parameters.Add("@Free_Qty", SqlDbType.NVarChar).Value = Free_Qty;
                    this.cmd.Parameters.Add("@FQOH", SqlDbType.NVarChar).Value = FQOH;
                    this.cmd.Parameters.Add("@ReOrder_Qty", SqlDbType.NVarChar).Value = ReOrder_Qty;
                    this.cmd.Parameters.Add("@ReOrder_Level", SqlDbType.NVarChar).Value = ReOrder_Level;
                    this.cmd.Parameters.Add("@Minimum_Level", SqlDbType.NVarChar).Value = Minimum_Level;
                    this.cmd.Parameters.Add("@Maximum_Level", SqlDbType.NVarChar).Value = Maximum_Level;
                    this.cmd.Parameters.Add("@Tax_Type", SqlDbType.NVarChar).Value = Tax_Type;
                    this.cmd.Parameters.Add("@POS_Code", SqlDbType.NVarChar).Value = POS_Code;
                    this.cmd.Parameters.Add("@Expire", SqlDbType.NVarChar).Value = Expire;
                    // Effect_From and Expiry_Date take the date text from btnExport_Click into
                    // DateTime parameters, converted when the insert executes.
                    this.cmd.Parameters.Add("@Effect_From", SqlDbType.DateTime).Value = effectfrom;
                    this.cmd.Parameters.Add("@Expiry_Date", SqlDbType.DateTime).Value = expirydate;
                    this.cmd.Parameters.Add("@Active", SqlDbType.NVarChar).Value = Active;
                    this.cmd.Parameters.Add("@Size", SqlDbType.NVarChar).Value = size;
                    this.cmd.Parameters.Add("@Firm", SqlDbType.NVarChar).Value = firm;

                    this.cmd.CommandType = CommandType.Text;
                    con.Open();
                    this.cmd.ExecuteNonQuery();
                    con.Close();
                }
                return;
            }
            catch (SqlException sql)
            {
                // Reported and swallowed like the other upserts, so btnExport_Click continues with
                // the next call.
                MessageBox.Show(sql.ToString());
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Upserts the purchase master row keyed on item code, description, location and firm, so
        /// one item can have a row per location. An update refreshes only UOM, barcodes, category,
        /// group, opening balance and discount type; cost, MRP and quantities of an existing row
        /// are kept.
        /// </summary>
        public void insertdataintopurchasemaster(string Item_Code, string Description, string UOM, string BarCode, string BarCode_Print, string Item_Category, string Item_Group, string Tax, string Purchase_Cost, string Opening_Balance,
            string QOH, string Free_Qty, string FQOH, string Expire, string expirydate, string ReOrder_Qty, string ReOrder_Level, string Minimum_Level, string Maximum_Level,string MRP, string idisctype,string deflocation)
        {
            try
            {
                con.Open();
                SqlCommand sqlcmd = new SqlCommand("select Item_Code,Item_Description from APOS_PurchaseMaster where Item_Code=@Item_Code and Item_Description=@Item_Description and Location=@Location and Firm=@Firm", con);
                sqlcmd.Parameters.AddWithValue("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                sqlcmd.Parameters.AddWithValue("@Item_Description", SqlDbType.NVarChar).Value = Description;
                sqlcmd.Parameters.AddWithValue("@Location", SqlDbType.NVarChar).Value = deflocation;
                sqlcmd.Parameters.AddWithValue("@Firm", SqlDbType.NVarChar).Value = firm;

                SqlDataReader myreader = sqlcmd.ExecuteReader();
                bool userexists = (myreader != null) ? myreader.HasRows : false;
                con.Close();

                if (userexists)
                {
                    string update = "update APOS_PurchaseMaster set UOM=@UOM,BarCode=@BarCode, BarCode_Print=@BarCode_Print,Category=@Category,Item_Group=@Item_Group, Opening_Balance=@Opening_Balance,Disc_Type=@Disc_Type where Item_Code=@Item_Code and Item_Description=@Item_Description and Location=@Location  and Firm=@Firm";
                    cmd = new SqlCommand(update, con);
                    cmd.Parameters.AddWithValue("@UOM", UOM);
                    cmd.Parameters.AddWithValue("@BarCode", BarCode);
                    cmd.Parameters.AddWithValue("@BarCode_Print", BarCode_Print);
                    cmd.Parameters.AddWithValue("@Category", Item_Category);
                    cmd.Parameters.AddWithValue("@Item_Group", Item_Group);
                    cmd.Parameters.AddWithValue("@Opening_Balance", Opening_Balance);
                    cmd.Parameters.AddWithValue("@Disc_Type", idisctype);
                    cmd.Parameters.AddWithValue("@Item_Code", Item_Code);
                    cmd.Parameters.AddWithValue("@Item_Description", Description);
                    cmd.Parameters.AddWithValue("@Location", deflocation);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                else
                {
                    this.cmd = new SqlCommand();

                    this.cmd.Connection = con;

                    this.cmd.CommandText = "insert into APOS_PurchaseMaster(Item_Code,Item_Description,Category,Item_Group,UOM,BarCode,BarCode_Print,Purchase_Cost,Opening_Balance,QOH,Free_Qty,FQOH,Expire,Expiry_Date,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,MRP,Disc_Type,Location,Firm)values(@Item_Code,@Item_Description,@Category,@Item_Group,@UOM,@BarCode,@BarCode_Print,@Purchase_Cost,@Opening_Balance,@QOH,@Free_Qty,@FQOH,@Expire,@Expiry_Date,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@MRP,@Disc_Type,@Location,@Firm)";
                    this.cmd.Parameters.Add("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                    this.cmd.Parameters.Add("@Item_Description", SqlDbType.NVarChar).Value = Description;
                    this.cmd.Parameters.Add("@Category", SqlDbType.NVarChar).Value = Item_Category;
                    this.cmd.Parameters.Add("@Item_Group", SqlDbType.NVarChar).Value = Item_Group;
                    this.cmd.Parameters.Add("@UOM", SqlDbType.NVarChar).Value = UOM;
                    this.cmd.Parameters.Add("@BarCode", SqlDbType.NVarChar).Value = BarCode;
                    this.cmd.Parameters.Add("@BarCode_Print", SqlDbType.NVarChar).Value = BarCode_Print;
                    this.cmd.Parameters.Add("@Purchase_Cost", SqlDbType.NVarChar).Value = Purchase_Cost;
                    this.cmd.Parameters.Add("@Opening_Balance", SqlDbType.NVarChar).Value = Opening_Balance;
                    // QOH is written from the opening balance, not from the QOH argument, matching
                    // what APOS_TempRate stores.
                    this.cmd.Parameters.Add("@QOH", SqlDbType.NVarChar).Value = Opening_Balance;
                    this.cmd.Parameters.Add("@Free_Qty", SqlDbType.NVarChar).Value = Free_Qty;
                    this.cmd.Parameters.Add("@FQOH", SqlDbType.NVarChar).Value = (Convert.ToDouble(Opening_Balance) + Convert.ToDouble(Free_Qty));
                    this.cmd.Parameters.Add("@Expire", SqlDbType.NVarChar).Value = Expire;
                    this.cmd.Parameters.Add("@Expiry_Date", SqlDbType.DateTime).Value = expirydate;
                    this.cmd.Parameters.Add("@ReOrder_Qty", SqlDbType.NVarChar).Value = ReOrder_Qty;
                    this.cmd.Parameters.Add("@ReOrder_Level", SqlDbType.NVarChar).Value = ReOrder_Level;
                    this.cmd.Parameters.Add("@Minimum_Level", SqlDbType.NVarChar).Value = Minimum_Level;
                    this.cmd.Parameters.Add("@Maximum_Level", SqlDbType.NVarChar).Value = Maximum_Level;
                    this.cmd.Parameters.Add("@MRP", SqlDbType.NVarChar).Value = MRP;
                    this.cmd.Parameters.Add("@Disc_Type", SqlDbType.NVarChar).Value = idisctype;
                    this.cmd.Parameters.Add("@Location", SqlDbType.NVarChar).Value = deflocation;
                    this.cmd.Parameters.Add("@Firm", SqlDbType.NVarChar).Value = firm;

                    this.cmd.CommandType = CommandType.Text;
                    con.Open();
                    this.cmd.ExecuteNonQuery();
                    con.Close();
                }
                return;
            }
            catch (SqlException sql)
            {
                // Reported and swallowed; the finally block still closes con so the next row's
                // queries can open it.
                MessageBox.Show(sql.ToString());
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return;
            }
            finally
            {
                con.Close();
            }
        }

        private void ImportMenuItems_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the path whenever the form closes, by any route.
            textBox1.Text = "";
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            // Same confirmation as the Close button, minus the text clearing, which FormClosed
            // does anyway.
            DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (dr == DialogResult.OK)
            {
                Close();
            }
        }

        private void ImportMenuItems_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape reaches this handler even when a child
            // control has focus. OK in the prompt closes the form.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (dr == DialogResult.OK)
                {
                    Close();
                }
            }
        }
    }
}
