/*
 * Loads an item typed into an order form and fills its stock, price, picture, unit precision and
 * discount. get runs a chain of parameterized queries over one shared SqlConnection, reusing the
 * adapter, data set and table fields for each. It reads, in order, the stock row by item, location
 * and firm, the active item row by item and POS, the unit's decimal places, and then either the
 * customer's group discount or the POS promotions. Each step leaves its results in public fields
 * and text boxes that later steps read: the item's category and group drive the promotion match,
 * and the open-rate flag decides where focus lands. The small handlers keep the discount box
 * non-empty, mark Delete on the rate box as handled unless the item has an open rate, and stop
 * typed characters in a combo box.
 */
namespace POS
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public partial class Order_Booking : Form
    {
        /// <summary>
        /// Rebuilt for every query in get, so each SelectCommand starts with an empty parameter
        /// list and only carries the parameters added right after it.
        /// </summary>
        private SqlDataAdapter da;
        /// <summary>
        /// Replaced before each Fill in get, so a table name such as APOS_PurchaseMaster always
        /// refers to the latest query's result and never to rows from an earlier read.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Table for the promotion walk. The outer foreach keeps enumerating the table it started
        /// with even after this field points at a new one for an inner query, because AsEnumerable
        /// captured the original table.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Raw picture bytes from PRDIMAGE of the last item that had a picture; an item without one
        /// clears the picture box but leaves this array as it was.
        /// </summary>
        private byte[] photo_aray;
        public double qoh;
        /// <summary>
        /// Free quantity parsed from the item's Free_Qty column in the same way as qoh, with the
        /// same failure on empty text.
        /// </summary>
        public double fqty1;
        /// <summary>
        /// Order date as text. get compares it with the customer discount's valid date through
        /// DateTime.Parse, which throws on null, and with each promotion's range through
        /// Convert.ToDateTime, which turns null into DateTime.MinValue.
        /// </summary>
        public string date;
        /// <summary>
        /// Decimal_Place of the item's unit, kept as text and converted with Convert.ToInt32 to set
        /// the precision of numericUpDown3.
        /// </summary>
        public string dmplace;
        /// <summary>
        /// Unit code from the item row; it keys the AUTO_UOM lookup for decimal places.
        /// </summary>
        public string uom;
        public string taxcode;
        /// <summary>
        /// Open_Rate flag of the item. Only the exact text "Y" counts: get then focuses txtRate and
        /// txtRate_KeyDown leaves Delete unhandled; any other value sends focus to numericUpDown3.
        /// </summary>
        public string crate;
        /// <summary>
        /// Qty_SubItem from the item row, stored as text without conversion.
        /// </summary>
        public string qsitem;
        /// <summary>
        /// get stores the item's Item_Category here; Category promotions compare their Code rows
        /// with it by exact string equality.
        /// </summary>
        public string ic;
        /// <summary>
        /// get stores the item's Item_Group here; it keys the customer discount query and is
        /// matched against the Code rows of Group promotions.
        /// </summary>
        public string ig;
        /// <summary>
        /// Discount_Type of the matched promotion row. Item, ItemFixed and Category rules show
        /// Discount only for "Fixed", while Group rules show DiscRange_From only for "Open".
        /// </summary>
        public string disctype;
        /// <summary>
        /// Lower bound of the matched promotion's range; it becomes the shown discount whenever the
        /// type picks the range instead of the fixed value.
        /// </summary>
        public string discrangefrm;
        /// <summary>
        /// Upper bound of the matched range; get stores it but does not put it on the form.
        /// </summary>
        public string discrangeto;
        /// <summary>
        /// Billed, Free_Qty and Free_Item are filled only by an ItemFixed match; other matches and
        /// misses leave the values from an earlier item in place.
        /// </summary>
        public string billed;
        public string fqty;
        /// <summary>
        /// Item code given free by an ItemFixed promotion; it keys the lookups that fill frate,
        /// ifqty, iqoh and fdescription.
        /// </summary>
        public string freeitem;
        /// <summary>
        /// QOH of the stock row as raw text; qoh is parsed from it.
        /// </summary>
        public string resultqoh;
        /// <summary>
        /// Item_Description of the free item's stock row at defloc.
        /// </summary>
        public string fdescription;
        /// <summary>
        /// Rate of the free item at the selected POS; it keeps an earlier value when the free item
        /// has no item row there.
        /// </summary>
        public string frate;
        /// <summary>
        /// get compares this only with the exact text "True" when it chooses where focus goes after
        /// a promotion match.
        /// </summary>
        public string ae;
        /// <summary>
        /// Firm used with defloc to pick the item's stock row; a null firm is sent as an empty
        /// string.
        /// </summary>
        public string firm;
        /// <summary>
        /// QOH of the free item at defloc, kept as text.
        /// </summary>
        public string iqoh;
        /// <summary>
        /// Free_Qty of the free item at defloc, kept as text.
        /// </summary>
        public string ifqty;
        /// <summary>
        /// Expire flag; get first reads it from the stock row and then overwrites it with the item
        /// row's value, so the item row's value is the one left.
        /// </summary>
        public string expire;
        /// <summary>
        /// Expiry_Date of the stock row as text, not parsed.
        /// </summary>
        public string expdate;
        /// <summary>
        /// Purchase_Cost of the stock row as text, not parsed.
        /// </summary>
        public string purcost;
        public string FQOH;
        /// <summary>
        /// Discount_Valid of the customer's group discount row; the customer discount applies only
        /// when it parses to exactly the same DateTime as date.
        /// </summary>
        public string custdiscdate;
        /// <summary>
        /// Location whose stock rows are read, both for the item and for any free item.
        /// </summary>
        public string defloc;
        /// <summary>
        /// Customer whose group discount is looked up; its text is trimmed before use.
        /// </summary>
        private TextBox txtCustCode;
        /// <summary>
        /// Its trimmed text selects the active item row, the free item's rate and the list of
        /// promotions.
        /// </summary>
        private ComboBox cmbPOS;
        /// <summary>
        /// Shows the item's Rate, or "0" when the column is empty, and takes focus for open-rate
        /// items.
        /// </summary>
        private TextBox txtRate;
        private TextBox txtDescription;
        /// <summary>
        /// Shows the chosen discount; txtDisc_TextChanged turns an empty value into "0".
        /// </summary>
        private TextBox txtDisc;
        private TextBox txtAddress;
        /// <summary>
        /// Code being looked up. get trims it for every query, replaces it with the stored
        /// Item_Code, and clears it on any failure.
        /// </summary>
        public TextBox txtCode;
        /// <summary>
        /// Reset to 1 for each item, with DecimalPlaces taken from the unit's Decimal_Place when a
        /// unit row exists.
        /// </summary>
        public NumericUpDown numericUpDown3;
        /// <summary>
        /// Shows FQOH from the stock row, or "0" when that column is empty.
        /// </summary>
        private TextBox txtQOH;
        /// <summary>
        /// Shows MRP from the stock row, or "0" when empty; it takes focus once the item loads
        /// unless a matched promotion moves it.
        /// </summary>
        public TextBox txtMRP;
        /// <summary>
        /// Cleared for each item and filled from PRDIMAGE when that column is not null.
        /// </summary>
        private PictureBox PRODUCTPIC;
        /// <summary>
        /// One connection shared by every query in get; it is opened and closed around each
        /// explicit Fill and closed again in finally.
        /// </summary>
        private SqlConnection con;
        /// <summary>
        /// IType of the stock row, kept as text.
        /// </summary>
        public string itype;
        /// <summary>
        /// Tip that txtAddress_KeyPress hides as soon as a key is typed into txtAddress.
        /// </summary>
        private ToolTip tooltip;

        /// <summary>
        /// Loads the entered item for the current location and firm, fills stock, MRP, rate,
        /// picture and quantity precision, then picks the discount. The customer's own discount for
        /// the item's group is used only when its valid date equals this.date. Otherwise the
        /// promotions for the selected POS are walked and the first one that matches today's day,
        /// date and time and this item, category or group sets the discount and returns. When
        /// nothing matches, txtDisc is left at "0". Any exception ends the lookup with a message
        /// and clears the code box.
        /// </summary>
        protected void get()
        {
            // The try covers every query, so any failure, from a missing item row to an unparsable
            // date, ends in one of the two catch blocks, and finally closes the connection on
            // every path.
            try
            {
                // First read: the stock row for this item at the default location and firm. The
                // same filter is run again below for FQOH and MRP.
                string query = "select FQOH,Expiry_Date,Expire,QOH,Free_Qty,Purchase_Cost,IType,PRDIMAGE from APOS_PurchaseMaster where Item_Code=@code and Location=@location and Firm=@firm";
                this.da = new SqlDataAdapter(query, this.con);
                // Trimmed so that spaces typed around the code do not stop the match; every later
                // query uses the trimmed text too.
                this.da.SelectCommand.Parameters.AddWithValue("@code", this.txtCode.Text.Trim());
                // The ?? "" keeps a value in the parameter, since AddWithValue with null leaves
                // the parameter unsupplied and the command fails; an empty string instead matches
                // only rows whose column is empty.
                this.da.SelectCommand.Parameters.AddWithValue("@location", this.defloc ?? "");
                this.da.SelectCommand.Parameters.AddWithValue("@firm", this.firm ?? "");
                this.ds = new DataSet();
                // Opened and closed by hand around Fill here. SqlDataAdapter.Fill would also open
                // a closed connection and close it afterwards, which the promotion lookups below
                // rely on.
                this.con.Open();
                this.da.Fill(this.ds, "APOS_PurchaseMaster");
                this.con.Close();
                // Only the first row is used when several stock rows share this item, location and
                // firm.
                if (this.ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                {
                    // The row's columns are read as text; DBNull values become empty strings
                    // through ToString.
                    DataRow row = this.ds.Tables["APOS_PurchaseMaster"].Rows[0];
                    this.resultqoh = row["QOH"].ToString();
                    this.expire = row["Expire"].ToString();
                    this.expdate = row["Expiry_Date"].ToString();
                    this.purcost = row["Purchase_Cost"].ToString();
                    this.qoh = Convert.ToDouble(row["QOH"].ToString());
                    this.fqty1 = Convert.ToDouble(row["Free_Qty"].ToString());
                    this.qoh = Convert.ToDouble(this.resultqoh);
                    this.itype = row["IType"].ToString();
                    // Cleared first so a previous item's picture does not stay on screen when this
                    // item has none.
                    this.PRODUCTPIC.Image = null;
                    if (row["PRDIMAGE"] != DBNull.Value)
                    {
                        this.photo_aray = (byte[])row["PRDIMAGE"];
                        // Bytes that are not an image make Image.FromStream throw, handled by the
                        // general catch. The stream stays open with the image, as GDI+ needs for
                        // images loaded from a stream.
                        this.PRODUCTPIC.Image = Image.FromStream(new MemoryStream(this.photo_aray));
                    }
                }
                else
                {
                    // A missing stock row stops the lookup here with the code box cleared; the
                    // return still runs the finally block.
                    MessageBox.Show("Item Not found on POS Location");
                    this.txtCode.Text = "";
                    this.txtCode.Focus();
                    return;
                }
                // Second read of the same stock row, this time for the FQOH and MRP shown on the
                // form.
                query = "select FQOH,MRP from APOS_PurchaseMaster where Item_Code=@code and Location=@location and Firm=@firm";
                this.da = new SqlDataAdapter(query, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@code", this.txtCode.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@location", this.defloc ?? "");
                this.da.SelectCommand.Parameters.AddWithValue("@firm", this.firm ?? "");
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "APOS_PurchaseMaster");
                this.con.Close();
                // When this read finds no row, txtQOH and txtMRP keep whatever they showed before.
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    DataRow stockRow = this.ds.Tables["APOS_PurchaseMaster"].Rows[0];
                    // The box shows FQOH, not the QOH parsed above; a null FQOH reads as an empty
                    // string and is replaced by "0".
                    this.txtQOH.Text = stockRow["FQOH"].ToString();
                    if (this.txtQOH.Text == "")
                    {
                        this.txtQOH.Text = "0";
                    }
                    else
                    {
                        this.txtQOH.Text = this.txtQOH.Text;
                    }
                    // A null or empty MRP is shown as "0"; any other text is shown exactly as
                    // stored.
                    if (string.IsNullOrEmpty(stockRow["MRP"].ToString()))
                    {
                        this.txtMRP.Text = "0";
                    }
                    else
                    {
                        this.txtMRP.Text = stockRow["MRP"].ToString();
                    }
                }
                // Only an active item master row for the selected POS is read. If none exists,
                // Rows[0] throws and the catch ends the lookup, clearing the code box.
                query = "select Description,Rate,Open_Rate,Qty_SubItem,UOM,Item_Category,Item_Code,Item_Group,Expiry_Date,Expire,Tax from APOS_Item_Master where Item_Code=@code and POS_Code=@pos and Active='Y'";
                this.da = new SqlDataAdapter(query, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@code", this.txtCode.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@pos", this.cmbPOS.Text.Trim());
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "APOS_Item_Master");
                this.con.Close();
                DataRow all = this.ds.Tables["APOS_Item_Master"].Rows[0];
                // The code box now holds the stored Item_Code, and every later comparison against
                // promotion Code rows uses this stored form.
                this.txtCode.Text = all["Item_Code"].ToString();
                this.txtDescription.Text = all["Description"].ToString();
                string rate = all["Rate"].ToString();
                // Open_Rate, Qty_SubItem, UOM, category, group and tax go into fields that the
                // unit lookup, the discount walk and txtRate_KeyDown read later.
                this.crate = all["Open_Rate"].ToString();
                this.qsitem = all["Qty_SubItem"].ToString();
                this.uom = all["UOM"].ToString();
                this.ic = all["Item_Category"].ToString();
                this.ig = all["Item_Group"].ToString();
                this.taxcode = all["Tax"].ToString();
                // Overwrites the Expire value taken from the stock row earlier in this method.
                this.expire = all["Expire"].ToString();
                // An empty Rate column shows as "0"; otherwise the stored text is shown unchanged.
                if (rate == "")
                {
                    this.txtRate.Text = "0";
                }
                else
                {
                    this.txtRate.Text = rate;
                }
                // Decimal places come from the unit table, matched on the item's UOM; a null UOM
                // is sent as an empty string.
                query = "select Decimal_Place from AUTO_UOM where UOM_Code=@uom";
                this.da = new SqlDataAdapter(query, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@uom", this.uom ?? "");
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "AUTO_UOM");
                this.con.Close();
                if (this.ds.Tables["AUTO_UOM"].Rows.Count > 0)
                {
                    DataRow uomRow = this.ds.Tables["AUTO_UOM"].Rows[0];
                    this.dmplace = uomRow["Decimal_Place"].ToString();
                    // Value is set before DecimalPlaces. A Decimal_Place that is empty or not an
                    // integer throws a FormatException, and one outside 0 to 99 makes
                    // DecimalPlaces throw; both end the lookup through the general catch.
                    this.numericUpDown3.Value = 1M;
                    this.numericUpDown3.DecimalPlaces = Convert.ToInt32(this.dmplace);
                }
                else
                {
                    // Without a unit row only the value is reset, so DecimalPlaces stays as the
                    // previous item left it.
                    this.numericUpDown3.Value = 1M;
                }
                // MRP takes focus first; a matched promotion later moves focus to the rate box or
                // to numericUpDown3.
                this.txtMRP.Focus();
                // Customer-specific discount keyed by customer code and the item's group; a
                // customer with no such row goes straight to the promotion walk in the else
                // branch.
                query = "select Group_Code,Discount,Discount_Valid from APOS_Customer_Disc where Customer_Code=@customer and Group_Code=@group";
                this.da = new SqlDataAdapter(query, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@customer", this.txtCustCode.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@group", this.ig ?? "");
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "APOS_Customer_Disc");
                this.con.Close();
                // Locals reused by both promotion walks below; each rule row overwrites them
                // before they are read.
                string codesQuery;
                string ruleQuery;
                string fromDate;
                string toDate;
                string status;
                string fromTime;
                string toTime;
                string applicableOn;
                DayOfWeek dayOfWeek;
                string today;
                DateTime time;
                // A customer row exists: its discount wins only on its valid date, and otherwise
                // the promotions decide.
                if (this.ds.Tables["APOS_Customer_Disc"].Rows.Count > 0)
                {
                    // The item row variable is reused to hold the customer row; only the first row
                    // counts when several exist.
                    all = this.ds.Tables["APOS_Customer_Disc"].Rows[0];
                    this.custdiscdate = all["Discount_Valid"].ToString();
                    string discount = all["Discount"].ToString();
                    // Both sides are parsed into full DateTime values and compared exactly, so a
                    // date-only string equals a stored value only when that value's time part is
                    // midnight. An empty Discount_Valid or a null date makes DateTime.Parse throw,
                    // ending the lookup through the general catch.
                    if (DateTime.Parse(this.date) == DateTime.Parse(this.custdiscdate))
                    {
                        // The customer discount is shown as stored, and no promotion is checked at
                        // all.
                        this.txtDisc.Text = discount;
                    }
                    else
                    {
                        // Lists every distinct discount code set up for the selected POS, in
                        // whatever order the server returns them, since the query sets no order.
                        codesQuery = "select distinct Discount_Code from APOS_Discount_Master where POS_Code=@pos";
                        this.da = new SqlDataAdapter(codesQuery, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@pos", this.cmbPOS.Text.Trim());
                        this.ds = new DataSet();
                        this.dt = new DataTable();
                        // con was closed after the customer query, so Fill opens and closes the
                        // connection by itself here.
                        this.da.Fill(this.dt);
                        // When the POS has no discount codes this loop never runs, and txtDisc
                        // keeps whatever text it had before this call.
                        foreach (DataRow discountCodeRow in System.Data.DataTableExtensions.AsEnumerable(this.dt))
                        {
                            // Rule rows for one code are read without a POS filter; distinct
                            // covers all the listed columns, so rows that differ in any of them
                            // each come back and are checked in turn.
                            ruleQuery = "select Distinct Discount_Code,Discount_Status,From_Date,To_Date,Days,From_Time,To_Time,Applicable_On from APOS_Discount_Master where Discount_Code=@discountCode";
                            this.da = new SqlDataAdapter(ruleQuery, this.con);
                            // Each rule query uses the code from the current row of the outer
                            // table, which the loop still holds after this.dt is replaced.
                            this.da.SelectCommand.Parameters.AddWithValue("@discountCode", discountCodeRow["Discount_Code"].ToString());
                            this.ds = new DataSet();
                            this.dt = new DataTable();
                            this.da.Fill(this.dt);
                            foreach (DataRow rule in System.Data.DataTableExtensions.AsEnumerable(this.dt))
                            {
                                fromDate = rule["From_Date"].ToString();
                                toDate = rule["To_Date"].ToString();
                                status = rule["Discount_Status"].ToString();
                                fromTime = rule["From_Time"].ToString();
                                toTime = rule["To_Time"].ToString();
                                applicableOn = rule["Applicable_On"].ToString();
                                // Days is a comma list compared exactly with DayOfWeek.ToString(),
                                // which gives English names such as "Monday". A value stored as
                                // "Monday, Tuesday" splits into " Tuesday" with a leading space,
                                // which never matches.
                                string[] source = rule["Days"].ToString().Split(new char[] { ',' });
                                // The weekday comes from the local clock, not from date, so a
                                // back-dated order is checked against today's name while its date
                                // is checked against the rule's range.
                                time = DateTime.Today;
                                dayOfWeek = time.DayOfWeek;
                                today = dayOfWeek.ToString();
                                bool dayMatches = source.Contains<string>(today);
                                // Checks run in order status, day, date, start time, end time. A
                                // failing check sets the discount to "0" and moves to the next
                                // rule row, and the date and time strings are parsed only when
                                // every earlier check passed.
                                if (status == "Active")
                                {
                                    if (dayMatches)
                                    {
                                        // Inclusive range: a rule whose From_Date and To_Date both
                                        // equal the order date applies. An empty From_Date or
                                        // To_Date makes DateTime.Parse throw and ends the lookup.
                                        if ((Convert.ToDateTime(this.date) >= DateTime.Parse(fromDate)) && (Convert.ToDateTime(this.date) <= DateTime.Parse(toDate)))
                                        {
                                            time = DateTime.Now;
                                            // The clock is cut to hours and minutes and parsed
                                            // back, giving today at that minute; a time-only
                                            // From_Time such as 09:00 also parses to today, so the
                                            // test compares times of day. At 08:59:59 the value is
                                            // 08:59, so a 09:00 start does not match yet.
                                            if (DateTime.Parse(time.ToString("HH:mm")) >= DateTime.Parse(fromTime))
                                            {
                                                time = DateTime.Now;
                                                // Inclusive end: with To_Time 18:00 the rule still
                                                // applies at 18:00:45, because the seconds were
                                                // dropped, and stops applying at 18:01.
                                                if (DateTime.Parse(time.ToString("HH:mm")) <= DateTime.Parse(toTime))
                                                {
                                                    string codeQuery;
                                                    // ItemFixed rules list item codes, and a match also
                                                    // brings a free item whose rate and stock are loaded
                                                    // before the discount is shown.
                                                    if (applicableOn == "ItemFixed")
                                                    {
                                                        // Every Code row of this discount code is walked;
                                                        // the first one equal to the stored item code wins.
                                                        codeQuery = "select Code from APOS_Discount_Master where Discount_Code=@discountCode";
                                                        this.da = new SqlDataAdapter(codeQuery, this.con);
                                                        this.da.SelectCommand.Parameters.AddWithValue("@discountCode", rule["Discount_Code"].ToString());
                                                        this.ds = new DataSet();
                                                        this.dt = new DataTable();
                                                        this.da.Fill(this.dt);
                                                        // Enumerates the Code table just filled, even though
                                                        // the matching branch reuses da and ds for its own
                                                        // queries.
                                                        foreach (DataRow codeRow in System.Data.DataTableExtensions.AsEnumerable(this.dt))
                                                        {
                                                            string item = codeRow["Code"].ToString();
                                                            // Exact, case-sensitive string comparison with the
                                                            // code stored in the box above.
                                                            if (item == this.txtCode.Text.Trim())
                                                            {
                                                                // Rows[0] below exists because the Code just matched
                                                                // came from a row with this same Discount_Code.
                                                                query = "select Discount,Discount_Type,DiscRange_From,DiscRange_To,Billed,Free_Qty,Free_Item from APOS_Discount_Master where Code=@code and Discount_Code=@discountCode";
                                                                this.da = new SqlDataAdapter(query, this.con);
                                                                this.da.SelectCommand.Parameters.AddWithValue("@code", item);
                                                                this.da.SelectCommand.Parameters.AddWithValue("@discountCode", rule["Discount_Code"].ToString());
                                                                this.ds = new DataSet();
                                                                this.con.Open();
                                                                this.da.Fill(this.ds, "APOS_Discount_Master");
                                                                this.con.Close();
                                                                // When several rows share this Code and
                                                                // Discount_Code, only the first one's values are
                                                                // used.
                                                                DataRow discRow = this.ds.Tables["APOS_Discount_Master"].Rows[0];
                                                                string itemDiscount = discRow["Discount"].ToString();
                                                                this.disctype = discRow["Discount_Type"].ToString();
                                                                this.discrangefrm = discRow["DiscRange_From"].ToString();
                                                                this.discrangeto = discRow["DiscRange_To"].ToString();
                                                                this.billed = discRow["Billed"].ToString();
                                                                this.fqty = discRow["Free_Qty"].ToString();
                                                                this.freeitem = discRow["Free_Item"].ToString();
                                                                // Rate of the free item at the selected POS; when
                                                                // the free item has no row there, frate keeps its
                                                                // earlier value.
                                                                query = "Select Rate from APOS_Item_Master where Item_Code=@code and POS_Code=@pos";
                                                                this.da = new SqlDataAdapter(query, this.con);
                                                                // A null Free_Item is sent as an empty string, which
                                                                // finds a row only if some item has an empty code.
                                                                this.da.SelectCommand.Parameters.AddWithValue("@code", this.freeitem ?? "");
                                                                this.da.SelectCommand.Parameters.AddWithValue("@pos", this.cmbPOS.Text.Trim());
                                                                this.ds = new DataSet();
                                                                this.con.Open();
                                                                this.da.Fill(this.ds, "APOS_Item_Master");
                                                                this.con.Close();
                                                                // Tables[0] is the APOS_Item_Master table just
                                                                // filled, as the fresh data set holds only that
                                                                // table.
                                                                if (this.ds.Tables[0].Rows.Count > 0)
                                                                {
                                                                    DataRow rateRow = this.ds.Tables["APOS_Item_Master"].Rows[0];
                                                                    this.frate = rateRow["Rate"].ToString();
                                                                }
                                                                // The free item's stock row is matched on code and
                                                                // location only, without firm. It is read only when
                                                                // there is one, as the item's rate above.
                                                                query = "select Free_Qty,QOH,Item_Description from APOS_PurchaseMaster where Item_Code=@code and Location=@location";
                                                                this.da = new SqlDataAdapter(query, this.con);
                                                                this.da.SelectCommand.Parameters.AddWithValue("@code", this.freeitem ?? "");
                                                                this.da.SelectCommand.Parameters.AddWithValue("@location", this.defloc ?? "");
                                                                this.ds = new DataSet();
                                                                this.con.Open();
                                                                this.da.Fill(this.ds, "APOS_PurchaseMaster");
                                                                this.con.Close();
                                                                // Without a stock row for the free item, ifqty, iqoh
                                                                // and fdescription keep the values from an earlier
                                                                // lookup.
                                                                if (this.ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                                                                {
                                                                    DataRow freeRow = this.ds.Tables["APOS_PurchaseMaster"].Rows[0];
                                                                    this.ifqty = freeRow["Free_Qty"].ToString();
                                                                    this.iqoh = freeRow["QOH"].ToString();
                                                                    this.fdescription = freeRow["Item_Description"].ToString();
                                                                }
                                                                // A "Fixed" type shows the fixed Discount; any other
                                                                // type, such as "Open", shows the lower bound
                                                                // DiscRange_From.
                                                                if (this.disctype == "Fixed")
                                                                {
                                                                    this.txtDisc.Text = itemDiscount;
                                                                }
                                                                else
                                                                {
                                                                    this.txtDisc.Text = this.discrangefrm;
                                                                }
                                                                // Focus goes to the rate box for open-rate items,
                                                                // otherwise to numericUpDown3 with the start of its
                                                                // text selected so the user can type over it.
                                                                if (this.ae == "True")
                                                                {
                                                                    if (this.crate == "Y")
                                                                    {
                                                                        this.txtRate.Focus();
                                                                    }
                                                                    else
                                                                    {
                                                                        this.numericUpDown3.Focus();
                                                                        // Selects from the start as many characters as
                                                                        // Value.ToString() has, which is one for the value 1
                                                                        // set above.
                                                                        this.numericUpDown3.Select(0, this.numericUpDown3.Value.ToString().Length);
                                                                    }
                                                                }
                                                                else if (this.crate == "Y")
                                                                {
                                                                    this.txtRate.Focus();
                                                                }
                                                                else
                                                                {
                                                                    this.numericUpDown3.Focus();
                                                                    this.numericUpDown3.Select(0, this.numericUpDown3.Value.ToString().Length);
                                                                }
                                                                // The first match ends get, leaving any later codes
                                                                // and rule rows unchecked.
                                                                return;
                                                            }
                                                            // A non-matching code row resets the discount and
                                                            // the walk goes on, so only a later match can change
                                                            // it again.
                                                            this.txtDisc.Text = "0";
                                                        }
                                                    }
                                                    // Item rules match item codes as ItemFixed does, but
                                                    // only the discount fields are read; the free item
                                                    // fields keep their earlier values.
                                                    if (applicableOn == "Item")
                                                    {
                                                        // Code list for this discount code, read again from
                                                        // the table for each rule row that reaches this
                                                        // point.
                                                        codeQuery = "select Code from APOS_Discount_Master where Discount_Code=@discountCode";
                                                        this.da = new SqlDataAdapter(codeQuery, this.con);
                                                        this.da.SelectCommand.Parameters.AddWithValue("@discountCode", rule["Discount_Code"].ToString());
                                                        this.ds = new DataSet();
                                                        this.dt = new DataTable();
                                                        this.da.Fill(this.dt);
                                                        foreach (DataRow codeRow in System.Data.DataTableExtensions.AsEnumerable(this.dt))
                                                        {
                                                            string code = codeRow["Code"].ToString();
                                                            // Compared with the stored item code exactly, as in
                                                            // the ItemFixed walk.
                                                            if (code == this.txtCode.Text.Trim())
                                                            {
                                                                query = "select Discount,Discount_Type,DiscRange_From,DiscRange_To from APOS_Discount_Master where Code=@code and Discount_Code=@discountCode";
                                                                this.da = new SqlDataAdapter(query, this.con);
                                                                this.da.SelectCommand.Parameters.AddWithValue("@code", code);
                                                                this.da.SelectCommand.Parameters.AddWithValue("@discountCode", rule["Discount_Code"].ToString());
                                                                this.ds = new DataSet();
                                                                this.con.Open();
                                                                this.da.Fill(this.ds, "APOS_Discount_Master");
                                                                this.con.Close();
                                                                // The matched code came from a row with this
                                                                // Discount_Code, so at least one row is returned
                                                                // here.
                                                                DataRow discRow = this.ds.Tables["APOS_Discount_Master"].Rows[0];
                                                                string itemDiscount = discRow["Discount"].ToString();
                                                                this.disctype = discRow["Discount_Type"].ToString();
                                                                this.discrangefrm = discRow["DiscRange_From"].ToString();
                                                                this.discrangeto = discRow["DiscRange_To"].ToString();
                                                                // Same choice as ItemFixed: the Discount column for
                                                                // "Fixed", the range start for every other type.
                                                                if (this.disctype == "Fixed")
                                                                {
                                                                    this.txtDisc.Text = itemDiscount;
                                                                }
                                                                else
                                                                {
                                                                    this.txtDisc.Text = this.discrangefrm;
                                                                }
                                                                // Focus follows the open-rate flag, as in the
                                                                // ItemFixed case.
                                                                if (this.ae == "True")
                                                                {
                                                                    if (this.crate == "Y")
                                                                    {
                                                                        this.txtRate.Focus();
                                                                    }
                                                                    else
                                                                    {
                                                                        this.numericUpDown3.Focus();
                                                                        this.numericUpDown3.Select(0, this.numericUpDown3.Value.ToString().Length);
                                                                    }
                                                                }
                                                                else if (this.crate == "Y")
                                                                {
                                                                    this.txtRate.Focus();
                                                                }
                                                                else
                                                                {
                                                                    this.numericUpDown3.Focus();
                                                                    this.numericUpDown3.Select(0, this.numericUpDown3.Value.ToString().Length);
                                                                }
                                                                // A match here returns without checking the Category
                                                                // or Group blocks or any later rule.
                                                                return;
                                                            }
                                                            this.txtDisc.Text = "0";
                                                        }
                                                    }
                                                    // Category rules list category codes, compared with
                                                    // ic, the item's Item_Category.
                                                    if (applicableOn == "Category")
                                                    {
                                                        codeQuery = "select Code from APOS_Discount_Master where Discount_Code=@discountCode";
                                                        this.da = new SqlDataAdapter(codeQuery, this.con);
                                                        this.da.SelectCommand.Parameters.AddWithValue("@discountCode", rule["Discount_Code"].ToString());
                                                        this.ds = new DataSet();
                                                        this.dt = new DataTable();
                                                        this.da.Fill(this.dt);
                                                        foreach (DataRow codeRow in System.Data.DataTableExtensions.AsEnumerable(this.dt))
                                                        {
                                                            string code = codeRow["Code"].ToString();
                                                            // A rule naming the item's category covers every
                                                            // item whose Item_Category equals it exactly.
                                                            if (code == this.ic)
                                                            {
                                                                query = "select Discount,Discount_Type,DiscRange_From,DiscRange_To from APOS_Discount_Master where Code=@code and Discount_Code=@discountCode";
                                                                this.da = new SqlDataAdapter(query, this.con);
                                                                this.da.SelectCommand.Parameters.AddWithValue("@code", code);
                                                                this.da.SelectCommand.Parameters.AddWithValue("@discountCode", rule["Discount_Code"].ToString());
                                                                this.ds = new DataSet();
                                                                this.con.Open();
                                                                this.da.Fill(this.ds, "APOS_Discount_Master");
                                                                this.con.Close();
                                                                // Only the first row for this category code and
                                                                // discount code supplies the values.
                                                                DataRow discRow = this.ds.Tables["APOS_Discount_Master"].Rows[0];
                                                                string itemDiscount = discRow["Discount"].ToString();
                                                                this.disctype = discRow["Discount_Type"].ToString();
                                                                this.discrangefrm = discRow["DiscRange_From"].ToString();
                                                                this.discrangeto = discRow["DiscRange_To"].ToString();
                                                                // "Fixed" shows Discount, and any other type shows
                                                                // DiscRange_From.
                                                                if (this.disctype == "Fixed")
                                                                {
                                                                    this.txtDisc.Text = itemDiscount;
                                                                }
                                                                else
                                                                {
                                                                    this.txtDisc.Text = this.discrangefrm;
                                                                }
                                                                if (this.ae == "True")
                                                                {
                                                                    if (this.crate == "Y")
                                                                    {
                                                                        this.txtRate.Focus();
                                                                    }
                                                                    else
                                                                    {
                                                                        this.numericUpDown3.Focus();
                                                                        this.numericUpDown3.Select(0, this.numericUpDown3.Value.ToString().Length);
                                                                    }
                                                                }
                                                                else if (this.crate == "Y")
                                                                {
                                                                    this.txtRate.Focus();
                                                                }
                                                                else
                                                                {
                                                                    this.numericUpDown3.Focus();
                                                                    this.numericUpDown3.Select(0, this.numericUpDown3.Value.ToString().Length);
                                                                }
                                                                // Ends get with the category discount shown and
                                                                // focus placed.
                                                                return;
                                                            }
                                                            this.txtDisc.Text = "0";
                                                        }
                                                    }
                                                    // Group rules list group codes, compared with ig,
                                                    // the item's Item_Group.
                                                    if (applicableOn == "Group")
                                                    {
                                                        codeQuery = "select Code from APOS_Discount_Master where Discount_Code=@discountCode";
                                                        this.da = new SqlDataAdapter(codeQuery, this.con);
                                                        this.da.SelectCommand.Parameters.AddWithValue("@discountCode", rule["Discount_Code"].ToString());
                                                        this.ds = new DataSet();
                                                        this.dt = new DataTable();
                                                        this.da.Fill(this.dt);
                                                        foreach (DataRow codeRow in System.Data.DataTableExtensions.AsEnumerable(this.dt))
                                                        {
                                                            string code = codeRow["Code"].ToString();
                                                            // A rule naming the item's group covers every item
                                                            // whose Item_Group equals it exactly.
                                                            if (code == this.ig)
                                                            {
                                                                query = "select Discount,Discount_Type,DiscRange_From,DiscRange_To from APOS_Discount_Master where Code=@code and Discount_Code=@discountCode";
                                                                this.da = new SqlDataAdapter(query, this.con);
                                                                this.da.SelectCommand.Parameters.AddWithValue("@code", code);
                                                                this.da.SelectCommand.Parameters.AddWithValue("@discountCode", rule["Discount_Code"].ToString());
                                                                this.ds = new DataSet();
                                                                this.con.Open();
                                                                this.da.Fill(this.ds, "APOS_Discount_Master");
                                                                this.con.Close();
                                                                DataRow discRow = this.ds.Tables["APOS_Discount_Master"].Rows[0];
                                                                string itemDiscount = discRow["Discount"].ToString();
                                                                this.disctype = discRow["Discount_Type"].ToString();
                                                                this.discrangefrm = discRow["DiscRange_From"].ToString();
                                                                this.discrangeto = discRow["DiscRange_To"].ToString();
                                                                // The test is inverted here: only "Open" shows
                                                                // DiscRange_From, and any other type shows Discount.
                                                                // A type such as "Range" therefore shows the range
                                                                // start for item and category rules but the fixed
                                                                // Discount for group rules.
                                                                if (this.disctype == "Open")
                                                                {
                                                                    this.txtDisc.Text = this.discrangefrm;
                                                                }
                                                                else
                                                                {
                                                                    this.txtDisc.Text = itemDiscount;
                                                                }
                                                                if (this.ae == "True")
                                                                {
                                                                    if (this.crate == "Y")
                                                                    {
                                                                        this.txtRate.Focus();
                                                                    }
                                                                    else
                                                                    {
                                                                        this.numericUpDown3.Focus();
                                                                        this.numericUpDown3.Select(0, this.numericUpDown3.Value.ToString().Length);
                                                                    }
                                                                }
                                                                else if (this.crate == "Y")
                                                                {
                                                                    this.txtRate.Focus();
                                                                }
                                                                else
                                                                {
                                                                    this.numericUpDown3.Focus();
                                                                    this.numericUpDown3.Select(0, this.numericUpDown3.Value.ToString().Length);
                                                                }
                                                                // Ends get with the group discount shown and focus
                                                                // placed.
                                                                return;
                                                            }
                                                            // The group walk resets the discount on each miss,
                                                            // like the other three walks.
                                                            this.txtDisc.Text = "0";
                                                        }
                                                    }
                                                    // Reached when a rule passes every check but none of
                                                    // its codes match. An Applicable_On other than the
                                                    // four names, or a rule with no Code rows, gets here
                                                    // without changing txtDisc.
                                                    continue;
                                                }
                                            }
                                            // The clock is outside the time window, either before
                                            // From_Time or after To_Time.
                                            this.txtDisc.Text = "0";
                                            continue;
                                        }
                                        // The order date lies outside From_Date to To_Date.
                                        this.txtDisc.Text = "0";
                                        continue;
                                    }
                                    // Today's weekday name is not in the rule's Days list.
                                    this.txtDisc.Text = "0";
                                    continue;
                                }
                                // Discount_Status is anything other than exactly "Active", case
                                // included.
                                this.txtDisc.Text = "0";
                            }
                        }
                    }
                }
                else
                {
                    // No customer row for this group, so the promotions alone decide; when the POS
                    // has no discount codes the walk never runs and txtDisc keeps its previous
                    // text.
                    codesQuery = "select distinct Discount_Code from APOS_Discount_Master where POS_Code=@pos";
                    this.da = new SqlDataAdapter(codesQuery, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@pos", this.cmbPOS.Text.Trim());
                    this.ds = new DataSet();
                    this.dt = new DataTable();
                    // con is closed at this point, so Fill opens the connection and closes it
                    // again itself.
                    this.da.Fill(this.dt);
                    foreach (DataRow discountCodeRow in System.Data.DataTableExtensions.AsEnumerable(this.dt))
                    {
                        // Rule rows for the current code, with no POS filter, in the same form as
                        // in the customer branch above.
                        ruleQuery = "select Distinct Discount_Code,Discount_Status,From_Date,To_Date,Days,From_Time,To_Time,Applicable_On from APOS_Discount_Master where Discount_Code=@discountCode";
                        this.da = new SqlDataAdapter(ruleQuery, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@discountCode", discountCodeRow["Discount_Code"].ToString());
                        this.ds = new DataSet();
                        this.dt = new DataTable();
                        this.da.Fill(this.dt);
                        // The outer walk keeps its own table while this.dt is replaced for each
                        // rule and code list.
                        foreach (DataRow rule in System.Data.DataTableExtensions.AsEnumerable(this.dt))
                        {
                            fromDate = rule["From_Date"].ToString();
                            toDate = rule["To_Date"].ToString();
                            status = rule["Discount_Status"].ToString();
                            fromTime = rule["From_Time"].ToString();
                            toTime = rule["To_Time"].ToString();
                            applicableOn = rule["Applicable_On"].ToString();
                            // Day names must match DayOfWeek.ToString() exactly, so spaces or
                            // other casing in Days prevent a match.
                            string[] source = rule["Days"].ToString().Split(new char[] { ',' });
                            time = DateTime.Today;
                            dayOfWeek = time.DayOfWeek;
                            today = dayOfWeek.ToString();
                            bool dayMatches = source.Contains<string>(today);
                            // Checks are nested in the order status, day, date, start time, end
                            // time, and each failure sets "0" and goes to the next rule row.
                            if (status == "Active")
                            {
                                if (dayMatches)
                                {
                                    // Inclusive range on the order date; Convert.ToDateTime turns
                                    // a null date into DateTime.MinValue, which falls before any
                                    // real From_Date.
                                    if ((Convert.ToDateTime(this.date) >= DateTime.Parse(fromDate)) && (Convert.ToDateTime(this.date) <= DateTime.Parse(toDate)))
                                    {
                                        time = DateTime.Now;
                                        // The current time is cut to the minute before the
                                        // comparison with From_Time, so seconds never count.
                                        if (DateTime.Parse(time.ToString("HH:mm")) >= DateTime.Parse(fromTime))
                                        {
                                            time = DateTime.Now;
                                            // The end time is inclusive to the minute, as in the
                                            // customer branch.
                                            if (DateTime.Parse(time.ToString("HH:mm")) <= DateTime.Parse(toTime))
                                            {
                                                string codeQuery;
                                                // ItemFixed: a match reads the discount and the free
                                                // item, then shows the discount and returns.
                                                if (applicableOn == "ItemFixed")
                                                {
                                                    codeQuery = "select Code from APOS_Discount_Master where Discount_Code=@discountCode";
                                                    this.da = new SqlDataAdapter(codeQuery, this.con);
                                                    this.da.SelectCommand.Parameters.AddWithValue("@discountCode", rule["Discount_Code"].ToString());
                                                    this.ds = new DataSet();
                                                    this.dt = new DataTable();
                                                    this.da.Fill(this.dt);
                                                    foreach (DataRow codeRow in System.Data.DataTableExtensions.AsEnumerable(this.dt))
                                                    {
                                                        // Compared exactly, case included, with the stored
                                                        // Item_Code in the code box.
                                                        string item = codeRow["Code"].ToString();
                                                        if (item == this.txtCode.Text.Trim())
                                                        {
                                                            // The matched Code came from a row with this
                                                            // Discount_Code, so Rows[0] below has a row to read.
                                                            query = "select Discount,Discount_Type,DiscRange_From,DiscRange_To,Billed,Free_Qty,Free_Item from APOS_Discount_Master where Code=@code and Discount_Code=@discountCode";
                                                            this.da = new SqlDataAdapter(query, this.con);
                                                            this.da.SelectCommand.Parameters.AddWithValue("@code", item);
                                                            this.da.SelectCommand.Parameters.AddWithValue("@discountCode", rule["Discount_Code"].ToString());
                                                            this.ds = new DataSet();
                                                            this.con.Open();
                                                            this.da.Fill(this.ds, "APOS_Discount_Master");
                                                            this.con.Close();
                                                            // Only the first row for this code and discount code
                                                            // supplies the discount and free item values.
                                                            DataRow discRow = this.ds.Tables["APOS_Discount_Master"].Rows[0];
                                                            string discount = discRow["Discount"].ToString();
                                                            this.disctype = discRow["Discount_Type"].ToString();
                                                            this.discrangefrm = discRow["DiscRange_From"].ToString();
                                                            this.discrangeto = discRow["DiscRange_To"].ToString();
                                                            this.billed = discRow["Billed"].ToString();
                                                            this.fqty = discRow["Free_Qty"].ToString();
                                                            this.freeitem = discRow["Free_Item"].ToString();
                                                            // Free item rate at the selected POS; without a row
                                                            // frate keeps its earlier value.
                                                            query = "Select Rate from APOS_Item_Master where Item_Code=@code and POS_Code=@pos";
                                                            this.da = new SqlDataAdapter(query, this.con);
                                                            this.da.SelectCommand.Parameters.AddWithValue("@code", this.freeitem ?? "");
                                                            this.da.SelectCommand.Parameters.AddWithValue("@pos", this.cmbPOS.Text.Trim());
                                                            this.ds = new DataSet();
                                                            this.con.Open();
                                                            this.da.Fill(this.ds, "APOS_Item_Master");
                                                            this.con.Close();
                                                            if (this.ds.Tables[0].Rows.Count > 0)
                                                            {
                                                                DataRow rateRow = this.ds.Tables["APOS_Item_Master"].Rows[0];
                                                                this.frate = rateRow["Rate"].ToString();
                                                            }
                                                            // Stock of the free item at defloc; when no row
                                                            // exists ifqty, iqoh and fdescription keep their
                                                            // earlier values.
                                                            query = "select Free_Qty,QOH,Item_Description from APOS_PurchaseMaster where Item_Code=@code and Location=@location";
                                                            this.da = new SqlDataAdapter(query, this.con);
                                                            this.da.SelectCommand.Parameters.AddWithValue("@code", this.freeitem ?? "");
                                                            this.da.SelectCommand.Parameters.AddWithValue("@location", this.defloc ?? "");
                                                            this.ds = new DataSet();
                                                            this.con.Open();
                                                            this.da.Fill(this.ds, "APOS_PurchaseMaster");
                                                            this.con.Close();
                                                            if (this.ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                                                            {
                                                                DataRow freeRow = this.ds.Tables["APOS_PurchaseMaster"].Rows[0];
                                                                this.ifqty = freeRow["Free_Qty"].ToString();
                                                                this.iqoh = freeRow["QOH"].ToString();
                                                                this.fdescription = freeRow["Item_Description"].ToString();
                                                            }
                                                            // "Fixed" shows the fixed Discount, and every other
                                                            // type shows the range start.
                                                            if (this.disctype == "Fixed")
                                                            {
                                                                this.txtDisc.Text = discount;
                                                            }
                                                            else
                                                            {
                                                                this.txtDisc.Text = this.discrangefrm;
                                                            }
                                                            // Focus goes to the rate box for open-rate items,
                                                            // otherwise to numericUpDown3 with its leading text
                                                            // selected.
                                                            if (this.ae == "True")
                                                            {
                                                                if (this.crate == "Y")
                                                                {
                                                                    this.txtRate.Focus();
                                                                }
                                                                else
                                                                {
                                                                    this.numericUpDown3.Focus();
                                                                    this.numericUpDown3.Select(0, this.numericUpDown3.Value.ToString().Length);
                                                                }
                                                            }
                                                            else if (this.crate == "Y")
                                                            {
                                                                this.txtRate.Focus();
                                                            }
                                                            else
                                                            {
                                                                this.numericUpDown3.Focus();
                                                                this.numericUpDown3.Select(0, this.numericUpDown3.Value.ToString().Length);
                                                            }
                                                            // The first matching rule ends get; later codes are
                                                            // never read.
                                                            return;
                                                        }
                                                        // Each code row that does not match resets the
                                                        // discount before the next one is read.
                                                        this.txtDisc.Text = "0";
                                                    }
                                                }
                                                // Item rules compare item codes exactly and read
                                                // only the discount fields.
                                                if (applicableOn == "Item")
                                                {
                                                    codeQuery = "select Code from APOS_Discount_Master where Discount_Code=@discountCode";
                                                    this.da = new SqlDataAdapter(codeQuery, this.con);
                                                    this.da.SelectCommand.Parameters.AddWithValue("@discountCode", rule["Discount_Code"].ToString());
                                                    this.ds = new DataSet();
                                                    this.dt = new DataTable();
                                                    this.da.Fill(this.dt);
                                                    foreach (DataRow codeRow in System.Data.DataTableExtensions.AsEnumerable(this.dt))
                                                    {
                                                        string code = codeRow["Code"].ToString();
                                                        // Exact match with the stored item code, as in the
                                                        // ItemFixed walk.
                                                        if (code == this.txtCode.Text.Trim())
                                                        {
                                                            query = "select Discount,Discount_Type,DiscRange_From,DiscRange_To from APOS_Discount_Master where Code=@code and Discount_Code=@discountCode";
                                                            this.da = new SqlDataAdapter(query, this.con);
                                                            this.da.SelectCommand.Parameters.AddWithValue("@code", code);
                                                            this.da.SelectCommand.Parameters.AddWithValue("@discountCode", rule["Discount_Code"].ToString());
                                                            this.ds = new DataSet();
                                                            this.con.Open();
                                                            this.da.Fill(this.ds, "APOS_Discount_Master");
                                                            this.con.Close();
                                                            DataRow discRow = this.ds.Tables["APOS_Discount_Master"].Rows[0];
                                                            string itemDiscount = discRow["Discount"].ToString();
                                                            this.disctype = discRow["Discount_Type"].ToString();
                                                            this.discrangefrm = discRow["DiscRange_From"].ToString();
                                                            this.discrangeto = discRow["DiscRange_To"].ToString();
                                                            // Discount for "Fixed", DiscRange_From for any other
                                                            // type.
                                                            if (this.disctype == "Fixed")
                                                            {
                                                                this.txtDisc.Text = itemDiscount;
                                                            }
                                                            else
                                                            {
                                                                this.txtDisc.Text = this.discrangefrm;
                                                            }
                                                            if (this.ae == "True")
                                                            {
                                                                if (this.crate == "Y")
                                                                {
                                                                    this.txtRate.Focus();
                                                                }
                                                                else
                                                                {
                                                                    this.numericUpDown3.Focus();
                                                                    this.numericUpDown3.Select(0, this.numericUpDown3.Value.ToString().Length);
                                                                }
                                                            }
                                                            else if (this.crate == "Y")
                                                            {
                                                                this.txtRate.Focus();
                                                            }
                                                            else
                                                            {
                                                                this.numericUpDown3.Focus();
                                                                this.numericUpDown3.Select(0, this.numericUpDown3.Value.ToString().Length);
                                                            }
                                                            // Ends get with the item discount shown and focus
                                                            // placed.
                                                            return;
                                                        }
                                                        this.txtDisc.Text = "0";
                                                    }
                                                }
                                                // Category rules compare their codes with ic.
                                                if (applicableOn == "Category")
                                                {
                                                    codeQuery = "select Code from APOS_Discount_Master where Discount_Code=@discountCode";
                                                    this.da = new SqlDataAdapter(codeQuery, this.con);
                                                    this.da.SelectCommand.Parameters.AddWithValue("@discountCode", rule["Discount_Code"].ToString());
                                                    this.ds = new DataSet();
                                                    this.dt = new DataTable();
                                                    this.da.Fill(this.dt);
                                                    foreach (DataRow codeRow in System.Data.DataTableExtensions.AsEnumerable(this.dt))
                                                    {
                                                        string code = codeRow["Code"].ToString();
                                                        // Exact, case-sensitive match with the item's
                                                        // Item_Category.
                                                        if (code == this.ic)
                                                        {
                                                            query = "select Discount,Discount_Type,DiscRange_From,DiscRange_To from APOS_Discount_Master where Code=@code and Discount_Code=@discountCode";
                                                            this.da = new SqlDataAdapter(query, this.con);
                                                            this.da.SelectCommand.Parameters.AddWithValue("@code", code);
                                                            this.da.SelectCommand.Parameters.AddWithValue("@discountCode", rule["Discount_Code"].ToString());
                                                            this.ds = new DataSet();
                                                            this.con.Open();
                                                            this.da.Fill(this.ds, "APOS_Discount_Master");
                                                            this.con.Close();
                                                            DataRow discRow = this.ds.Tables["APOS_Discount_Master"].Rows[0];
                                                            string itemDiscount = discRow["Discount"].ToString();
                                                            this.disctype = discRow["Discount_Type"].ToString();
                                                            this.discrangefrm = discRow["DiscRange_From"].ToString();
                                                            this.discrangeto = discRow["DiscRange_To"].ToString();
                                                            // Same choice as for items: "Fixed" takes Discount,
                                                            // anything else the range start.
                                                            if (this.disctype == "Fixed")
                                                            {
                                                                this.txtDisc.Text = itemDiscount;
                                                            }
                                                            else
                                                            {
                                                                this.txtDisc.Text = this.discrangefrm;
                                                            }
                                                            if (this.ae == "True")
                                                            {
                                                                if (this.crate == "Y")
                                                                {
                                                                    this.txtRate.Focus();
                                                                }
                                                                else
                                                                {
                                                                    this.numericUpDown3.Focus();
                                                                    this.numericUpDown3.Select(0, this.numericUpDown3.Value.ToString().Length);
                                                                }
                                                            }
                                                            else if (this.crate == "Y")
                                                            {
                                                                this.txtRate.Focus();
                                                            }
                                                            else
                                                            {
                                                                this.numericUpDown3.Focus();
                                                                this.numericUpDown3.Select(0, this.numericUpDown3.Value.ToString().Length);
                                                            }
                                                            return;
                                                        }
                                                        this.txtDisc.Text = "0";
                                                    }
                                                }
                                                // Group rules compare their codes with ig.
                                                if (applicableOn == "Group")
                                                {
                                                    codeQuery = "select Code from APOS_Discount_Master where Discount_Code=@discountCode";
                                                    this.da = new SqlDataAdapter(codeQuery, this.con);
                                                    this.da.SelectCommand.Parameters.AddWithValue("@discountCode", rule["Discount_Code"].ToString());
                                                    this.ds = new DataSet();
                                                    this.dt = new DataTable();
                                                    this.da.Fill(this.dt);
                                                    foreach (DataRow codeRow in System.Data.DataTableExtensions.AsEnumerable(this.dt))
                                                    {
                                                        string code = codeRow["Code"].ToString();
                                                        // Exact, case-sensitive match with the item's
                                                        // Item_Group.
                                                        if (code == this.ig)
                                                        {
                                                            query = "select Discount,Discount_Type,DiscRange_From,DiscRange_To from APOS_Discount_Master where Code=@code and Discount_Code=@discountCode";
                                                            this.da = new SqlDataAdapter(query, this.con);
                                                            this.da.SelectCommand.Parameters.AddWithValue("@code", code);
                                                            this.da.SelectCommand.Parameters.AddWithValue("@discountCode", rule["Discount_Code"].ToString());
                                                            this.ds = new DataSet();
                                                            this.con.Open();
                                                            this.da.Fill(this.ds, "APOS_Discount_Master");
                                                            this.con.Close();
                                                            DataRow discRow = this.ds.Tables["APOS_Discount_Master"].Rows[0];
                                                            string itemDiscount = discRow["Discount"].ToString();
                                                            this.disctype = discRow["Discount_Type"].ToString();
                                                            this.discrangefrm = discRow["DiscRange_From"].ToString();
                                                            this.discrangeto = discRow["DiscRange_To"].ToString();
                                                            // Only "Open" shows the range start here; every
                                                            // other type, "Fixed" included, shows Discount.
                                                            if (this.disctype == "Open")
                                                            {
                                                                this.txtDisc.Text = this.discrangefrm;
                                                            }
                                                            else
                                                            {
                                                                this.txtDisc.Text = itemDiscount;
                                                            }
                                                            if (this.ae == "True")
                                                            {
                                                                if (this.crate == "Y")
                                                                {
                                                                    this.txtRate.Focus();
                                                                }
                                                                else
                                                                {
                                                                    this.numericUpDown3.Focus();
                                                                    this.numericUpDown3.Select(0, this.numericUpDown3.Value.ToString().Length);
                                                                }
                                                            }
                                                            else if (this.crate == "Y")
                                                            {
                                                                this.txtRate.Focus();
                                                            }
                                                            else
                                                            {
                                                                this.numericUpDown3.Focus();
                                                                this.numericUpDown3.Select(0, this.numericUpDown3.Value.ToString().Length);
                                                            }
                                                            return;
                                                        }
                                                        this.txtDisc.Text = "0";
                                                    }
                                                }
                                                // A rule that passed every check but matched no
                                                // code, or whose Applicable_On is none of the four
                                                // names, moves on here without changing txtDisc.
                                                continue;
                                            }
                                            // The clock is past From_Time but later than To_Time.
                                            this.txtDisc.Text = "0";
                                            continue;
                                        }
                                        // The clock is still before From_Time.
                                        this.txtDisc.Text = "0";
                                        continue;
                                    }
                                    // The order date lies outside the rule's From_Date to To_Date
                                    // range.
                                    this.txtDisc.Text = "0";
                                    continue;
                                }
                                // Today's weekday name is not in the rule's Days list.
                                this.txtDisc.Text = "0";
                                continue;
                            }
                            // Discount_Status is anything other than exactly "Active".
                            this.txtDisc.Text = "0";
                        }
                    }
                }
            }
            catch (SqlException exception)
            {
                // Database errors end the lookup with a message, and the code box is cleared so
                // a partly loaded item cannot be used.
                exception.ToString();
                MessageBox.Show(exception.Message);
                // Clearing the box also removes the stored Item_Code written earlier in the
                // lookup.
                this.txtCode.Text = "";
                this.txtCode.Focus();
            }
            catch (Exception exception2)
            {
                // Parse, format, index and image errors are handled the same way.
                exception2.ToString();
                MessageBox.Show(exception2.Message);
                this.txtCode.Text = "";
                this.txtCode.Focus();
            }
            finally
            {
                // Runs on every exit, including the early return and both catch blocks; closing an
                // already closed SqlConnection does nothing, so the Close calls above do not
                // conflict with it.
                this.con.Close();
            }
        }

        /// <summary>
        /// Any key typed into the address box hides the tooltip shown for it.
        /// </summary>
        private void txtAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.tooltip.Hide(this.txtAddress);
        }

        /// <summary>
        /// Keeps the discount box from staying empty: an empty or blank value becomes "0", and any
        /// other value loses its surrounding spaces.
        /// </summary>
        private void txtDisc_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(this.txtDisc.Text.Trim()))
                {
                    this.txtDisc.Text = "0";
                    // The "0" is selected so the next keystroke replaces it instead of being added
                    // after it.
                    this.txtDisc.SelectAll();
                }
                else
                {
                    this.txtDisc.Text = this.txtDisc.Text.Trim();
                }
            }
            catch (Exception exception)
            {
                // Errors from this handler are dropped without any message.
                exception.ToString();
            }
        }

        /// <summary>
        /// Only Delete is examined: for items whose Open_Rate is "Y" it is left to the box, and for
        /// any other item it is marked handled; other keys pass through untouched.
        /// </summary>
        private void txtRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (this.crate == "Y")
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Every character typed is marked handled, so typed text never reaches the combo box; keys
        /// that raise no KeyPress, such as the arrow keys, are not affected.
        /// </summary>
        private void cmbTitle_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
    }
}
