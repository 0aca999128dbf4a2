/*
 * Exports purchase lines for one location and date range to a CSV file, then rewrites that file
 * with a firm heading block and a tax totals row. On load the form takes the firm name and session
 * out of the owner window's title and fills the location list from the default-location table.
 * Export runs one joined query through a Crystal report saved as CSV, reads the file back, adds
 * seven heading rows, and then calls GETCALC. GETCALC refills the shared double fields that the
 * appended totals row prints. AddFilterParameters gives the report query and both GETCALC queries
 * the same five filters, so the totals cover the exported rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Linq;
using System.Resources;
using Microsoft.Win32;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using POS.Properties;

namespace POS
{
    public partial class PURCHASEEXPORT : Form
    {
        SqlCommand cmd;
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        DataTable dtCALS;
        /// <summary>
        /// firm and session are set in the load handler and reused as query filters and in the CSV
        /// heading; address, address1 and city are filled by the export from the firm table.
        /// </summary>
        String firm, tax, sttax, vttax, path, getpath, header, session, address, address1, city, gstin;
        int i, j, totalline;
        /// <summary>
        /// Running totals owned by GETCALC, which zeroes and refills them on each call; the export
        /// reads them only after that call.
        /// </summary>
        double gstval, gst5, sgst5, gst12, sgst12, gst18, sgst18, gst28, sgst28, igst5, igst12, igst18, igst28, gstamt, gstrndval;

        public PURCHASEEXPORT()
        {
            // con is a separate connection built from DataLAccess's connection string. Each method
            // here closes it in a finally block.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void PURCHASEIMPORT_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with an owner. If Owner is null, reading Owner.Text
                // throws and the general catch reports it.
                Login myform1=(Login)this.Owner;

                string firmname = Owner.Text;
                // If "--" is missing, IndexOf gives -1, so the whole title is searched. For a
                // title "X ->ACME  --12-34", sessval is "-12-34" and the regex takes the first
                // digits-hyphen-digits run, "12-34". With no match, session becomes an empty
                // string.
                string sessval = firmname.Substring(firmname.IndexOf("--") + 1);
                Regex postCode = new Regex(@"(\d+)[-](\d+)");
                Match matchPostCode = postCode.Match(sessval);
                session = matchPostCode.Value;
                // Substring's second argument is a length, so it is measured from after "->" to the
                // double space. If the double space is missing, Substring throws and the catch
                // below reports it before the location list is filled.
                firm = firmname.Substring(firmname.IndexOf("->") + 2, firmname.IndexOf("  ") - (firmname.IndexOf("->") + 2)).Trim();

                // Used as a folder prefix with the file name appended directly, so the text must
                // end with a backslash.
                txtPATH.Text = "D:\\PurchaseExport\\";

                //GET LOCATION
                String getsql1 = "select Location from APOS_DefaultLocation where Default_Set='True'";
                da = new SqlDataAdapter(getsql1, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");

                // The list is filled only when a default location exists; otherwise the combo
                // stays empty and exports filter on an empty location.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    String getloc1 = "select Location from APOS_DefaultLocation where Default_Set='False'";
                    da = new SqlDataAdapter(getloc1, con);
                    DataSet ds1 = new DataSet();
                    con.Open();
                    da.Fill(ds1, "APOS_DefaultLocation");
                    con.Close();
                    // The table has no primary key, so Merge appends the non-default rows after
                    // the default row(s).
                    ds.Tables[0].Merge(ds1.Tables[0]);

                    // The combo displays this added column, which holds each row's Location text.
                    ds.Tables[0].Columns.Add("All Location", typeof(string));
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        row["All Location"] = row["Location"].ToString();
                    }
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        if (row["All Location"].ToString() == "")
                        {
                            row["All Location"] = row["Location"].ToString();
                        }
                    }

                    cmbLOCATION.DataSource = ds.Tables[0];
                    cmbLOCATION.DisplayMember = "All Location";
                    // Selects the first row, which came from the Default_Set='True' query.
                    cmbLOCATION.SelectedIndex = 0;

                }
            }
            catch (SqlException sql)
            {
                MessageBox.Show(sql.Message.ToString(), "ERROR - 80", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 83", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the connection even when the explicit Open above was followed by a failed
                // fill.
                con.Close();
            }

        }

        /// <summary>
        /// The dates are sent as the pickers' display text ("dd MMMM yyyy"), and the SQL converts
        /// them with style 103. A null session or firm is sent as DBNull, which an "=" comparison
        /// never matches.
        /// </summary>
        private void AddFilterParameters(SqlDataAdapter adapter)
        {
            adapter.SelectCommand.Parameters.AddWithValue("@Location", cmbLOCATION.Text.Trim());
            adapter.SelectCommand.Parameters.AddWithValue("@FromDate", dateFRM.Text);
            adapter.SelectCommand.Parameters.AddWithValue("@ToDate", dateTO.Text);
            adapter.SelectCommand.Parameters.AddWithValue("@Session", (object)session ?? DBNull.Value);
            adapter.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm ?? DBNull.Value);
        }

        /// <summary>
        /// Wired to the EXPORT button. Any failure, including one from GETCALC, is shown once by
        /// the catches below, and the CSV is then left as the report wrote it or not written at
        /// all.
        /// </summary>
        private void btnEXPORT_Click(object sender, EventArgs e)
        {
            try
            {
                string getfirmsql;
                getfirmsql = "select Address,Address1,City,State,Country,TIN_No from AUTO_Firm where Company_Name=@Company_Name";
                da = new SqlDataAdapter(getfirmsql, con);
                da.SelectCommand.Parameters.AddWithValue("@Company_Name", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Firm");
                // With no matching firm row, the address fields keep their previous values, which
                // are null on the first export, so the heading lines are empty.
                if (ds.Tables["AUTO_Firm"].Rows.Count > 0)
                {
                    address = ds.Tables["AUTO_Firm"].Rows[0]["Address"].ToString();
                    address1 = ds.Tables["AUTO_Firm"].Rows[0]["Address1"].ToString();
                    gstin = ds.Tables["AUTO_Firm"].Rows[0]["TIN_No"].ToString();
                    city = ds.Tables["AUTO_Firm"].Rows[0]["City"].ToString();
                }

                header = "PURCHASE FROM " + dateFRM.Text + " TO " + dateTO.Text ;

                string expsql;
                // Each line item is joined to its bill total by location, reference number,
                // session and firm, and to the supplier master for LST_No. Because the joins are
                // inner joins, entries missing either partner are left out.
                expsql = "SELECT APOS_PurchaseEntry.S_No, APOS_PurchaseEntry.Location, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date, APOS_PurchaseEntry.Expiry_Date, APOS_PurchaseEntry.Free_Qty, APOS_PurchaseEntry.Batch_No, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate,APOS_PurchaseEntry.Pur_Cost,APOS_PurchaseEntry.DiscAmt,APOS_PurchaseEntry.DiscPer, APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount,APOS_PurchaseEntry.Cal_Vat,APOS_PurchaseEntry.Cal_Amt, APOS_PurchaseEntry.Tax, APOS_PurchaseEntry.Supplier_Code, APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Employee_Code, APOS_PurchaseEntry.Employee_Name,APOS_PurchaseEntry.Tax_Amt,APOS_PurchaseEntry.VT,APOS_PurchaseEntry.VT_Value,APOS_PurchaseEntry.ST,APOS_PurchaseEntry.ST_Value, APOS_PETotal.VAT, APOS_PETotal.Amount AS Expr1,APOS_PETotal.DiscPer as Expr3,APOS_PETotal.DiscAmt as Expr2,APOS_PETotal.Round_Value,APOS_PETotal.SchemeAmt,APOS_PETotal.CDDispAmt,APOS_PETotal.Other_Charge,APOS_Supplier_Master.LST_No,APOS_PETotal.TaxableAmt,APOS_PETotal.VT1,APOS_PETotal.VT4,APOS_PETotal.ST1,APOS_PETotal.VT12,APOS_PETotal.ST2,APOS_PETotal.VT5,APOS_PETotal.VT14,APOS_PETotal.ST14,APOS_PETotal.IGST5,APOS_PETotal.IGST12,APOS_PETotal.IGST18,APOS_PETotal.IGST28,APOS_PETotal.DCNNO,APOS_PETotal.DCNAMOUNT,APOS_PETotal.SETTMODE FROM APOS_PurchaseEntry INNER JOIN APOS_PETotal ON APOS_PurchaseEntry.Location = APOS_PETotal.Location and APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_Supplier_Master ON APOS_PurchaseEntry.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                da = new SqlDataAdapter(expsql, con);
                AddFilterParameters(da);
                dt = new DataTable();
                da.Fill(dt);

                ReportDocument DAYBOOKAPPCR = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // The report file decides which columns and rows the CSV contains. The table and
                // the FIRM and HEADER parameters are its inputs.
                DAYBOOKAPPCR.Load(@"C:\GMTSREPORTS\PURCHASEEXPORTCSV.rpt");
                DAYBOOKAPPCR.SetDataSource(dt);
                DAYBOOKAPPCR.SetParameterValue("FIRM", firm);
                DAYBOOKAPPCR.SetParameterValue("HEADER", header);

                // CreateDirectory also creates missing parent folders and does nothing if the
                // folder already exists.
                System.IO.Directory.CreateDirectory(txtPATH.Text.Trim());
                getpath = txtPATH.Text.Trim();

                CrystalDecisions.Shared.DiskFileDestinationOptions crDiskFileDestinationOptions = CrystalDecisions.Shared.ExportOptions.CreateDiskFileDestinationOptions();
                CrystalDecisions.Shared.ExportOptions crExportOptions = new CrystalDecisions.Shared.ExportOptions();
                CrystalDecisions.Shared.CharacterSeparatedValuesFormatOptions crFormatTypeOptions = new CrystalDecisions.Shared.CharacterSeparatedValuesFormatOptions();

                // The settings are written onto the report's own ExportOptions object, which
                // Export then receives.
                crExportOptions = DAYBOOKAPPCR.ExportOptions;
                crExportOptions.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.CharacterSeparatedValues;
                crExportOptions.ExportFormatOptions = crFormatTypeOptions;
                crExportOptions.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
                crDiskFileDestinationOptions.DiskFileName = getpath + "PURCHASEEXPORT.csv";
                crExportOptions.ExportDestinationOptions = crDiskFileDestinationOptions;
                DAYBOOKAPPCR.Export(crExportOptions);

                System.IO.FileInfo fileInfo = new System.IO.FileInfo(getpath + "PURCHASEEXPORT.csv");
                // Each line is split on commas and rejoined with commas when written back, so its
                // text is unchanged even where a quoted field holds a comma.
                var allLines = System.IO.File.ReadAllLines(fileInfo.FullName)
          .Select(x => x.Split(',').ToList())
          .ToList();
                // These seven inserts take list positions 0 to 6, so the exported lines now start
                // at position 7.
                allLines.Insert(0, new List<string> { firm + "(" + session + ")" });
                allLines.Insert(1, new List<string> { address });
                allLines.Insert(2, new List<string> { address1 });
                allLines.Insert(3, new List<string> { city });
                allLines.Insert(4, new List<string> { "GST PURCHASE REGISTER" });
                allLines.Insert(5, new List<string> { dateFRM.Text + " TO " + dateTO.Text });
                allLines.Insert(6, new List<string> { "Date", "Particulars", "Voucher Type", "Voucher No.", "GSTIN/UIN of Recipient", "Value", "Gross Total", "GST PURCHASE @ 5%", "CGST(PURCHASE) @ 2.5%", "SGST(PURCHASE) @ 2.5%", "GST PURCHASE @ 12%", "CGST(PURCHASE) @ 6%", "SGST(PURCHASE) @ 6%", "GST PURCHASE @ 18%", "CGST(PURCHASE) @ 9%", "SGST(PURCHASE) @ 9%", "GST PURCHASE @ 28%", "CGST(PURCHASE) @ 14%", "SGST(PURCHASE) @ 14%", "IGST PURCHASE @ 5%", "IGST PURCHASE @ 12%", "IGST PURCHASE @ 18%", "IGST PURCHASE @ 28%", "Round Off" });

                // Resets and refills the totals used in the row below, so it must run first.
                // GETCALC's errors reach the catch below, which shows them once, so the export
                // stops before the totals row is written.
                GETCALC();
                // Counts the file's lines before it is rewritten, which matches the line count
                // before the inserts. For 20 exported lines the list has 27 entries, and inserting
                // at 20 + 7 = 27 appends the totals row at the end.
                totalline = GetLineCount(getpath + "PURCHASEEXPORT.csv");
                // The columns line up with the header above: Value gets the Tax_Amt sum, Gross
                // Total the bill Amount sum, and both the CGST and SGST columns of each rate print
                // that rate's VT_Value sum.
                allLines.Insert(totalline + 7, new List<string> { " ", " ", " ", " ", "Total", gstval.ToString("0.00")+ " Cr", gstamt.ToString("0.00") + " Cr", gst5.ToString("0.00") + " Dr", sgst5.ToString("0.00") + " Dr", sgst5.ToString("0.00") + " Dr", gst12.ToString("0.00") + " Dr", sgst12.ToString("0.00") + " Dr", sgst12.ToString("0.00") + " Dr", gst18.ToString("0.00") + " Dr", sgst18.ToString("0.00") + " Dr", sgst18.ToString("0.00") + " Dr", gst28.ToString("0.00") + " Dr", sgst28.ToString("0.00") + " Dr", sgst28.ToString("0.00") + " Dr", igst5.ToString("0.00") + " Dr", igst12.ToString("0.00") + " Dr", igst18.ToString("0.00") + " Dr", igst28.ToString("0.00") + " Dr", gstrndval.ToString("0.00") + " Cr" });

                // Overwrites the exported file with the heading rows, data rows and totals row.
                System.IO.File.WriteAllLines(fileInfo.FullName, allLines.Select(x => string.Join(",", x)));

                MessageBox.Show("PURCHASE REGISTER EXPORTED SUCCESSFULLY");
            }
            catch (SqlException sql)
            {
                MessageBox.Show(sql.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }

        }
        /// <summary>
        /// Counts lines the way ReadLine splits them, so an empty file gives 0.
        /// </summary>
        static int GetLineCount(string fileName)
        {
            int i = 0;
            using (StreamReader r = File.OpenText(fileName))
            {
                while (r.ReadLine() != null) { i++; }
            }
            return i;
        }

        /// <summary>
        /// Has no catch, so query or conversion errors reach the export's handler. The fields are
        /// zeroed first so a second export does not add onto the previous totals.
        /// </summary>
        private void GETCALC()
        {
            try
            {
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
                gstval = 0;
                igst5 = 0;
                igst12 = 0;
                igst18 = 0;
                igst28 = 0;

                String getsql;
                getsql = "SELECT APOS_PurchaseEntry.Cal_Vat,APOS_PurchaseEntry.Cal_Amt, APOS_PurchaseEntry.Tax,APOS_PurchaseEntry.Tax_Amt,APOS_PurchaseEntry.VT,APOS_PurchaseEntry.VT_Value,APOS_PurchaseEntry.ST,APOS_PurchaseEntry.ST_Value FROM APOS_PurchaseEntry where APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                da = new SqlDataAdapter(getsql, con);
                AddFilterParameters(da);
                dtCALS = new DataTable();
                // Uses the same filters as the export query but without the joins, so line items
                // lacking a bill total or supplier are still counted here.
                da.Fill(dtCALS);

                 foreach (DataRow Calportrow in dtCALS.AsEnumerable())
                {
                     gstval += Convert.ToDouble(Calportrow["Tax_Amt"].ToString());
                    // The Tax code picks one bucket; codes other than the eight listed add only to
                    // gstval. Example: two GST5 rows with Cal_Vat 10 and 4 and VT_Value 5 and 2
                    // give gst5 = 14 and sgst5 = 7. The lookup "Cal_VAT" finds the Cal_Vat column
                    // because DataTable column names match without regard to case.
                    if (Calportrow["Tax"].ToString().Equals("GST5"))
                    {
                        gst5 += Convert.ToDouble(Calportrow["Cal_VAT"].ToString());
                        sgst5 += Convert.ToDouble(Calportrow["VT_Value"].ToString());
                    }

                    if (Calportrow["Tax"].ToString().Equals("GST12"))
                    {
                        gst12 += Convert.ToDouble(Calportrow["Cal_VAT"].ToString());
                        sgst12 += Convert.ToDouble(Calportrow["VT_Value"].ToString());
                    }

                    if (Calportrow["Tax"].ToString().Equals("GST18"))
                    {
                        gst18 += Convert.ToDouble(Calportrow["Cal_VAT"].ToString());
                        sgst18 += Convert.ToDouble(Calportrow["VT_Value"].ToString());
                    }

                    if (Calportrow["Tax"].ToString().Equals("GST28"))
                    {
                        gst28 += Convert.ToDouble(Calportrow["Cal_VAT"].ToString());
                        sgst28 += Convert.ToDouble(Calportrow["VT_Value"].ToString());
                    }


                    if (Calportrow["Tax"].ToString().Equals("IGST5"))
                    {
                        igst5 += Convert.ToDouble(Calportrow["Cal_VAT"].ToString());
                    }

                    if (Calportrow["Tax"].ToString().Equals("IGST12"))
                    {
                        igst12 += Convert.ToDouble(Calportrow["Cal_VAT"].ToString());
                    }

                    if (Calportrow["Tax"].ToString().Equals("IGST18"))
                    {
                        igst18 += Convert.ToDouble(Calportrow["Cal_VAT"].ToString());
                    }

                    if (Calportrow["Tax"].ToString().Equals("IGST28"))
                    {
                        igst28 += Convert.ToDouble(Calportrow["Cal_VAT"].ToString());
                    }

                }

                string gettotsql;
                // The join repeats each bill's total on every line item, and grouping by reference
                // number, Amount and Round_Value collapses those repeats. A bill with three lines
                // and Amount 500 then adds 500 once.
                gettotsql = "select  APOS_PETotal.Amount ,APOS_PETotal.Round_Value FROM APOS_PurchaseEntry INNER JOIN APOS_PETotal ON APOS_PurchaseEntry.Location = APOS_PETotal.Location and APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm where APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm Group By APOS_PETotal.Reference_No,APOS_PETotal.Amount,APOS_PETotal.Round_Value";
                da = new SqlDataAdapter(gettotsql, con);
                AddFilterParameters(da);
                dtCALS = new DataTable();
                da.Fill(dtCALS);

                foreach (DataRow DTRow in dtCALS.AsEnumerable())
                {
                    gstamt += Convert.ToDouble(DTRow["Amount"].ToString());
                    gstrndval += Convert.ToDouble(DTRow["Round_Value"].ToString());
                }

            }
            finally
            {
                con.Close();
            }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // The CLOSE button, toolbar close and Escape all ask the same question before closing.
            if (MessageBox.Show("Do You Want to Close ?", "Close", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You Want to Close ?", "Close", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                Close();
            }
        }

        private void PURCHASEEXPORT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // OK closes the form; Cancel leaves the handler and the form stays open.
                DialogResult dr = MessageBox.Show("Do You Want to Close ?", "Close", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    Close();
                }
                if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }
            // KeyPreview is on, so the form sees Enter before the focused control. The key is
            // suppressed, and focus moves forward to the next tab-stop control, wrapping after the
            // last one.
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

    }
}
