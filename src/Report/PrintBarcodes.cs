/*
 * Shows a barcode label report in a Crystal Reports viewer for the item, point of sale and firm
 * passed in through CQData. CQData must be called before the form is first shown, because the Load
 * handler reads only those fields. Print_Barcodes_Load picks a .rpt layout from type, btype and
 * ptype, fills a DataTable from APOS_Item_Master (joined to AUTO_SUBITEM for variant labels),
 * binds it and sets the CMPNAME, TPPRICE and MRP parameters. Item-code labels repeat the item row
 * once per requested copy, while variant labels print one row per AUTO_SUBITEM row whose IPRINT is
 * '1'; GETQUERY then sets those flags to '0'. The two-column TM3 and TMS2 layouts first pair
 * variants side by side in APOS_TEMPSI, which DTEMPSI clears for the firm before and after.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
namespace POS.Report
{
    public partial class PrintBarcodes : Form
    {
        /// <summary>
        /// Each branch of the Load handler replaces da with a new adapter for its own query, so no
        /// adapter state carries over from one query to the next.
        /// </summary>
        SqlDataAdapter da, da1;
        /// <summary>
        /// Shared by the Load handler, GETQUERY and DTEMPSI, and each of them overwrites it before
        /// use. A command built in one method is never reused by another.
        /// </summary>
        SqlCommand cmd;
        /// <summary>
        /// Holds the rows bound to the report. Every branch assigns a fresh table before filling
        /// it, so rows from an earlier query never mix into the current label set.
        /// </summary>
        DataTable dt;
        DataSet ds;

        /// <summary>
        /// Filled only by CQData. type selects the report layout, btype "IC" selects the item-code
        /// path instead of the variant path, and ptype "1" limits queries and flag resets to the
        /// single item in icode.
        /// </summary>
        public string icode, cmpnm, pos, type, mrp,rate,btype,ptype;
        /// <summary>
        /// iqty is the number of copies the item-code paths print. i is the 1-based IROW counter
        /// that the two-column layouts use to line up their left and right columns.
        /// </summary>
        public int iqty, i,j;
        /// <summary>
        /// Stores the label request in the public fields. The values take effect only when the Load
        /// handler runs, so setting them after the form has loaded changes nothing on screen.
        /// </summary>
        public void CQData(ComboBox cmbP, string code, int qty, string fm, string tp, string mr, string rt,string bt,string ptp)
        {
            // pos takes the combo box text at the moment of the call. A later change to the combo
            // selection is not seen by the queries.
            icode = code; iqty = qty; pos = cmbP.Text; cmpnm = fm; type = tp; mrp = mr;rate = rt;btype = bt;ptype = ptp;
        }

        /// <summary>
        /// One connection is used for every statement in this class. It is opened just before each
        /// command or fill and closed right after, and each method's finally block closes it again
        /// in case an exception skipped the close.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// CreateConnection is called before SqlCon is read. Only the connection string is taken
        /// from it, so this form works on its own SqlConnection instance.
        /// </summary>
        public PrintBarcodes()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            // Builds the viewer and hooks Print_Barcodes_Load, so the report is built once, when
            // the form first loads.
            InitializeComponent();
        }
        /// <summary>
        /// Chooses a layout and a query from ptype, type and btype, then fills the data and binds
        /// the report. Variant paths finish by calling GETQUERY so the same variants are not
        /// printed again. Any failure shows a message box and leaves the viewer without a report.
        /// </summary>
        private void Print_Barcodes_Load(object sender, EventArgs e)
        {
            try
            {
               
                // ptype "1" scopes every query and the later flag reset to the item in icode. Any
                // other value works on all flagged variants of the POS and firm.
                if (ptype=="1")
                {
                    // Layout L has no btype split, so it always prints item-code labels, repeated
                    // iqty times.
                    if (type == "L")
                    {
                        String s = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";

                        // The same parameters also narrow every later query to one POS and one
                        // firm. A null icode is sent as an empty string, which matches only items
                        // whose code is empty.
                        da = new SqlDataAdapter(s, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                        dt = new DataTable();

                        // Loads the layout from a fixed folder on the local drive. A missing or
                        // unreadable file throws and is reported by the catch blocks below.
                        ReportDocument cryRpt1 = new ReportDocument();
                        cryRpt1.Load(@"C:\GMTSREPORTS\BarCodeReport.rpt");
                        // a stays 0 and n only takes values from iqty down to 1, so the test below
                        // passes on every pass. Each Fill appends the item row again. For example,
                        // iqty = 3 runs three fills and gives three identical rows, which means
                        // three labels. An iqty of 0 or less runs no fill, leaving dt with no
                        // columns and the report empty.
                        int a = 0;
                        for (int n = iqty; n > 0; n--)
                        {
                            if (a <= n)
                            {
                                // The open and close around Fill keep the connection closed
                                // between passes. The adapter would also open and close a closed
                                // connection on its own.
                                con.Open();
                                da.Fill(dt);
                                con.Close();
                            }
                        }
                        // The report reads dt as it stands at this point, so all copies must
                        // already be appended before this call.
                        cryRpt1.SetDataSource(dt);
                        // These names must match the parameter fields defined in the .rpt. A name
                        // the report lacks makes the call throw, and the catch below reports it.
                        cryRpt1.SetParameterValue("CMPNAME", cmpnm);
                        cryRpt1.SetParameterValue("TPPRICE", rate);
                        cryRpt1.SetParameterValue("MRP", mrp);
                        // Assigning the source is what makes the viewer render the report. Until
                        // this line runs, the form shows an empty viewer.
                        crystalReportViewer1.ReportSource = cryRpt1;
                    }
                    else if(type=="L40")
                    {
                        // btype "IC" prints item-code labels repeated iqty times. Any other btype
                        // prints one label per variant of this item that is still flagged for
                        // printing.
                        if(btype=="IC")
                        {
                            String s = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";

                            da = new SqlDataAdapter(s, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                            dt = new DataTable();

                            ReportDocument cryRpt1 = new ReportDocument();
                            // Same query and copy loop as layout L, but rendered with the 40-label
                            // sheet layout.
                            cryRpt1.Load(@"C:\GMTSREPORTS\BarCode40.rpt");
                            int a = 0;
                            for (int n = iqty; n > 0; n--)
                            {
                                if (a <= n)
                                {
                                    con.Open();
                                    da.Fill(dt);
                                    con.Close();
                                }
                            }
                            cryRpt1.SetDataSource(dt);
                            cryRpt1.SetParameterValue("CMPNAME", cmpnm);
                            cryRpt1.SetParameterValue("TPPRICE", rate);
                            cryRpt1.SetParameterValue("MRP", mrp);
                            crystalReportViewer1.ReportSource = cryRpt1;
                        }
                        else
                        {
                            // The inner join returns one row per AUTO_SUBITEM row of this item,
                            // POS and firm whose IPRINT is '1'. The label count therefore follows
                            // the pending variants, and iqty is not used on this path.
                            String s = "SELECT  APOS_Item_Master.Item_Code, APOS_Item_Master.Description,APOS_Item_Master.Rate, APOS_Item_Master.BarCode, APOS_Item_Master.BarCode_Print,AUTO_SUBITEM.ICODE,AUTO_SUBITEM.IPBARCODE,AUTO_SUBITEM.IBARCODE,AUTO_SUBITEM.IRATE,AUTO_SUBITEM.IMRP,AUTO_SUBITEM.IPRINT FROM  APOS_Item_Master INNER JOIN AUTO_SUBITEM on APOS_Item_Master.Item_Code=AUTO_SUBITEM.ICODE and APOS_Item_Master.POS_Code=AUTO_SUBITEM.IPOS and APOS_Item_Master.Firm=AUTO_SUBITEM.IFIRM where APOS_Item_Master.Item_Code=@Item_Code and APOS_Item_Master.POS_Code=@POS_Code and APOS_Item_Master.Firm=@Firm and AUTO_SUBITEM.IPRINT='1'";

                            da = new SqlDataAdapter(s, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                            dt = new DataTable();

                            ReportDocument cryRpt1 = new ReportDocument();
                            cryRpt1.Load(@"C:\GMTSREPORTS\BarCodeSI40.rpt");

                            // Filled once with no copy loop, because each matching variant row
                            // already stands for one label.
                            con.Open();
                            da.Fill(dt);
                            con.Close();

                            cryRpt1.SetDataSource(dt);
                            cryRpt1.SetParameterValue("CMPNAME", cmpnm);
                            cryRpt1.SetParameterValue("TPPRICE", rate);
                            cryRpt1.SetParameterValue("MRP", mrp);
                            crystalReportViewer1.ReportSource = cryRpt1;
                            // Runs after the rows are read into dt. If the flags were reset first,
                            // the IPRINT='1' filter above would find nothing and the report would
                            // be empty.
                            GETQUERY();

                        }


                    }
                    else if (type == "T40")
                    {
                        // Thermal 40 layout, with the same item-code and variant split as L40.
                        if (btype == "IC")
                        {
                            String s = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";

                            da = new SqlDataAdapter(s, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                            dt = new DataTable();

                            ReportDocument cryRpt1 = new ReportDocument();
                            // Item-code labels for the thermal 40 layout, repeated iqty times
                            // through the same copy loop.
                            cryRpt1.Load(@"C:\GMTSREPORTS\THERMALBARCODETCI40.rpt");
                            int a = 0;
                            for (int n = iqty; n > 0; n--)
                            {
                                if (a <= n)
                                {
                                    con.Open();
                                    da.Fill(dt);
                                    con.Close();
                                }
                            }
                            cryRpt1.SetDataSource(dt);
                            cryRpt1.SetParameterValue("CMPNAME", cmpnm);
                            cryRpt1.SetParameterValue("TPPRICE", rate);
                            cryRpt1.SetParameterValue("MRP", mrp);
                            crystalReportViewer1.ReportSource = cryRpt1;
                        }
                        else
                        {
                            // The same pending-variant join as L40, bound to the thermal TC40
                            // layout.
                            String s = "SELECT  APOS_Item_Master.Item_Code, APOS_Item_Master.Description,APOS_Item_Master.Rate, APOS_Item_Master.BarCode, APOS_Item_Master.BarCode_Print,AUTO_SUBITEM.ICODE,AUTO_SUBITEM.IPBARCODE,AUTO_SUBITEM.IBARCODE,AUTO_SUBITEM.IRATE,AUTO_SUBITEM.IMRP,AUTO_SUBITEM.IPRINT FROM  APOS_Item_Master INNER JOIN AUTO_SUBITEM on APOS_Item_Master.Item_Code=AUTO_SUBITEM.ICODE and APOS_Item_Master.POS_Code=AUTO_SUBITEM.IPOS and APOS_Item_Master.Firm=AUTO_SUBITEM.IFIRM where APOS_Item_Master.Item_Code=@Item_Code and APOS_Item_Master.POS_Code=@POS_Code and APOS_Item_Master.Firm=@Firm and AUTO_SUBITEM.IPRINT='1'";
                            da = new SqlDataAdapter(s, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                            dt = new DataTable();

                            ReportDocument cryRpt1 = new ReportDocument();
                            cryRpt1.Load(@"C:\GMTSREPORTS\THERMALBARCODETC40.rpt");

                            con.Open();
                            da.Fill(dt);
                            con.Close();

                            cryRpt1.SetDataSource(dt);
                            cryRpt1.SetParameterValue("CMPNAME", cmpnm);
                            cryRpt1.SetParameterValue("TPPRICE", rate);
                            cryRpt1.SetParameterValue("MRP", mrp);
                            crystalReportViewer1.ReportSource = cryRpt1;
                            // Clears the print flags of this item's variants once their rows are
                            // already held in dt.
                            GETQUERY();

                        }
                       

                    }
                    else if (type == "TM2")
                    {
                        // TM2 uses one report file for both the item-code path and the variant
                        // path.
                        if (btype == "IC")
                        {
                            String s = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";

                            da = new SqlDataAdapter(s, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                            dt = new DataTable();

                            ReportDocument cryRpt1 = new ReportDocument();
                            cryRpt1.Load(@"C:\GMTSREPORTS\THERMALBARCODETM2.rpt");
                            int a = 0;
                            for (int n = iqty; n > 0; n--)
                            {
                                if (a <= n)
                                {
                                    con.Open();
                                    da.Fill(dt);
                                    con.Close();
                                }
                            }
                            cryRpt1.SetDataSource(dt);
                            cryRpt1.SetParameterValue("CMPNAME", cmpnm);
                            cryRpt1.SetParameterValue("TPPRICE", rate);
                            cryRpt1.SetParameterValue("MRP", mrp);
                            crystalReportViewer1.ReportSource = cryRpt1;
                        }
                        else
                        {
                            // Same pending-variant query as the other item layouts. Its row count
                            // decides whether the fill below runs.
                            String s = "SELECT  APOS_Item_Master.Item_Code, APOS_Item_Master.Description,APOS_Item_Master.Rate, APOS_Item_Master.BarCode, APOS_Item_Master.BarCode_Print,AUTO_SUBITEM.ICODE,AUTO_SUBITEM.IPBARCODE,AUTO_SUBITEM.IBARCODE,AUTO_SUBITEM.IRATE,AUTO_SUBITEM.IMRP,AUTO_SUBITEM.IPRINT FROM  APOS_Item_Master INNER JOIN AUTO_SUBITEM on APOS_Item_Master.Item_Code=AUTO_SUBITEM.ICODE and APOS_Item_Master.POS_Code=AUTO_SUBITEM.IPOS and APOS_Item_Master.Firm=AUTO_SUBITEM.IFIRM where APOS_Item_Master.Item_Code=@Item_Code and APOS_Item_Master.POS_Code=@POS_Code and APOS_Item_Master.Firm=@Firm and AUTO_SUBITEM.IPRINT='1'";
                            
                            da = new SqlDataAdapter(s, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                            dt = new DataTable();

                            // dt1 is used only to count the matching rows. The adapter opens and
                            // closes the connection itself here, so the same query runs twice when
                            // variants are pending.
                            DataTable dt1 = new DataTable();
                            da.Fill(dt1);
                            int a = dt1.Rows.Count;

                            ReportDocument cryRpt1 = new ReportDocument();
                            cryRpt1.Load(@"C:\GMTSREPORTS\THERMALBARCODETM2.rpt");
                            // One label per pending variant, as in the other item layouts: 3
                            // pending variants give 3 label rows, and none pending gives an empty
                            // report.
                            if (a > 0)
                            {
                                con.Open();
                                da.Fill(dt);
                                con.Close();
                            }
                            cryRpt1.SetDataSource(dt);
                            cryRpt1.SetParameterValue("CMPNAME", cmpnm);
                            cryRpt1.SetParameterValue("TPPRICE", rate);
                            cryRpt1.SetParameterValue("MRP", mrp);
                            crystalReportViewer1.ReportSource = cryRpt1;
                            // Called even when no variant was pending. In that case the update
                            // matches no row and changes nothing.
                            GETQUERY();
                        }
                       

                    }

                    else if(type=="T")
                    {
                        // Plain thermal layout. It sets no TPPRICE parameter, so the report must
                        // not require one.
                        String s = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";

                        da = new SqlDataAdapter(s, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                        dt = new DataTable();

                        ReportDocument cryRpt1 = new ReportDocument();
                        cryRpt1.Load(@"C:\GMTSREPORTS\THERMALBARCODE.rpt");
                        int a = 0;
                        for (int n = iqty; n > 0; n--)
                        {
                            if (a <= n)
                            {
                                con.Open();
                                da.Fill(dt);
                                con.Close();
                            }
                        }
                        cryRpt1.SetDataSource(dt);
                        cryRpt1.SetParameterValue("CMPNAME", cmpnm);
                        cryRpt1.SetParameterValue("MRP", mrp);
                        crystalReportViewer1.ReportSource = cryRpt1;
                    }
                    else
                    {
                        // Covers every ptype "1" request whose type is none of L, L40, T40, TM2 or
                        // T, and prints item-code labels with the TC layout.
                        String s = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";

                        da = new SqlDataAdapter(s, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                        dt = new DataTable();

                        ReportDocument cryRpt1 = new ReportDocument();
                        // Like the T branch, this layout gets only CMPNAME and MRP.
                        cryRpt1.Load(@"C:\GMTSREPORTS\THERMALBARCODETC.rpt");
                        int a = 0;
                        for (int n = iqty; n > 0; n--)
                        {
                            if (a <= n)
                            {
                                con.Open();
                                da.Fill(dt);
                                con.Close();
                            }
                        }
                        cryRpt1.SetDataSource(dt);
                        cryRpt1.SetParameterValue("CMPNAME", cmpnm);
                        cryRpt1.SetParameterValue("MRP", mrp);
                        crystalReportViewer1.ReportSource = cryRpt1;
                    }
                }
                else
                {
                    // With ptype other than "1", these are four separate if statements rather than
                    // else-ifs. Since the type values are distinct, at most one of them runs. A
                    // type matching none of them leaves the viewer empty and raises no error.
                    if (type == "TB50X25")
                    {
                        // Even outside the single-item scope, the item-code path still filters by
                        // icode and repeats the row iqty times.
                        if (btype == "IC")
                        {
                            String s = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";

                            da = new SqlDataAdapter(s, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                            dt = new DataTable();

                            ReportDocument cryRpt1 = new ReportDocument();
                            // Uses the same report file as the T40 item-code path.
                            cryRpt1.Load(@"C:\GMTSREPORTS\THERMALBARCODETCI40.rpt");
                            int a = 0;
                            for (int n = iqty; n > 0; n--)
                            {
                                if (a <= n)
                                {
                                    con.Open();
                                    da.Fill(dt);
                                    con.Close();
                                }
                            }
                            cryRpt1.SetDataSource(dt);
                            cryRpt1.SetParameterValue("CMPNAME", cmpnm);
                            cryRpt1.SetParameterValue("TPPRICE", rate);
                            cryRpt1.SetParameterValue("MRP", mrp);
                            crystalReportViewer1.ReportSource = cryRpt1;
                        }
                        else
                        {
                            // This query has no Item_Code filter, so it returns every flagged
                            // variant of the POS and firm across all items. ORDER BY ID prints the
                            // labels in the order the variant rows were created.
                            String s = "SELECT  APOS_Item_Master.Item_Code, APOS_Item_Master.Description,AUTO_SUBITEM.ICODE,AUTO_SUBITEM.IPBARCODE,AUTO_SUBITEM.IBARCODE,AUTO_SUBITEM.IRATE,AUTO_SUBITEM.IMRP,AUTO_SUBITEM.IPRINT FROM  APOS_Item_Master INNER JOIN AUTO_SUBITEM ON APOS_Item_Master.Item_Code=AUTO_SUBITEM.ICODE and APOS_Item_Master.POS_Code=AUTO_SUBITEM.IPOS and APOS_Item_Master.Firm=AUTO_SUBITEM.IFIRM where APOS_Item_Master.POS_Code=@POS_Code and APOS_Item_Master.Firm=@Firm and AUTO_SUBITEM.IPRINT='1' ORDER BY AUTO_SUBITEM.ID";

                            da = new SqlDataAdapter(s, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                            dt = new DataTable();

                            // No explicit open is needed here, because the adapter opens the
                            // closed connection for the fill and closes it again.
                            da.Fill(dt);

                            ReportDocument cryRpt = new ReportDocument();
                            cryRpt.Load(@"C:\GMTSREPORTS\THERMALBARCODETC40.rpt");
                            cryRpt.SetDataSource(dt);
                            cryRpt.SetParameterValue("CMPNAME", cmpnm);
                            cryRpt.SetParameterValue("TPPRICE", rate);
                            cryRpt.SetParameterValue("MRP", mrp);
                            crystalReportViewer1.ReportSource = cryRpt;
                            // With ptype other than "1", GETQUERY clears the flags for the whole
                            // POS and firm. This matches the unfiltered query above, so every
                            // variant printed here is marked as done.
                            GETQUERY();

                        }

                      

                    }

                    // TM2 in the all-items scope. It differs from the ptype "1" TM2 branch only in
                    // the variant query, which drops the item filter.
                    if (type == "TM2")
                    {
                        if (btype == "IC")
                        {
                            String s = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";

                            da = new SqlDataAdapter(s, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                            dt = new DataTable();

                            ReportDocument cryRpt1 = new ReportDocument();
                            cryRpt1.Load(@"C:\GMTSREPORTS\THERMALBARCODETM2.rpt");
                            int a = 0;
                            for (int n = iqty; n > 0; n--)
                            {
                                if (a <= n)
                                {
                                    con.Open();
                                    da.Fill(dt);
                                    con.Close();
                                }
                            }
                            cryRpt1.SetDataSource(dt);
                            cryRpt1.SetParameterValue("CMPNAME", cmpnm);
                            cryRpt1.SetParameterValue("TPPRICE", rate);
                            cryRpt1.SetParameterValue("MRP", mrp);
                            crystalReportViewer1.ReportSource = cryRpt1;
                    }
                        else
                        {
                            // Returns every flagged variant for the POS and firm, not just those
                            // of icode. No order is requested.
                            String s = "SELECT  APOS_Item_Master.Item_Code, APOS_Item_Master.Description,APOS_Item_Master.Rate, APOS_Item_Master.BarCode, APOS_Item_Master.BarCode_Print,AUTO_SUBITEM.ICODE,AUTO_SUBITEM.IPBARCODE,AUTO_SUBITEM.IBARCODE,AUTO_SUBITEM.IRATE,AUTO_SUBITEM.IMRP,AUTO_SUBITEM.IPRINT FROM  APOS_Item_Master INNER JOIN AUTO_SUBITEM ON APOS_Item_Master.Item_Code=AUTO_SUBITEM.ICODE and APOS_Item_Master.POS_Code=AUTO_SUBITEM.IPOS and APOS_Item_Master.Firm=AUTO_SUBITEM.IFIRM where APOS_Item_Master.POS_Code=@POS_Code and APOS_Item_Master.Firm=@Firm and AUTO_SUBITEM.IPRINT='1'";

                            da = new SqlDataAdapter(s, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                            dt = new DataTable();

                            ReportDocument cryRpt1 = new ReportDocument();
                            cryRpt1.Load(@"C:\GMTSREPORTS\THERMALBARCODETM2.rpt");

                            con.Open();
                            da.Fill(dt);
                            con.Close();

                            cryRpt1.SetDataSource(dt);
                            cryRpt1.SetParameterValue("CMPNAME", cmpnm);
                            cryRpt1.SetParameterValue("TPPRICE", rate);
                            cryRpt1.SetParameterValue("MRP", mrp);
                            crystalReportViewer1.ReportSource = cryRpt1;
                            GETQUERY();
                        }
                       

                    }

                    // TM3 prints two labels per report row. The item-code path uses the
                    // single-column TM2 layout instead.
                    if (type == "TM3")
                    {
                        if (btype == "IC")
                        {
                            String s = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";

                            da = new SqlDataAdapter(s, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                            dt = new DataTable();

                            ReportDocument cryRpt1 = new ReportDocument();
                            cryRpt1.Load(@"C:\GMTSREPORTS\THERMALBARCODETM2.rpt");
                            int a = 0;
                            for (int n = iqty; n > 0; n--)
                            {
                                if (a <= n)
                                {
                                    con.Open();
                                    da.Fill(dt);
                                    con.Close();
                                }
                            }
                            cryRpt1.SetDataSource(dt);
                            cryRpt1.SetParameterValue("CMPNAME", cmpnm);
                            cryRpt1.SetParameterValue("TPPRICE", rate);
                            cryRpt1.SetParameterValue("MRP", mrp);
                            crystalReportViewer1.ReportSource = cryRpt1;
                        }
                        else
                        {


                            // Clears any APOS_TEMPSI rows left for this firm first. Otherwise the
                            // IROW values 1, 2 and so on written below would collide with stale
                            // rows and mix them into this report.
                            DTEMPSI();
                            // Rows whose IBARCODE is even by SQL modulo form the left column. The
                            // odd rows fetched below form the right column.
                            String s = "SELECT  APOS_Item_Master.Item_Code, APOS_Item_Master.Description,APOS_Item_Master.Rate, APOS_Item_Master.BarCode, APOS_Item_Master.BarCode_Print,AUTO_SUBITEM.ICODE,AUTO_SUBITEM.IPBARCODE,AUTO_SUBITEM.IBARCODE,AUTO_SUBITEM.IRATE,AUTO_SUBITEM.IMRP,AUTO_SUBITEM.IPRINT FROM  APOS_Item_Master INNER JOIN AUTO_SUBITEM ON APOS_Item_Master.Item_Code=AUTO_SUBITEM.ICODE and APOS_Item_Master.POS_Code=AUTO_SUBITEM.IPOS and APOS_Item_Master.Firm=AUTO_SUBITEM.IFIRM where APOS_Item_Master.POS_Code=@POS_Code and APOS_Item_Master.Firm=@Firm and AUTO_SUBITEM.IPRINT='1' and AUTO_SUBITEM.IBARCODE%2=0";

                            da = new SqlDataAdapter(s, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                            dt = new DataTable();
                            da.Fill(dt);
                            // i is restarted so the left column starts at IROW 1. The right-column
                            // pass restarts it in the same way.
                            i = 0;
                            foreach (DataRow dr in dt.AsEnumerable())
                            {
                                i++;
                                // Each insert creates one report row that has only its left column
                                // filled. The right-column pass then completes it.
                                String s1 = "insert into APOS_TEMPSI(IROW,ICODECOL1,IDESCCOL1,IPBCODECOL1,IBCODECOL1,IRATECOL1,IMRPCOL1,IFIRMCOL1,IPCODECOL1)values(@IROW,@ICODECOL1,@IDESCCOL1,@IPBCODECOL1,@IBCODECOL1,@IRATECOL1,@IMRPCOL1,@IFIRMCOL1,@IPCODECOL1)";

                                cmd = new SqlCommand(s1, con);
                                // IROW is sent as the text of the counter. The update below
                                // matches on the same text, which is how the two columns meet in
                                // one row.
                                cmd.Parameters.AddWithValue("@IROW", i.ToString());
                                cmd.Parameters.AddWithValue("@ICODECOL1", dr["Item_Code"].ToString());
                                cmd.Parameters.AddWithValue("@IDESCCOL1", dr["Description"].ToString());
                                cmd.Parameters.AddWithValue("@IPBCODECOL1", dr["IPBARCODE"].ToString());
                                cmd.Parameters.AddWithValue("@IBCODECOL1", dr["IBARCODE"].ToString());
                                cmd.Parameters.AddWithValue("@IRATECOL1", dr["IRATE"].ToString());
                                cmd.Parameters.AddWithValue("@IMRPCOL1", dr["IMRP"].ToString());
                                cmd.Parameters.AddWithValue("@IFIRMCOL1", cmpnm);
                                cmd.Parameters.AddWithValue("@IPCODECOL1", pos);

                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                            }
                            // The odd-IBARCODE set. Row i of this set is paired with row i of the
                            // even set.
                            String s3 = "SELECT  APOS_Item_Master.Item_Code, APOS_Item_Master.Description,APOS_Item_Master.Rate, APOS_Item_Master.BarCode, APOS_Item_Master.BarCode_Print,AUTO_SUBITEM.ICODE,AUTO_SUBITEM.IPBARCODE,AUTO_SUBITEM.IBARCODE,AUTO_SUBITEM.IRATE,AUTO_SUBITEM.IMRP,AUTO_SUBITEM.IPRINT FROM  APOS_Item_Master INNER JOIN AUTO_SUBITEM ON APOS_Item_Master.Item_Code=AUTO_SUBITEM.ICODE and APOS_Item_Master.POS_Code=AUTO_SUBITEM.IPOS and APOS_Item_Master.Firm=AUTO_SUBITEM.IFIRM where APOS_Item_Master.POS_Code=@POS_Code and APOS_Item_Master.Firm=@Firm and AUTO_SUBITEM.IPRINT='1' and AUTO_SUBITEM.IBARCODE%2=1";

                            da = new SqlDataAdapter(s3, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                            dt = new DataTable();
                            da.Fill(dt);
                            i = 0;
                            // Row i of the odd set is written beside row i of the even set. Where
                            // the first pass inserted no such IROW, a row holding only the right
                            // column is added, so the insert pass must run first.
                            foreach (DataRow dr in dt.AsEnumerable())
                            {
                                i++;
                                // The update fills the right half of row i. If no row has that
                                // IROW, a right-only row is inserted, with IFIRMCOL1 also set to
                                // the firm. For example, with 2 even and 3 odd variants, IROW 1
                                // and 2 get both columns and IROW 3 is inserted with the right
                                // column only. The IFIRMCOL1 value lets the read below, which
                                // filters on IFIRMCOL1, still include row 3.
                                String s1 = "update  APOS_TEMPSI set ICODECOL2=@ICODECOL2,IDESCCOL2=@IDESCCOL2,IPBCODECOL2=@IPBCODECOL2,IBCODECOL2=@IBCODECOL2,IRATECOL2=@IRATECOL2,IMRPCOL2=@IMRPCOL2,IFIRMCOL2=@IFIRMCOL2,IPCODECOL2=@IPCODECOL2 where IROW=@IROW; if @@ROWCOUNT=0 insert into APOS_TEMPSI(IROW,ICODECOL2,IDESCCOL2,IPBCODECOL2,IBCODECOL2,IRATECOL2,IMRPCOL2,IFIRMCOL1,IFIRMCOL2,IPCODECOL2)values(@IROW,@ICODECOL2,@IDESCCOL2,@IPBCODECOL2,@IBCODECOL2,@IRATECOL2,@IMRPCOL2,@IFIRMCOL2,@IFIRMCOL2,@IPCODECOL2)";

                                cmd = new SqlCommand(s1, con);
                                cmd.Parameters.AddWithValue("@IROW", i.ToString());
                                cmd.Parameters.AddWithValue("@ICODECOL2", dr["Item_Code"].ToString());
                                cmd.Parameters.AddWithValue("@IDESCCOL2", dr["Description"].ToString());
                                cmd.Parameters.AddWithValue("@IPBCODECOL2", dr["IPBARCODE"].ToString());
                                cmd.Parameters.AddWithValue("@IBCODECOL2", dr["IBARCODE"].ToString());
                                cmd.Parameters.AddWithValue("@IRATECOL2", dr["IRATE"].ToString());
                                cmd.Parameters.AddWithValue("@IMRPCOL2", dr["IMRP"].ToString());
                                cmd.Parameters.AddWithValue("@IFIRMCOL2", cmpnm);
                                cmd.Parameters.AddWithValue("@IPCODECOL2", pos);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }


                            // Flattens each paired row into Column1..Column8 (left print barcode,
                            // barcode, description and MRP, then the same four for the right).
                            // These aliases are the field names the TM3 layout reads. Rows are
                            // selected by IFIRMCOL1 only.
                            String s9 = "select APOS_TEMPSI.IPBCODECOL1 as Column1,APOS_TEMPSI.IBCODECOL1 as Column2,APOS_TEMPSI.IDESCCOL1 as Column3,APOS_TEMPSI.IMRPCOL1 as Column4,APOS_TEMPSI.IPBCODECOL2 as Column5,APOS_TEMPSI.IBCODECOL2 as Column6,APOS_TEMPSI.IDESCCOL2 as Column7,APOS_TEMPSI.IMRPCOL2 as Column8 from APOS_TEMPSI where APOS_TEMPSI.IFIRMCOL1=@FIRM1 ";

                            da = new SqlDataAdapter(s9, con);
                            da.SelectCommand.Parameters.AddWithValue("@FIRM1", cmpnm);

                            // The adapter fills the first table of the DataSet, and that table is
                            // the one bound to the report.
                            DataSet dtr = new DataSet();
                            da.Fill(dtr);
                            ReportDocument cryRpt1 = new ReportDocument();
                            cryRpt1.Load(@"C:\GMTSREPORTS\THERMALBARCODETM3.rpt");
                            cryRpt1.SetDataSource(dtr.Tables[0]);
                            cryRpt1.SetParameterValue("CMPNAME", cmpnm);
                            cryRpt1.SetParameterValue("TPPRICE", rate);
                            cryRpt1.SetParameterValue("MRP", mrp);
                            crystalReportViewer1.ReportSource = cryRpt1;

                            // The flags are reset and the temporary rows are deleted only after
                            // the report has its own copy in dtr. Doing this earlier would empty
                            // the label data.
                            GETQUERY();

                            DTEMPSI();
                        }
                       
                    }
                    // TMS2 has no btype check and always works in the all-items scope. It pairs
                    // every flagged variant of the POS and firm, and it also carries art, size and
                    // color.
                    if (type == "TMS2")
                    {


                        // Clears this firm's leftover APOS_TEMPSI rows so that IROW numbering
                        // starts clean.
                        DTEMPSI();
                        // Unlike TM3, the variants are split by the parity of AUTO_SUBITEM.ID
                        // rather than IBARCODE. Even-ID variants form the left column.
                        String s = "SELECT  APOS_Item_Master.Item_Code, APOS_Item_Master.Description,APOS_Item_Master.Rate, APOS_Item_Master.BarCode, APOS_Item_Master.BarCode_Print,AUTO_SUBITEM.ICODE,AUTO_SUBITEM.IPBARCODE,AUTO_SUBITEM.IBARCODE,AUTO_SUBITEM.IRATE,AUTO_SUBITEM.IMRP,AUTO_SUBITEM.IART,AUTO_SUBITEM.ISIZE,AUTO_SUBITEM.ICOLOR,AUTO_SUBITEM.IPRINT FROM  APOS_Item_Master INNER JOIN AUTO_SUBITEM ON APOS_Item_Master.Item_Code=AUTO_SUBITEM.ICODE and APOS_Item_Master.POS_Code=AUTO_SUBITEM.IPOS and APOS_Item_Master.Firm=AUTO_SUBITEM.IFIRM where APOS_Item_Master.POS_Code=@POS_Code and APOS_Item_Master.Firm=@Firm and AUTO_SUBITEM.IPRINT='1' and AUTO_SUBITEM.ID%2=0";

                        da = new SqlDataAdapter(s, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // Left-column rows are numbered 1, 2, 3 and so on, in the order the query
                        // returns them.
                        i = 0;
                        foreach (DataRow dr in dt.AsEnumerable())
                        {
                            i++;
                            // Inserts one row with only the left-column fields, including the art,
                            // size and color fields that TM3 does not use.
                            String s1 = "insert into APOS_TEMPSI(IROW,ICODECOL1,IDESCCOL1,IPBCODECOL1,IBCODECOL1,IRATECOL1,IMRPCOL1,IARTCOL1,ISIZECOL1,ICOLORCOL1,IFIRMCOL1,IPCODECOL1)values(@IROW,@ICODECOL1,@IDESCCOL1,@IPBCODECOL1,@IBCODECOL1,@IRATECOL1,@IMRPCOL1,@IARTCOL1,@ISIZECOL1,@ICOLORCOL1,@IFIRMCOL1,@IPCODECOL1)";

                            cmd = new SqlCommand(s1, con);
                            cmd.Parameters.AddWithValue("@IROW", i.ToString());
                            cmd.Parameters.AddWithValue("@ICODECOL1", dr["Item_Code"].ToString());
                            cmd.Parameters.AddWithValue("@IDESCCOL1", dr["Description"].ToString());
                            cmd.Parameters.AddWithValue("@IPBCODECOL1", dr["IPBARCODE"].ToString());
                            cmd.Parameters.AddWithValue("@IBCODECOL1", dr["IBARCODE"].ToString());
                            cmd.Parameters.AddWithValue("@IRATECOL1", dr["IRATE"].ToString());
                            cmd.Parameters.AddWithValue("@IMRPCOL1", dr["IMRP"].ToString());
                            cmd.Parameters.AddWithValue("@IARTCOL1", dr["IART"].ToString());
                            cmd.Parameters.AddWithValue("@ISIZECOL1", dr["ISIZE"].ToString());
                            cmd.Parameters.AddWithValue("@ICOLORCOL1", dr["ICOLOR"].ToString());
                            cmd.Parameters.AddWithValue("@IFIRMCOL1", cmpnm);
                            cmd.Parameters.AddWithValue("@IPCODECOL1", pos);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                        }

                        {
                            // The odd-ID set, which fills the right column.
                            String s3 = "SELECT  APOS_Item_Master.Item_Code, APOS_Item_Master.Description,APOS_Item_Master.Rate, APOS_Item_Master.BarCode, APOS_Item_Master.BarCode_Print,AUTO_SUBITEM.ICODE,AUTO_SUBITEM.IPBARCODE,AUTO_SUBITEM.IBARCODE,AUTO_SUBITEM.IRATE,AUTO_SUBITEM.IMRP,AUTO_SUBITEM.IART,AUTO_SUBITEM.ISIZE,AUTO_SUBITEM.ICOLOR,AUTO_SUBITEM.IPRINT FROM  APOS_Item_Master INNER JOIN AUTO_SUBITEM ON APOS_Item_Master.Item_Code=AUTO_SUBITEM.ICODE and APOS_Item_Master.POS_Code=AUTO_SUBITEM.IPOS and APOS_Item_Master.Firm=AUTO_SUBITEM.IFIRM where APOS_Item_Master.POS_Code=@POS_Code and APOS_Item_Master.Firm=@Firm and AUTO_SUBITEM.IPRINT='1' and AUTO_SUBITEM.ID%2=1";

                            da = new SqlDataAdapter(s3, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                            dt = new DataTable();
                            da.Fill(dt);
                            // Restarting the counter makes row i of the odd-ID set update row i
                            // inserted above. A row the inserts did not create is added with
                            // only the right column filled.
                            i = 0;
                            foreach (DataRow dr in dt.AsEnumerable())
                            {
                                i++;
                                // The fallback insert writes the firm into IFIRMCOL1 as well. A
                                // right-only row, for example IROW 3 when there are 2 even and 3
                                // odd variants, then still matches the IFIRMCOL1 filter of the
                                // read below.
                                String s1 = "update  APOS_TEMPSI set ICODECOL2=@ICODECOL2,IDESCCOL2=@IDESCCOL2,IPBCODECOL2=@IPBCODECOL2,IBCODECOL2=@IBCODECOL2,IRATECOL2=@IRATECOL2,IMRPCOL2=@IMRPCOL2,IARTCOL2=@IARTCOL2,ISIZECOL2=@ISIZECOL2,ICOLORCOL2=@ICOLORCOL2,IFIRMCOL2=@IFIRMCOL2,IPCODECOL2=@IPCODECOL2 where IROW=@IROW; if @@ROWCOUNT=0 insert into APOS_TEMPSI(IROW,ICODECOL2,IDESCCOL2,IPBCODECOL2,IBCODECOL2,IRATECOL2,IMRPCOL2,IARTCOL2,ISIZECOL2,ICOLORCOL2,IFIRMCOL1,IFIRMCOL2,IPCODECOL2)values(@IROW,@ICODECOL2,@IDESCCOL2,@IPBCODECOL2,@IBCODECOL2,@IRATECOL2,@IMRPCOL2,@IARTCOL2,@ISIZECOL2,@ICOLORCOL2,@IFIRMCOL2,@IFIRMCOL2,@IPCODECOL2)";

                                cmd = new SqlCommand(s1, con);
                                cmd.Parameters.AddWithValue("@IROW", i.ToString());
                                cmd.Parameters.AddWithValue("@ICODECOL2", dr["Item_Code"].ToString());
                                cmd.Parameters.AddWithValue("@IDESCCOL2", dr["Description"].ToString());
                                cmd.Parameters.AddWithValue("@IPBCODECOL2", dr["IPBARCODE"].ToString());
                                cmd.Parameters.AddWithValue("@IBCODECOL2", dr["IBARCODE"].ToString());
                                cmd.Parameters.AddWithValue("@IRATECOL2", dr["IRATE"].ToString());
                                cmd.Parameters.AddWithValue("@IMRPCOL2", dr["IMRP"].ToString());
                                cmd.Parameters.AddWithValue("@IARTCOL2", dr["IART"].ToString());
                                cmd.Parameters.AddWithValue("@ISIZECOL2", dr["ISIZE"].ToString());
                                cmd.Parameters.AddWithValue("@ICOLORCOL2", dr["ICOLOR"].ToString());
                                cmd.Parameters.AddWithValue("@IFIRMCOL2", cmpnm);
                                cmd.Parameters.AddWithValue("@IPCODECOL2", pos);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }

                            {
                                // Column1..Column8 follow the TM3 order. Column9..Column14 add
                                // art, size and color for the left and then the right label,
                                // matching the fields the TMS2 layout expects.
                                String s9 = "select APOS_TEMPSI.IPBCODECOL1 as Column1,APOS_TEMPSI.IBCODECOL1 as Column2,APOS_TEMPSI.IDESCCOL1 as Column3,APOS_TEMPSI.IMRPCOL1 as Column4,APOS_TEMPSI.IPBCODECOL2 as Column5,APOS_TEMPSI.IBCODECOL2 as Column6,APOS_TEMPSI.IDESCCOL2 as Column7,APOS_TEMPSI.IMRPCOL2 as Column8,APOS_TEMPSI.IARTCOL1 as Column9,APOS_TEMPSI.ISIZECOL1 as Column10,APOS_TEMPSI.ICOLORCOL1 as Column11,APOS_TEMPSI.IARTCOL2 as Column12,APOS_TEMPSI.ISIZECOL2 as Column13,APOS_TEMPSI.ICOLORCOL2 as Column14 from APOS_TEMPSI where APOS_TEMPSI.IFIRMCOL1=@FIRM1 ";

                                da = new SqlDataAdapter(s9, con);
                                da.SelectCommand.Parameters.AddWithValue("@FIRM1", cmpnm);
                                {
                                    DataSet dtr = new DataSet();
                                    da.Fill(dtr);
                                    {
                                        ReportDocument cryRpt1 = new ReportDocument();
                                        cryRpt1.Load(@"C:\GMTSREPORTS\THERMALBARCODETMS2.rpt");
                                        cryRpt1.SetDataSource(dtr.Tables[0]);
                                        cryRpt1.SetParameterValue("CMPNAME", cmpnm);
                                        cryRpt1.SetParameterValue("TPPRICE", rate);
                                        cryRpt1.SetParameterValue("MRP", mrp);
                                        crystalReportViewer1.ReportSource = cryRpt1;
                                        // The report already holds the rows in dtr, so resetting
                                        // the flags and deleting the temporary rows afterwards
                                        // does not change what is shown.
                                        GETQUERY();
                                        DTEMPSI();
                                    }
                                }

                            }
                        }
                    }
                }
       
        }
            catch (SqlException ex)
            {
                // Database errors show only their message text, and the viewer keeps whatever
                // source it had before the failure.
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch(Exception ex)
            {
                // Other errors, such as a report file that fails to load or a parameter name the
                // layout lacks, are reported in the same way.
                MessageBox.Show(ex.Message.ToString(),"ERROR",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            finally
            {
                // Ensures the shared connection is closed if an exception came between an open and
                // its matching close.
                con.Close();
            }
        }

        /// <summary>
        /// Marks printed variants by setting IPRINT from '1' to '0', so the next variant print
        /// skips them. Errors are caught here and shown, so they never reach the Load handler.
        /// </summary>
        void GETQUERY()
        {
            try
            {
                // The scope matches the Load queries. ptype "1" resets only the variants of icode,
                // while any other value resets every flagged variant of the POS and firm.
                if (ptype == "1")
                {
                    // The extra IPRINT='1' condition limits the update to rows that are still
                    // pending.
                    String ss1 = "update  AUTO_SUBITEM set IPRINT='0' where ICODE=@ICODE and IPOS=@IPOS and IFIRM=@IFIRM and IPRINT='1'";

                    cmd = new SqlCommand(ss1, con);
                    cmd.Parameters.AddWithValue("@ICODE", icode ?? "");
                    cmd.Parameters.AddWithValue("@IPOS", pos);
                    cmd.Parameters.AddWithValue("@IFIRM", cmpnm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                else
                {
                    // No item filter is used, so all pending variants of this POS and firm are
                    // marked as printed.
                    String ss1 = "update  AUTO_SUBITEM set IPRINT='0' where  IPOS=@IPOS and IFIRM=@IFIRM and IPRINT='1'";

                    cmd = new SqlCommand(ss1, con);
                    cmd.Parameters.AddWithValue("@IPOS", pos);
                    cmd.Parameters.AddWithValue("@IFIRM", cmpnm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }


            }
            catch (SqlException msg)
            {
                // Shows the full exception text, not just its message.
                MessageBox.Show(msg.ToString());
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Deletes this firm's rows from APOS_TEMPSI. It runs before pairing so stale rows cannot
        /// collide with new IROW values, and after binding so the table does not keep old label
        /// rows.
        /// </summary>
        void DTEMPSI()
        {
            try
            {
                // First delete: rows whose left column belongs to this firm, which includes rows
                // from both passes of the pairing.
                String ss1 = "delete from APOS_TEMPSI where IFIRMCOL1=@FIRM1";

                cmd = new SqlCommand(ss1, con);
                cmd.Parameters.AddWithValue("@FIRM1", cmpnm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // Second delete: catches rows whose right column belongs to this firm even when
                // their IFIRMCOL1 holds another value.
                String ss2 = "delete from APOS_TEMPSI where IFIRMCOL2=@FIRM2";

                cmd = new SqlCommand(ss2, con);
                cmd.Parameters.AddWithValue("@FIRM2", cmpnm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();


            }
            catch (SqlException msg)
            {
                // Errors are shown and swallowed, so the caller continues even if the temporary
                // rows remain.
                MessageBox.Show(msg.ToString());
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.ToString());
            }
            finally
            {
                con.Close();
            }
        }

    }
}
