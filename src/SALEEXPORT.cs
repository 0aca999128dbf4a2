/*
 * Reads the firm name, session and working date from the owner window's title and fills the POS
 * code list on load. IMPORT then exports the bills that pass the filters through a Crystal report
 * to a CSV file. It reads that file back, puts firm and heading rows above the data, adds a totals
 * row and writes the file again. GETCALC must run before the totals row is built, because it
 * resets and refills the shared tax fields that btnIMPORT_Click reads. Load must have run first,
 * since firm and session come only from it.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using POS.Properties;

namespace POS
{
    public partial class SALEEXPORT : Form
    {
        /// <summary>
        /// One connection is shared by every query in the form. SqlDataAdapter.Fill opens it when
        /// it is closed and returns it to that state, and each finally block also closes it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        SqlDataAdapter da;
        DataSet ds;
        /// <summary>
        /// dt holds the rows given to the report. dtCALS is replaced by each of the two GETCALC
        /// queries in turn.
        /// </summary>
        DataTable dt, dtCALS;


        /// <summary>
        /// firm and session are parsed once in Load. The address fields and getpath are refilled on
        /// each IMPORT, and getpath is the output folder that the file name is added to.
        /// </summary>
        string firm, header, session, address, address1, gstin, city, getpath;
        int i,j, totalline;
        /// <summary>
        /// GETCALC resets and fills these. Each sgst field holds the summed VT_Value and is written
        /// into both the CGST and SGST columns of the totals row.
        /// </summary>
        double gst5, sgst5, gst12, sgst12, gst18, sgst18, gst28, sgst28, gstamt, gstrndval;
        
        /// <summary>
        /// CreateConnection must run before dlac.SqlCon is read, because the connection string is
        /// copied from it.
        /// </summary>
        public SALEEXPORT()
        {

            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void SALEIMPORT_Load(object sender, EventArgs e)
        {
            try
            {
                Login f = (Login)Owner;

                string a = Owner.Text;
                // Takes the text from the second dash of the first "--" onward; if there is no
                // "--", IndexOf gives -1 and the whole title is used. The session is the first
                // digits-dash-digits run, for example "x--17-18 ..." gives "17-18"; with no match
                // it is an empty string.
                string stringpos = a.Substring(a.IndexOf("--") + 1);
                System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex(@"(\d+)[-](\d+)");
                System.Text.RegularExpressions.Match match = rx.Match(stringpos);
                session = match.Value;
                int firmStart = a.IndexOf("->") + 2;
                // The firm is the text between "->" and the next double space, trimmed. If no
                // double space follows, the negative length throws, the catch below swallows it,
                // and the POS list and path stay unset.
                firm = a.Substring(firmStart, a.IndexOf("  ", firmStart) - firmStart).Trim();

                // The first d/d/d run in the title becomes both the from and to date.
                System.Text.RegularExpressions.Regex ry = new System.Text.RegularExpressions.Regex(@"(\d+)[/](\d+)[/](\d+)");
                System.Text.RegularExpressions.Match match1 = ry.Match(a);
                dateFRM.Text = match1.Value;
                dateTO.Text = match1.Value;

                // This returns one row for each APOS_SaleInfo row of the firm, so a POS code can
                // appear more than once in the list.
                string query1 = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(query1, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");

                // With no rows the combo stays empty, and the later queries filter on an empty POS
                // code.
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"];
                    cmbPOS.DisplayMember = "POS_Code";
                    cmbPOS.SelectedIndex = 0;
                }

                // The default folder ends with a backslash because the file name is added straight
                // onto the path at export time.
                txtPATH.Text = @"D:\SaleExport\";

            }

            catch (SqlException EX)
            {
                // The exception text is thrown away, so a failed load shows nothing and leaves
                // whatever was set before the failure.
                EX.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        private void btnIMPORT_Click(object sender, EventArgs e)
        {
            try
            {
                string query1 = "select Address,Address1,City,State,Country,TIN_No from AUTO_Firm where Company_Name=@Company_Name";
                da = new SqlDataAdapter(query1, con);
                da.SelectCommand.Parameters.AddWithValue("@Company_Name", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Firm");
                // If the firm is not found, the address fields keep their values from an earlier
                // IMPORT, or stay null, which string.Join writes as empty cells.
                if (ds.Tables["AUTO_Firm"].Rows.Count > 0)
                {
                    address = ds.Tables["AUTO_Firm"].Rows[0]["Address"].ToString();
                    address1 = ds.Tables["AUTO_Firm"].Rows[0]["Address1"].ToString();
                    gstin = ds.Tables["AUTO_Firm"].Rows[0]["TIN_No"].ToString();
                    city = ds.Tables["AUTO_Firm"].Rows[0]["City"].ToString();
                }
                header = "SALE FROM " + dateFRM.Text + " TO " + dateTO.Text;

                // The join on Bill_No, POS_Code, Session and Firm gives one row for each Billing
                // line of a bill. Sorting is by the letter prefix and then the numeric part, so
                // "A9" comes before "A10". A Bill_No with no digit makes PATINDEX return 0, LEFT
                // gets -1, and SQL Server raises an error that is shown as a SqlException.
                string query = @"SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_BillPrint.Round_Value,  APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4,APOS_Billing.Tax_Code, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.POS_Code=@POS_Code and  APOS_BillPrint.Date between Convert(DateTime,@DateFrom,103) and Convert(DateTime,@DateTo,103) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                // The picker Text strings are sent unchanged, and SQL converts them with style
                // 103.
                da.SelectCommand.Parameters.AddWithValue("@DateFrom", dateFRM.Text);
                da.SelectCommand.Parameters.AddWithValue("@DateTo", dateTO.Text);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);

                ReportDocument doc = new ReportDocument();
                doc.Load(@"C:\GMTSREPORTS\SALEEXPORTCSV.rpt");
                doc.SetDataSource(dt);

                // CreateDirectory does nothing if the folder exists. The path must end with a
                // separator, or "D:\SaleExport" would produce "D:\SaleExportSALEEXPORT.csv".
                Directory.CreateDirectory(txtPATH.Text.Trim());

                getpath = txtPATH.Text.Trim();

                

                ExportOptions CrExportOptions;
                DiskFileDestinationOptions CrDiskFileDestinationOptions = ExportOptions.CreateDiskFileDestinationOptions();
                CharacterSeparatedValuesFormatOptions CrFormatTypeOptions = new CharacterSeparatedValuesFormatOptions();
                CrExportOptions = doc.ExportOptions;
                {
                    CrExportOptions.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                    CrExportOptions.ExportFormatOptions = CrFormatTypeOptions;
                    CrExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                    CrDiskFileDestinationOptions.DiskFileName = getpath + "SALEEXPORT.csv";
                    CrExportOptions.ExportDestinationOptions = CrDiskFileDestinationOptions;
                }
                doc.Export(CrExportOptions);

                FileInfo file1 = new FileInfo(getpath + "SALEEXPORT.csv");

                // Each line is split on every comma, including commas inside quoted fields. The
                // rows are joined with commas again on write, so unchanged lines come back the
                // same.
                List<List<string>> lst1 = File.ReadAllLines(file1.FullName).Select(x => x.Split(',').ToList()).ToList();

                // Seven heading rows go in at indexes 0 to 6, which moves every exported line down
                // by seven.
                lst1.Insert(0, new List<string> { firm + "(" + session + ")" });

                lst1.Insert(1, new List<string> { address });
                lst1.Insert(2, new List<string> { address1 });
                lst1.Insert(3, new List<string> { city });
                lst1.Insert(4, new List<string> { "GST SALE REGISTER" });
                lst1.Insert(5, new List<string> { dateFRM.Text + " TO " + dateTO.Text });

                lst1.Insert(6, new List<string> { "Date", "Particulars", "Voucher Type", "Voucher No.", "GSTIN/UIN of Recipient", "Gross Total", "GST SALE @ 5%", "CGST(SALE) @ 2.5%", "SGST(SALE) @ 2.5%", "GST SALE @ 12%", "CGST(SALE) @ 6%", "SGST(SALE) @ 6%", "GST SALE @ 18%", "CGST(SALE) @ 9%", "SGST(SALE) @ 9%", "GST SALE @ 28%", "CGST(SALE) @ 14%", "SGST(SALE) @ 14%", "Round Off" });

                // GETCALC handles its own errors, so if it fails the export still goes on. The
                // totals are then partly summed or zero, because the reset happens first.
                GETCALC();

                // The file on disk still holds only the raw export, so this is the number of
                // exported lines. With 40 lines the insert index is 47, which equals lst1.Count,
                // so the row is added at the end.
                totalline = GetLineCount(getpath + "SALEEXPORT.csv");

                // Four blank cells and then "Total" line the sums up under the Gross Total column
                // and the columns after it. Gross total and round off are marked Dr and the tax
                // columns Cr, formatted to two places in the current culture.
                lst1.Insert(totalline + 7, new List<string> { " ", " ", " ", " ", "Total", gstamt.ToString("0.00") + " Dr", gst5.ToString("0.00") + " Cr", sgst5.ToString("0.00") + " Cr", sgst5.ToString("0.00") + " Cr", gst12.ToString("0.00") + " Cr", sgst12.ToString("0.00") + " Cr", sgst12.ToString("0.00") + " Cr", gst18.ToString("0.00") + " Cr", sgst18.ToString("0.00") + " Cr", sgst18.ToString("0.00") + " Cr", gst28.ToString("0.00") + " Cr", sgst28.ToString("0.00") + " Cr", sgst28.ToString("0.00") + " Cr", gstrndval.ToString("0.00") + " Dr" });

                File.WriteAllLines(file1.FullName, lst1.Select(x => string.Join(",", x)));

                MessageBox.Show("SALE REGISTER EXPORTED SUCCESSFULLY");

            }
            catch (SqlException e1)
            {
                MessageBox.Show(e1.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Counts the lines ReadLine returns. An empty file gives 0, and a final newline does not
        /// add a line.
        /// </summary>
        static int GetLineCount(string fileName)
        {
            int count = 0;
            using (StreamReader reader = File.OpenText(fileName))
            {
                while (reader.ReadLine() != null)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Sums are taken from two queries that use the same filters as the export query. Billing
        /// lines give VAT and VT_Value for each tax code, and BillPrint rows give Amount and
        /// Round_Value for each bill.
        /// </summary>
        private void GETCALC()
        {
            try
            {
                // The reset keeps a second IMPORT in the same form from adding to the first run's
                // totals.
                gst5 = 0;
                sgst5 = 0;
                gst12 = 0;
                sgst12 = 0;
                gst18 = 0;
                sgst18 = 0;
                gst28 = 0;
                sgst28 = 0;
                gstamt = 0;
                gstrndval = 0;

                string querys = "SELECT APOS_Billing.VAT, APOS_Billing.VT, APOS_Billing.VT_Value, APOS_Billing.ST, APOS_Billing.ST_Value,APOS_Billing.Tax_Code FROM  APOS_Billing where APOS_Billing.POS_Code=@POS_Code and  APOS_Billing.Date between Convert(DateTime,@DateFrom,103) and Convert(DateTime,@DateTo,103) and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";

                da = new SqlDataAdapter(querys, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@DateFrom", dateFRM.Text);
                da.SelectCommand.Parameters.AddWithValue("@DateTo", dateTO.Text);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dtCALS = new DataTable();
                da.Fill(dtCALS);

                foreach (DataRow row in dtCALS.AsEnumerable())
                {
                    // Matching is exact and case-sensitive. Rows with any other Tax_Code are not
                    // counted in these columns.
                    if (row["Tax_Code"].ToString().Equals("GST5"))
                    {
                        gst5 = gst5 + Convert.ToDouble(row["VAT"].ToString());
                        sgst5 = sgst5 + Convert.ToDouble(row["VT_Value"].ToString());
                    }
                    if (row["Tax_Code"].ToString().Equals("GST12"))
                    {
                        gst12 = gst12 + Convert.ToDouble(row["VAT"].ToString());
                        sgst12 = sgst12 + Convert.ToDouble(row["VT_Value"].ToString());
                    }
                    if (row["Tax_Code"].ToString().Equals("GST18"))
                    {
                        gst18 = gst18 + Convert.ToDouble(row["VAT"].ToString());
                        sgst18 = sgst18 + Convert.ToDouble(row["VT_Value"].ToString());
                    }
                    if (row["Tax_Code"].ToString().Equals("GST28"))
                    {
                        gst28 = gst28 + Convert.ToDouble(row["VAT"].ToString());
                        sgst28 = sgst28 + Convert.ToDouble(row["VT_Value"].ToString());
                    }
                }

                // The bill-level query is used here because the joined export query repeats a
                // bill's Amount for each of its Billing lines.
                string query = "SELECT APOS_BillPrint.Amount, APOS_BillPrint.Round_Value FROM  APOS_BillPrint where APOS_BillPrint.POS_Code=@POS_Code and  APOS_BillPrint.Date between Convert(DateTime,@DateFrom,103) and Convert(DateTime,@DateTo,103) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";

                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@DateFrom", dateFRM.Text);
                da.SelectCommand.Parameters.AddWithValue("@DateTo", dateTO.Text);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dtCALS = new DataTable();
                da.Fill(dtCALS);

                foreach (DataRow row in dtCALS.AsEnumerable())
                {
                    gstamt = gstamt + Convert.ToDouble(row["Amount"].ToString());
                    gstrndval = gstrndval + Convert.ToDouble(row["Round_Value"].ToString());
                }
            }
            catch (SqlException e1)
            {
                MessageBox.Show(e1.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }
        
        /// <summary>
        /// Asks for confirmation and closes only on OK; toolStripClose and Escape behave the same
        /// way.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            DialogResult result1;

            result1 = MessageBox.Show("Do You Want to Close ?", "Close", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (result1 == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void SALEIMPORT_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the folder path text when the form closes.
            txtPATH.Text = "";
            Login f = (Login)Owner;
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult result;

            result = MessageBox.Show("Do You Want to Close ?", "Close", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (result == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so keys reach this handler before the focused
        /// control.
        /// </summary>
        private void SALEIMPORT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult result1;

                result1 = MessageBox.Show("Do You Want to Close ?", "Close", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                if (result1 == DialogResult.OK)
                {
                    this.Close();
                }

                if (result1 == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                
                // Suppressing the key press stops Enter from reaching the control before focus
                // moves on.
                e.SuppressKeyPress = true;

                // Moves forward through tab-stop controls, including nested ones, and wraps from
                // the last control to the first.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
