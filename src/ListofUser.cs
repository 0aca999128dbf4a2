/*
 * Provides a pick-list dialog whose grid, find box, Code/Id and Description options, and Select
 * and Close buttons are built by InitializeComponent. Each overloaded constructor takes one
 * calling screen, prepares a database connection through DataLAccess, stores that caller in its
 * own typed field and then builds the controls. The caller passes its context through the TXT, DB
 * and SSN methods, which copy strings into public fields such as set, pos, dbtype, session and
 * firm. On load the form moves to the bottom-right corner of the rightmost screen's working area
 * before the Load event is raised.
 */
using System;
using System.Data;
using System.Windows.Forms;
using POS.Master;
using System.Data.SqlClient;

namespace POS
{
    public partial class ListofUser : Form
    {
        private SqlCommand cmd;
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        /// <summary>
        /// Holds the string last given to any TXT or DB method; each of those methods also copies
        /// it into the Text field below.
        /// </summary>
        public String set;
        public string cell1;
        public string cell2;
        public string nm;
        public string id;
        /// <summary>
        /// Receives the position code from the caller, taken from a ComboBox's current Text or, in
        /// TXTAData, from a plain string.
        /// </summary>
        public string pos;
        /// <summary>
        /// Set only by DBData, from the Text of the type ComboBox it is given.
        /// </summary>
        public string dbtype;
        public string searchcustid;
        /// <summary>
        /// This field hides the inherited Form.Text property, so this.Text inside this class, and
        /// any caller holding a ListofUser reference, reads and writes this string. Code that sees
        /// the object as a Form or Control still reaches the window caption, which these
        /// assignments leave unchanged.
        /// </summary>
        public string Text;
        public string usersrch;
        public string spd;
        /// <summary>
        /// Filled by TXTSSNData and SSNDATA; firm below is filled only by TXTSSNData.
        /// </summary>
        public string session;
        public string firm;
        /// <summary>
        /// The caller-taking constructors call CreateConnection on this object and only then read
        /// SqlCon.ConnectionString from it.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Starts as a SqlConnection with no connection string set. Every constructor that takes a
        /// caller form replaces it with one built from DataLAccess's connection string, while the
        /// parameterless constructor keeps this empty one.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        /// <summary>
        /// Builds the controls only: it neither calls CreateConnection nor stores a caller, so con
        /// stays the empty connection and every ownerForm field stays null.
        /// </summary>
        public ListofUser()
        {
            InitializeComponent();
        }
        /// <summary>
        /// PlaceLowerRight runs before base.OnLoad, so the form has already moved when base.OnLoad
        /// raises the Load event and ListofUser_Load runs. The Manual StartPosition set in the
        /// designer makes the form use these Left and Top values.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            PlaceLowerRight();
            base.OnLoad(e);

        }

        /// <summary>
        /// Puts the form flush against the right and bottom edges of the working area of the screen
        /// whose working area reaches furthest right. The working area excludes taskbars and docked
        /// toolbars.
        /// </summary>
        private void PlaceLowerRight()
        {
            //Determine "rightmost" screen
            Screen rightmost = Screen.AllScreens[0];
            foreach (Screen screen in Screen.AllScreens)
            {
                // The strict greater-than keeps the earlier screen on a tie, so with two screens
                // whose working areas both end at x = 1920, AllScreens[0] is kept.
                if (screen.WorkingArea.Right > rightmost.WorkingArea.Right)
                    rightmost = screen;
            }

            // Worked example: if the chosen working area ends at Right 3840 and Bottom 1040 and
            // the form is 474 by 290 pixels, Left becomes 3840 - 474 = 3366 and Top becomes 1040 -
            // 290 = 750. A form larger than the working area gets coordinates left of or above it.
            this.Left = rightmost.WorkingArea.Right - this.Width;
            this.Top = rightmost.WorkingArea.Bottom - this.Height;
        }

        /// <summary>
        /// Each caller type has its own field, named ownerForm plus a number. An instance sets only
        /// the one field that matches the constructor called and leaves the rest null.
        /// </summary>
        CustomerProfile ownerForm;

        /// <summary>
        /// Every caller-taking constructor follows the same order: create the DataLAccess
        /// connection, copy its connection string into a new SqlConnection, store the caller, then
        /// run InitializeComponent. An exception from CreateConnection or SqlCon ends construction
        /// before any controls exist.
        /// </summary>
        public ListofUser(CustomerProfile ownerForm)
        {
            dlac.CreateConnection();
            // con is a separate SqlConnection object that shares only the connection string with
            // dlac.SqlCon, so opening or closing one does not affect the other. Nothing here opens
            // it.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            InitializeComponent();

        }

        POSBilling ownerForm1;
        public ListofUser(POSBilling ownerForm1)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm1 = ownerForm1;
            InitializeComponent();

        }

        Order_Booking ownerForm2;
        public ListofUser(Order_Booking ownerForm2)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm2 = ownerForm2;
            InitializeComponent();

        }

        ItemMaster ownerForm3;
        public ListofUser(ItemMaster ownerForm3)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm3 = ownerForm3;
            InitializeComponent();

        }

        ComboItem ownerForm4;
        public ListofUser(ComboItem ownerForm4)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm4 = ownerForm4;
            InitializeComponent();

        }

        SettlementCode_Master ownerForm5;
        public ListofUser(SettlementCode_Master ownerForm5)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm5 = ownerForm5;
            InitializeComponent();

        }

        ItemCategory_Master ownerForm6;
        public ListofUser(ItemCategory_Master ownerForm6)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm6 = ownerForm6;
            InitializeComponent();

        }

        UnitofMeasurement ownerForm7;
        public ListofUser(UnitofMeasurement ownerForm7)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm7 = ownerForm7;
            InitializeComponent();

        }

        Supplier_Master ownerForm8;
        public ListofUser(Supplier_Master ownerForm8)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm8 = ownerForm8;
            InitializeComponent();

        }


        BillModify ownerForm9;
        public ListofUser(BillModify ownerForm9)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm9 = ownerForm9;
            InitializeComponent();

        }

        BillOperation ownerForm10;
        public ListofUser(BillOperation ownerForm10)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm10 = ownerForm10;
            InitializeComponent();

        }

        Bill_Refund ownerForm11;
        public ListofUser(Bill_Refund ownerForm11)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm11 = ownerForm11;
            InitializeComponent();

        }

        ChangeItemCode ownerForm12;
        public ListofUser(ChangeItemCode ownerForm12)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm12 = ownerForm12;
            InitializeComponent();

        }

        DayBookMngt ownerForm13;
        public ListofUser(DayBookMngt ownerForm13)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm13 = ownerForm13;
            InitializeComponent();

        }

        AR_Settlement ownerForm14;
        public ListofUser(AR_Settlement ownerForm14)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm14 = ownerForm14;
            InitializeComponent();

        }

        ItemSale ownerForm20;
        public ListofUser(ItemSale ownerForm20)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm20 = ownerForm20;
            InitializeComponent();

        }


        Physical_Stock ownerForm15;
        public ListofUser(Physical_Stock ownerForm15)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm15 = ownerForm15;
            InitializeComponent();

        }

        MRN ownerForm16;
        public ListofUser(MRN ownerForm16)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm16 = ownerForm16;
            InitializeComponent();

        }

        GateEntry ownerForm17;
        public ListofUser(GateEntry ownerForm17)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm17 = ownerForm17;
            InitializeComponent();

        }

        Wastage ownerForm18;
        public ListofUser(Wastage ownerForm18)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm18 = ownerForm18;
            InitializeComponent();

        }

        ReturnForm ownerForm19;
        public ListofUser(ReturnForm ownerForm19)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm19 = ownerForm19;
            InitializeComponent();

        }

        BarCodePrinting ownerForm21;
        public ListofUser(BarCodePrinting ownerForm21)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm21 = ownerForm21;
            InitializeComponent();

        }

        Transfer_Internal ownerForm22;
        public ListofUser(Transfer_Internal ownerForm22)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm22 = ownerForm22;
            InitializeComponent();

        }

        Transfer_Receipt ownerForm23;
        public ListofUser(Transfer_Receipt ownerForm23)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm23 = ownerForm23;
            InitializeComponent();

        }

        Transfer_Issue ownerForm24;
        public ListofUser(Transfer_Issue ownerForm24)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm24 = ownerForm24;
            InitializeComponent();

        }

        CustomerWiseSale ownerForm25;
        public ListofUser(CustomerWiseSale ownerForm25)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm25 = ownerForm25;
            InitializeComponent();

        }


        CustomerLedger ownerForm26;
        public ListofUser(CustomerLedger ownerForm26)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm26 = ownerForm26;
            InitializeComponent();

        }

        PurchaseOrder ownerForm27;
        public ListofUser(PurchaseOrder ownerForm27)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm27 = ownerForm27;
            InitializeComponent();

        }

        PurchaseEntry ownerForm28;
        public ListofUser(PurchaseEntry ownerForm28)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm28 = ownerForm28;
            InitializeComponent();

        }

        StockStatus ownerForm29;
        public ListofUser(StockStatus ownerForm29)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm29 = ownerForm29;
            InitializeComponent();

        }

        QuantityonHand ownerForm30;
        public ListofUser(QuantityonHand ownerForm30)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm30 = ownerForm30;
            InitializeComponent();

        }

        StockItemCheckList ownerForm31;
        public ListofUser(StockItemCheckList ownerForm31)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm31 = ownerForm31;
            InitializeComponent();

        }

        StockRegister ownerForm32;
        public ListofUser(StockRegister ownerForm32)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm32 = ownerForm32;
            InitializeComponent();

        }

        SalePurchaseConsolidate ownerForm33;
        public ListofUser(SalePurchaseConsolidate ownerForm33)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm33 = ownerForm33;
            InitializeComponent();

        }

        TransactionChecklist ownerForm34;
        public ListofUser(TransactionChecklist ownerForm34)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm34 = ownerForm34;
            InitializeComponent();

        }

        PurchaseSupplier ownerForm35;
        public ListofUser(PurchaseSupplier ownerForm35)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm35 = ownerForm35;
            InitializeComponent();

        }

        ItemWiseLedger ownerForm36;
        public ListofUser(ItemWiseLedger ownerForm36)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm36 = ownerForm36;
            InitializeComponent();

        }

        StockStatusOnDate ownerForm37;
        public ListofUser(StockStatusOnDate ownerForm37)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm37 = ownerForm37;
            InitializeComponent();

        }

        CustomerGC ownerForm38;
        public ListofUser(CustomerGC ownerForm38)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            this.ownerForm38 = ownerForm38;
            InitializeComponent();

        }
        ItemQuantity ownerForm39;
        public ListofUser(ItemQuantity ownerForm39)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            this.ownerForm39 = ownerForm39;
            InitializeComponent();

        }
        CustomerAmount ownerForm40;
        public ListofUser(CustomerAmount ownerForm40)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            this.ownerForm40 = ownerForm40;
            InitializeComponent();

        }

        ItemSaleReport ownerForm41;
        public ListofUser(ItemSaleReport ownerForm41)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            this.ownerForm41 = ownerForm41;
            InitializeComponent();

        }

        SupplierWiseItems ownerForm42;
        public ListofUser(SupplierWiseItems ownerForm42)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            this.ownerForm42 = ownerForm42;
            InitializeComponent();

        }

        StockStatusSaleRate ownerForm43;
        public ListofUser(StockStatusSaleRate ownerForm43)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            this.ownerForm43 = ownerForm43;
            InitializeComponent();

        }

        PurchaseNonEntry ownerForm44;
        public ListofUser(PurchaseNonEntry ownerForm44)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm44 = ownerForm44;
            InitializeComponent();

        }
        PurchaseNonEntryReport ownerForm45;
        public ListofUser(PurchaseNonEntryReport ownerForm45)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm45 = ownerForm45;
            InitializeComponent();

        }

        PurchaseEntryReport ownerForm46;

        public ListofUser(PurchaseEntryReport ownerForm46)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm46 = ownerForm46;
            InitializeComponent();

        }

        ITEMPURCHASE ownerForm47;

        public ListofUser(ITEMPURCHASE ownerForm47)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm47 = ownerForm47;
            InitializeComponent();

        }

        ReceiptIssueSummary ownerForm48;

        public ListofUser(ReceiptIssueSummary ownerForm48)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm48 = ownerForm48;
            InitializeComponent();

        }

        SALERETURN ownerForm49;

        public ListofUser(SALERETURN ownerForm49)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm49 = ownerForm49;
            InitializeComponent();

        }

        /// <summary>
        /// C# picks among these overloads by the argument's static type, so each caller must pass a
        /// reference typed as its own form. Supporting another screen means adding another field
        /// and another constructor of this same shape.
        /// </summary>
        PARTYLEDGER ownerForm50;

        public ListofUser(PARTYLEDGER ownerForm50)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm50 = ownerForm50;
            InitializeComponent();

        }

        #region Method

        /// <summary>
        /// Stores the caller's text in set and in the Text field, and the ComboBox's current Text
        /// in pos. get.ToString() throws NullReferenceException when get is null, and reading
        /// pcode.Text does the same for a null ComboBox. A ComboBox with nothing entered yields an
        /// empty pos.
        /// </summary>
        public void TXTData(string get, ComboBox pcode)
        {
            //data get
            set = get.ToString();
            pos = pcode.Text;
            this.Text = set;

        }

        /// <summary>
        /// Only replaces set and the Text field. pos, dbtype, session and firm keep whatever
        /// earlier calls left, or null if none ran.
        /// </summary>
        public void TXTPData(string get)
        {
            //data get
            set = get.ToString();

            this.Text = set;

        }

        /// <summary>
        /// Does what TXTData does and also records session and firm. The firm value comes third as
        /// fm and the session fourth as ssn, the reverse of the order in which the fields are
        /// declared.
        /// </summary>
        public void TXTSSNData(string get, ComboBox pcode, string fm, string ssn)
        {
            //data get
            set = get.ToString();
            pos = pcode.Text;
            this.Text = set;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Variant for callers that hold the position code as a string. pos takes pcode unchanged,
        /// including null, since no member of pcode is read.
        /// </summary>
        public void TXTAData(string get, string pcode)
        {
            //data get
            set = get.ToString();
            pos = pcode;
            this.Text = set;

        }

        /// <summary>
        /// Like TXTData, and also copies dbtype from the second ComboBox. Both ComboBoxes are read
        /// only at call time, so later edits in the calling screen do not reach these fields.
        /// </summary>
        public void DBData(string get, ComboBox pcode, ComboBox type)
        {
            //data get
            set = get.ToString();
            pos = pcode.Text;
            dbtype = type.Text;
            this.Text = set;
        }

        /// <summary>
        /// Replaces only session, leaving set, pos and the Text field untouched; a null argument is
        /// stored as given.
        /// </summary>
        public void SSNDATA(string ssn)
        {
            //data get
            session = ssn;

        }

        #endregion Method
    }
}
