-- Schema of the POS database: every table the program's code reads or writes, in SQL Server types.
-- Text columns are nvarchar: the code keeps amounts, quantities, flags and most dates as text and
-- CASTs or CONVERTs them itself. Columns the code writes as DateTime values or compares with
-- CONVERT(DateTime, ..., 103) are datetime. Columns that the code's own ALTER TABLE and CREATE TABLE
-- statements (Login's ReStructure and Update buttons) add keep the types those statements give.
-- The database is the one those buttons bring up to date: it already holds their columns, tables,
-- procedures and indexes, so on it both buttons stop at their first statement and report
-- "No Updates Available", as the code does on an up-to-date database.
-- Batches are separated by GO lines.

CREATE TABLE [dbo].[APOS_ActiveFeature](
    [Active] nvarchar(200) NULL,
    [Module_Name] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_AddValue](
    [Add_Value] nvarchar(200) NULL,
    [Card_No] nvarchar(200) NULL,
    [Customer_Name] nvarchar(200) NULL,
    [Date] datetime NULL,
    [Firm] nvarchar(200) NULL,
    [Mobile_No] nvarchar(200) NULL,
    [P_Mode] nvarchar(200) NULL,
    [Time] nvarchar(200) NULL,
    [Transaction_Id] nvarchar(200) NULL,
    [Value] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_AllHeader](
    [Firm] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL,
    [Report_Header] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[APOS_AR_CustSettlement](
    [ACR] nvarchar(200) NULL,
    [AR_ReceiptNo] nvarchar(200) NULL,
    [BCType] varchar(13) NULL,
    [BCTypeNo] varchar(25) NULL,
    [Cash_Amt] nvarchar(200) NULL,
    [CBank_Name] nvarchar(200) NULL,
    [Cheque_Amt] nvarchar(200) NULL,
    [Cheque_No] nvarchar(200) NULL,
    [CNAmt] nvarchar(20) NULL,
    [CNNo] nvarchar(20) NULL,
    [CR] nvarchar(200) NULL,
    [CrCard_Amt] nvarchar(200) NULL,
    [Credit_Amt] nvarchar(200) NULL,
    [CSABANK] nvarchar(100) NULL,
    [Cust_Code] nvarchar(50) NULL,
    [Cust_CurrRecptAmt] nvarchar(200) NULL,
    [Cust_Name] nvarchar(200) NULL,
    [DR] nvarchar(200) NULL,
    [EntryType] varchar(6) NULL,
    [Firm] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [Loyality_Card] nvarchar(200) NULL,
    [Member_Credit] nvarchar(200) NULL,
    [MemParty_Credit] nvarchar(200) NULL,
    [Narration] nvarchar(max) NULL,
    [Offer] nvarchar(200) NULL,
    [Paid_Coupon] nvarchar(200) NULL,
    [Paytm] nvarchar(20) NULL,
    [PInvoiceNo] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL,
    [Received_Date] datetime NULL,
    [Round_Value] nvarchar(200) NULL,
    [Session] nvarchar(50) NULL,
    [Settlement_Mode] nvarchar(200) NULL,
    [SPReturn] nvarchar(200) NULL,
    [Staff_Credit] nvarchar(200) NULL,
    [Status] nvarchar(200) NULL,
    [TBank_Name] nvarchar(200) NULL,
    [Transfer_Amt] nvarchar(200) NULL,
    [Type] nvarchar(200) NULL,
    [VAT] nvarchar(200) NULL,
    [Wallet] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_AR_SuppSettlement](
    [Delivered_Date] datetime NULL,
    [Firm] nvarchar(200) NULL,
    [Session] nvarchar(50) NULL
)
GO

CREATE TABLE [dbo].[APOS_ARAttributes](
    [Active] nvarchar(200) NULL,
    [Attributes] nvarchar(200) NULL,
    [Firm] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL
)
GO

CREATE TABLE [dbo].[APOS_AssignGift](
    [Card_No] nvarchar(200) NULL,
    [Customer_Name] nvarchar(200) NULL,
    [Date] datetime NULL,
    [Gift_Name] nvarchar(200) NULL,
    [Gift_Point] nvarchar(200) NULL,
    [Mobile_No] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_Attributes](
    [Active] nvarchar(200) NULL,
    [Attributes] nvarchar(200) NULL,
    [Machine_Name] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_Billing](
    [Article] nvarchar(20) NULL,
    [Barcode] nvarchar(20) NULL,
    [Bill_No] nvarchar(50) NULL,
    [Bill_Status] nvarchar(50) NULL,
    [Color] nvarchar(35) NULL,
    [COUDISCAMT] nvarchar(20) NULL,
    [COUDISCPER] nvarchar(20) NULL,
    [Cust_Code] nvarchar(50) NULL,
    [Date] datetime NULL,
    [Discount] nvarchar(200) NULL,
    [Discount_Percentage] nvarchar(200) NULL,
    [Firm] nvarchar(200) NULL,
    [Item_Code] nvarchar(200) NULL,
    [Item_Description] nvarchar(200) NULL,
    [Item_Rate] nvarchar(200) NULL,
    [ITYPE] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [MMT] nvarchar(200) NULL,
    [MRP] nvarchar(200) NULL,
    [NetAmount] nvarchar(200) NULL,
    [NonTax_Amt] nvarchar(200) NULL,
    [Other_Tax] nvarchar(200) NULL,
    [PDISCAMT] nvarchar(20) NULL,
    [PDISCPER] nvarchar(20) NULL,
    [POS_Code] nvarchar(50) NULL,
    [Quantity] nvarchar(200) NULL,
    [Rate] nvarchar(200) NULL,
    [Reason] nvarchar(200) NULL,
    [RoundOff] nvarchar(200) NULL,
    [S_No] nvarchar(200) NULL,
    [Sales_Tax] nvarchar(200) NULL,
    [Session] nvarchar(50) NULL,
    [Size] nvarchar(35) NULL,
    [ST] nvarchar(200) NULL,
    [ST_Value] nvarchar(200) NULL,
    [Status] nvarchar(200) NULL,
    [SubTotal] nvarchar(200) NULL,
    [Tax_Code] nvarchar(200) NULL,
    [Taxable_Amt] nvarchar(200) NULL,
    [TRDDISCAMT] nvarchar(20) NULL,
    [TRDDISCPER] nvarchar(20) NULL,
    [Type] nvarchar(200) NULL,
    [VAT] nvarchar(200) NULL,
    [VAT_Percentage] nvarchar(200) NULL,
    [VT] nvarchar(200) NULL,
    [VT_Value] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_BillModify](
    [Bill_No] nvarchar(50) NULL,
    [Discount] nvarchar(200) NULL,
    [Item_Code] nvarchar(200) NULL,
    [Item_Description] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL,
    [Quantity] nvarchar(200) NULL,
    [Rate] nvarchar(200) NULL,
    [SubTotal] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_BillPrint](
    [ACR] nvarchar(200) NULL,
    [Amount] nvarchar(200) NULL,
    [Bal_Amt] nvarchar(200) NULL,
    [Bill_No] nvarchar(50) NULL,
    [Bill_Status] nvarchar(50) NULL,
    [Billing_Time] nvarchar(200) NULL,
    [BillModify_Date] nvarchar(200) NULL,
    [BillModify_Person] nvarchar(200) NULL,
    [BillModify_Time] nvarchar(200) NULL,
    [Card_No] nvarchar(200) NULL,
    [Cash] nvarchar(200) NULL,
    [Cashier] nvarchar(200) NULL,
    [CBank_Name] nvarchar(200) NULL,
    [Cheque] nvarchar(200) NULL,
    [Cheque_No] nvarchar(200) NULL,
    [CNAmt] nvarchar(25) NULL,
    [CNBNo] nvarchar(25) NULL,
    [CouAmt] nvarchar(20) NULL,
    [CouCode] nvarchar(30) NULL,
    [Credit_Card] nvarchar(200) NULL,
    [Cust_Code] nvarchar(50) NULL,
    [Cust_Credit] nvarchar(200) NULL,
    [Date] datetime NULL,
    [Discount] nvarchar(200) NULL,
    [Firm] nvarchar(200) NULL,
    [Freight] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [Loyality_Card] nvarchar(200) NULL,
    [NonTax_Amt] nvarchar(200) NULL,
    [Paid_Coupon] nvarchar(200) NULL,
    [Paytm] nvarchar(20) NULL,
    [PointAmt_Discount] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL,
    [RBillNo] nvarchar(25) NULL,
    [Remark] nvarchar(max) NULL,
    [Round_Value] nvarchar(200) NULL,
    [Sale_Person] nvarchar(200) NULL,
    [Session] nvarchar(50) NULL,
    [Sett_BillAmt] nvarchar(200) NULL,
    [Sett_Mode] nvarchar(200) NULL,
    [Sett_Type] nvarchar(200) NULL,
    [Special_DiscAmt] nvarchar(200) NULL,
    [ST_Value] nvarchar(200) NULL,
    [Status] nvarchar(200) NULL,
    [SubTotal] nvarchar(200) NULL,
    [Taxable_Amt] nvarchar(200) NULL,
    [TBank_Name] nvarchar(200) NULL,
    [Tender_Amt] nvarchar(200) NULL,
    [Transfer_Amt] nvarchar(200) NULL,
    [VAT] nvarchar(200) NULL,
    [VT_Value] nvarchar(200) NULL,
    [Wallet] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_Brand](
    [Brand_Description] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_ChangeTaxStructure](
    [Effect_Date] datetime NULL,
    [Group_Code] nvarchar(200) NULL,
    [New_TaxStruc] nvarchar(200) NULL,
    [Old_TaxStruc] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL,
    [Status] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_ChooseState](
    [State] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_CreditPrint](
    [Amount] nvarchar(200) NULL,
    [Cust_Code] nvarchar(50) NULL,
    [Firm] nvarchar(200) NULL,
    [OInvoice] nvarchar(200) NULL,
    [Session] nvarchar(50) NULL
)
GO

CREATE TABLE [dbo].[APOS_CustBill](
    [Bill_No] nvarchar(50) NULL,
    [Comments] nvarchar(max) NULL,
    [Cust_Code] nvarchar(50) NULL,
    [Cust_Name] nvarchar(200) NULL,
    [Firm] nvarchar(200) NULL,
    [LO_Date] datetime NULL,
    [Location] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL,
    [Session] nvarchar(50) NULL
)
GO

CREATE TABLE [dbo].[APOS_CustLedger](
    [Current_Balance] nvarchar(200) NULL,
    [Cust_Code] nvarchar(50) NULL,
    [Date] datetime NULL,
    [Firm] nvarchar(200) NULL,
    [Session] nvarchar(50) NULL,
    [Total_bAmt] nvarchar(200) NULL,
    [Total_Receipt] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_Customer](
    [Cust_Address] nvarchar(max) NULL,
    [Cust_City] nvarchar(200) NULL,
    [Cust_Code] nvarchar(50) NULL,
    [Cust_Company] nvarchar(200) NULL,
    [Cust_Country] nvarchar(200) NULL,
    [Cust_Credit] nvarchar(200) NULL,
    [Cust_CreditRating] nvarchar(200) NULL,
    [Cust_Designation] nvarchar(200) NULL,
    [Cust_Dislike] nvarchar(200) NULL,
    [Cust_DOB] nvarchar(200) NULL,
    [Cust_Education] nvarchar(200) NULL,
    [Cust_EmailId] nvarchar(200) NULL,
    [Cust_Gender] nvarchar(200) NULL,
    [Cust_Identifier] nvarchar(200) NULL,
    [Cust_Image] nvarchar(max) NULL,
    [Cust_InfoDate] nvarchar(200) NULL,
    [Cust_Like] nvarchar(200) NULL,
    [Cust_Locality] nvarchar(200) NULL,
    [Cust_LoyalityEffDate] nvarchar(200) NULL,
    [Cust_MarriageDate] nvarchar(200) NULL,
    [Cust_MobileNo] nvarchar(200) NULL,
    [Cust_Name] nvarchar(200) NULL,
    [Cust_PANNo] nvarchar(200) NULL,
    [Cust_PhoneNo] nvarchar(200) NULL,
    [Cust_Profession] nvarchar(200) NULL,
    [Cust_RateCard] nvarchar(200) NULL,
    [Cust_Remark] nvarchar(max) NULL,
    [Cust_SpouseDOB] nvarchar(200) NULL,
    [Cust_SpouseName] nvarchar(200) NULL,
    [Cust_State] nvarchar(200) NULL,
    [Cust_StateCode] nvarchar(200) NULL,
    [Cust_TINNO] nvarchar(200) NULL,
    [CUSTTYPE] nvarchar(200) NULL,
    [GSTRTYPE] nvarchar(200) NULL,
    [LifeStyle] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [Marital_Status] nvarchar(200) NULL,
    [Member_Type] nvarchar(200) NULL,
    [Personality] nvarchar(200) NULL,
    [Point] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL,
    [Title] nvarchar(200) NULL,
    [Value] nvarchar(200) NULL,
    [Vehical_No] nvarchar(200) NULL,
    [Vehical_Type] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_Customer_Credit](
    [Credit_Limit] nvarchar(200) NULL,
    [Customer_Code] nvarchar(200) NULL,
    [Description] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL,
    [Status] nvarchar(200) NULL,
    [Type] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_Customer_Disc](
    [Customer_Code] nvarchar(200) NULL,
    [Discount] nvarchar(200) NULL,
    [Discount_Valid] nvarchar(200) NULL,
    [Firm] nvarchar(200) NULL,
    [Group_Code] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL
)
GO

CREATE TABLE [dbo].[APOS_CustomerLevel](
    [MAmount] nvarchar(25) NULL,
    [MDAmt] nvarchar(20) NULL,
    [Member_Type] nvarchar(200) NULL,
    [MUPoint] nvarchar(20) NULL
)
GO

CREATE TABLE [dbo].[APOS_CustOrder](
    [Address] nvarchar(max) NULL,
    [Credit_Limit] nvarchar(200) NULL,
    [Cust_Code] nvarchar(50) NULL,
    [Cust_Name] nvarchar(200) NULL,
    [EmailId] nvarchar(200) NULL,
    [Firm] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [Mobile_No] nvarchar(200) NULL,
    [OB_Date] datetime NULL,
    [OB_Time] nvarchar(200) NULL,
    [OD_Date] datetime NULL,
    [OD_Time] nvarchar(200) NULL,
    [Order_No] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL,
    [Session] nvarchar(50) NULL
)
GO

CREATE TABLE [dbo].[APOS_DayBook_CashHand](
    [CashIn_Hand] nvarchar(200) NULL,
    [Date] datetime NULL,
    [Firm] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL,
    [Session] nvarchar(50) NULL
)
GO

CREATE TABLE [dbo].[APOS_DayBook_Management](
    [ACR] nvarchar(200) NULL,
    [Amount] nvarchar(200) NULL,
    [Balance_Amt] nvarchar(200) NULL,
    [Cash] nvarchar(200) NULL,
    [Cashier] nvarchar(200) NULL,
    [CBCard] nvarchar(200) NULL,
    [Cess] nvarchar(25) NULL,
    [Cheque] nvarchar(200) NULL,
    [ChequeBank] nvarchar(100) NULL,
    [ChequeNo] nvarchar(20) NULL,
    [CNAmt] nvarchar(20) NULL,
    [CNNo] nvarchar(20) NULL,
    [Credit] nvarchar(200) NULL,
    [CSBANK] nvarchar(100) NULL,
    [Date] datetime NULL,
    [DayBook_Head] nvarchar(200) NULL,
    [DayBook_Type] nvarchar(200) NULL,
    [Firm] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [Loyalty_Card] nvarchar(200) NULL,
    [Narration] nvarchar(max) NULL,
    [NonTaxAmt] nvarchar(25) NULL,
    [Offer] nvarchar(200) NULL,
    [Pay_Amount] nvarchar(200) NULL,
    [Paytm] nvarchar(20) NULL,
    [POS_Code] nvarchar(50) NULL,
    [Reference_No] nvarchar(200) NULL,
    [Session] nvarchar(50) NULL,
    [Settlement_Mode] nvarchar(200) NULL,
    [ST_Value] nvarchar(25) NULL,
    [Status] nvarchar(200) NULL,
    [Tax] nvarchar(25) NULL,
    [TaxableAmt] nvarchar(25) NULL,
    [Tender_Amt] nvarchar(200) NULL,
    [Transfer_Amt] nvarchar(200) NULL,
    [TransferBank] nvarchar(100) NULL,
    [VT_Value] nvarchar(25) NULL,
    [Wallet] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_DayBook_Master](
    [DBHead] nvarchar(200) NULL,
    [DBType] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_DayBook_OpenBal](
    [Date] datetime NULL,
    [Firm] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [Opening_Balance] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL,
    [Session] nvarchar(50) NULL
)
GO

CREATE TABLE [dbo].[APOS_DefaultLocation](
    [Default_Set] nvarchar(200) NULL,
    [Firm] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_DefaultSettHead](
    [Settlement_Head] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_DefaultTitle](
    [Default_Title] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_Discount_Master](
    [Applicable_On] nvarchar(200) NULL,
    [Billed] nvarchar(200) NULL,
    [Code] nvarchar(200) NULL,
    [Days] nvarchar(200) NULL,
    [Description] nvarchar(200) NULL,
    [Discount] nvarchar(200) NULL,
    [Discount_Code] nvarchar(200) NULL,
    [Discount_Flag] nvarchar(200) NULL,
    [Discount_Status] nvarchar(200) NULL,
    [Discount_Type] nvarchar(200) NULL,
    [DiscRange_From] nvarchar(200) NULL,
    [DiscRange_To] nvarchar(200) NULL,
    [Free_Item] nvarchar(200) NULL,
    [Free_Qty] nvarchar(200) NULL,
    [From_Date] nvarchar(200) NULL,
    [From_Time] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL,
    [To_Date] nvarchar(200) NULL,
    [To_Time] nvarchar(200) NULL,
    [Type] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_GiftMaster](
    [Gift_Description] nvarchar(200) NULL,
    [Gift_Name] nvarchar(200) NULL,
    [Gift_Point] nvarchar(200) NULL,
    [Gift_Price] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_Group_Master](
    [GroupCode] nvarchar(200) NULL,
    [POS] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_IPOperator](
    [Active] nvarchar(200) NULL,
    [IP_OP] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL
)
GO

CREATE TABLE [dbo].[APOS_Item_Category_Master](
    [Item_Code] nvarchar(200) NULL,
    [Item_Description] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_Item_Master](
    [Active] nvarchar(200) NULL,
    [Alias_Name] nvarchar(200) NULL,
    [BarCode] nvarchar(200) NULL,
    [BarCode_Print] nvarchar(200) NULL,
    [Brand] nvarchar(200) NULL,
    [Color] nvarchar(200) NULL,
    [Combo_Item] nvarchar(200) NULL,
    [Combo_Type] nvarchar(200) NULL,
    [Description] nvarchar(200) NULL,
    [EANCode] nvarchar(200) NULL,
    [Effect_From] datetime NULL,
    [Expire] nvarchar(200) NULL,
    [Expiry_Date] datetime NULL,
    [Firm] nvarchar(200) NULL,
    [FQOH] nvarchar(200) NULL,
    [Free_Qty] nvarchar(200) NULL,
    [HSN] nvarchar(200) NULL,
    [Item_Category] nvarchar(200) NULL,
    [Item_Code] nvarchar(200) NULL,
    [Item_Group] nvarchar(200) NULL,
    [Maximum_Level] nvarchar(200) NULL,
    [Minimum_Level] nvarchar(200) NULL,
    [MRP] nvarchar(200) NULL,
    [No_Days] nvarchar(200) NULL,
    [Open_Rate] nvarchar(200) NULL,
    [Opening_Balance] nvarchar(200) NULL,
    [Pershiable_Item] nvarchar(200) NULL,
    [POS_Balance] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL,
    [Purchase_Cost] nvarchar(200) NULL,
    [Purchase_Tax] nvarchar(200) NULL,
    [QOH] nvarchar(200) NULL,
    [Qty_SubItem] nvarchar(200) NULL,
    [Rate] nvarchar(200) NULL,
    [ReOrder_Level] nvarchar(200) NULL,
    [ReOrder_Qty] nvarchar(200) NULL,
    [Second_Rate] nvarchar(200) NULL,
    [Short_Code] nvarchar(200) NULL,
    [Size] nvarchar(200) NULL,
    [Tax] nvarchar(200) NULL,
    [Tax_Type] nvarchar(200) NULL,
    [UOM] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_LocationAssign](
    [Firm] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL
)
GO

CREATE TABLE [dbo].[APOS_Loyality](
    [Loyality_Code] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_OrderBooking](
    [Article] nvarchar(20) NULL,
    [Barcode] nvarchar(20) NULL,
    [Color] nvarchar(35) NULL,
    [Cust_Code] nvarchar(50) NULL,
    [Date] datetime NULL,
    [Discount] nvarchar(200) NULL,
    [Discount_Percentage] nvarchar(200) NULL,
    [Firm] nvarchar(200) NULL,
    [FreeWith] nvarchar(200) NULL,
    [Item_Code] nvarchar(200) NULL,
    [Item_Description] nvarchar(200) NULL,
    [Item_Rate] nvarchar(200) NULL,
    [ITYPE] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [MMT] nvarchar(30) NULL,
    [MRP] nvarchar(200) NULL,
    [NetAmount] nvarchar(200) NULL,
    [NonTax_Amt] nvarchar(200) NULL,
    [Order_No] nvarchar(200) NULL,
    [Order_Status] nvarchar(200) NULL,
    [Order_Type] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL,
    [Quantity] nvarchar(200) NULL,
    [Rate] nvarchar(200) NULL,
    [S_No] nvarchar(200) NULL,
    [Sale_Person] nvarchar(60) NULL,
    [SCommAmt] nvarchar(20) NULL,
    [SCommPer] nvarchar(20) NULL,
    [Session] nvarchar(50) NULL,
    [Size] nvarchar(35) NULL,
    [ST] nvarchar(200) NULL,
    [ST_Value] nvarchar(200) NULL,
    [SubTotal] nvarchar(200) NULL,
    [Tax_Code] nvarchar(200) NULL,
    [Taxable_Amt] nvarchar(200) NULL,
    [Type] nvarchar(200) NULL,
    [VAT] nvarchar(200) NULL,
    [VAT_Percentage] nvarchar(200) NULL,
    [VT] nvarchar(200) NULL,
    [VT_Value] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_OrderPrint](
    [Advance_Amt] nvarchar(200) NULL,
    [Amount] nvarchar(200) NULL,
    [Bank_Name] nvarchar(200) NULL,
    [Bank_Transfer] nvarchar(200) NULL,
    [Billing_Instruction] nvarchar(max) NULL,
    [Cash] nvarchar(200) NULL,
    [Cheque] nvarchar(200) NULL,
    [Credit_Card] nvarchar(200) NULL,
    [Cust_Code] nvarchar(50) NULL,
    [Cust_Credit] nvarchar(200) NULL,
    [Date] datetime NULL,
    [Delivery_Message] nvarchar(max) NULL,
    [Discount] nvarchar(200) NULL,
    [Firm] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [Mul_SettMode] nvarchar(200) NULL,
    [NonTax_Amt] nvarchar(200) NULL,
    [Order_No] nvarchar(200) NULL,
    [Order_Status] nvarchar(200) NULL,
    [Order_Time] nvarchar(200) NULL,
    [Order_Type] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL,
    [Round_Value] nvarchar(200) NULL,
    [Service_ChargeAmt] nvarchar(200) NULL,
    [Service_ChargePer] nvarchar(200) NULL,
    [Session] nvarchar(50) NULL,
    [Sett_Mode] nvarchar(200) NULL,
    [ST_Value] nvarchar(200) NULL,
    [SubTotal] nvarchar(200) NULL,
    [Taxable_Amt] nvarchar(200) NULL,
    [Transfer_Amt] nvarchar(200) NULL,
    [VAT] nvarchar(200) NULL,
    [VT_Value] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_PETotal](
    [Amount] nvarchar(200) NULL,
    [CDDispAmt] nvarchar(200) NULL,
    [CHKOD] nvarchar(10) NULL,
    [DCNAMOUNT] nvarchar(200) NULL,
    [DCNNO] nvarchar(200) NULL,
    [DiscAmt] nvarchar(200) NULL,
    [DiscPer] nvarchar(200) NULL,
    [Firm] nvarchar(200) NULL,
    [IGST12] nvarchar(200) NULL,
    [IGST18] nvarchar(200) NULL,
    [IGST28] nvarchar(200) NULL,
    [IGST5] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [Other_Charge] nvarchar(200) NULL,
    [Reference_No] nvarchar(200) NULL,
    [Round_Value] nvarchar(200) NULL,
    [SchemeAmt] nvarchar(200) NULL,
    [Session] nvarchar(50) NULL,
    [SETTMODE] nvarchar(200) NULL,
    [ST1] nvarchar(200) NULL,
    [ST14] nvarchar(200) NULL,
    [ST2] nvarchar(200) NULL,
    [TaxableAmt] nvarchar(200) NULL,
    [VAT] nvarchar(200) NULL,
    [VT1] nvarchar(200) NULL,
    [VT12] nvarchar(200) NULL,
    [VT14] nvarchar(200) NULL,
    [VT4] nvarchar(200) NULL,
    [VT5] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_Physical_Stock](
    [Date] datetime NULL,
    [Firm] nvarchar(200) NULL,
    [Help_On] nvarchar(200) NULL,
    [Item_Code] nvarchar(200) NULL,
    [Item_Description] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [MRP] nvarchar(200) NULL,
    [Phy_QOH] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL,
    [QOH] nvarchar(200) NULL,
    [S_No] nvarchar(200) NULL,
    [Session] nvarchar(50) NULL,
    [Time] nvarchar(200) NULL,
    [Unit] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_PointCalculation](
    [Maximum_Value] nvarchar(20) NULL
)
GO

CREATE TABLE [dbo].[APOS_PurchaseEntry](
    [Amount] nvarchar(200) NULL,
    [Article] nvarchar(25) NULL,
    [Batch_No] nvarchar(200) NULL,
    [Cal_Amt] nvarchar(200) NULL,
    [Cal_Vat] nvarchar(200) NULL,
    [Color] nvarchar(25) NULL,
    [Date] datetime NULL,
    [DiscAmt] nvarchar(200) NULL,
    [DiscPer] nvarchar(200) NULL,
    [Employee_Code] nvarchar(200) NULL,
    [Employee_Name] nvarchar(200) NULL,
    [Expiry_Date] nvarchar(200) NULL,
    [Firm] nvarchar(200) NULL,
    [Free_Qty] nvarchar(200) NULL,
    [Item_Code] nvarchar(200) NULL,
    [Item_Description] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [ODDISCAMT] nvarchar(25) NULL,
    [ODDISCPER] nvarchar(25) NULL,
    [Pur_Cost] nvarchar(200) NULL,
    [Pur_EntryNo] nvarchar(200) NULL,
    [Quantity] nvarchar(200) NULL,
    [Rate] nvarchar(200) NULL,
    [Reference_No] nvarchar(200) NULL,
    [S_No] nvarchar(200) NULL,
    [Session] nvarchar(50) NULL,
    [Size] nvarchar(25) NULL,
    [ST] nvarchar(200) NULL,
    [ST_Value] nvarchar(200) NULL,
    [Supplier_Code] nvarchar(200) NULL,
    [Supplier_Name] nvarchar(200) NULL,
    [Tax] nvarchar(200) NULL,
    [Tax_Amt] nvarchar(200) NULL,
    [UOM] nvarchar(200) NULL,
    [VT] nvarchar(200) NULL,
    [VT_Value] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_PurchaseMaster](
    [Alias_Name] nvarchar(200) NULL,
    [BarCode] nvarchar(200) NULL,
    [BarCode_Print] nvarchar(200) NULL,
    [Carton] nvarchar(200) NULL,
    [Category] nvarchar(200) NULL,
    [Disc_Type] nvarchar(200) NULL,
    [Expire] nvarchar(200) NULL,
    [Expiry_Date] datetime NULL,
    [Firm] nvarchar(200) NULL,
    [FQOH] nvarchar(200) NULL,
    [Free_Qty] nvarchar(200) NULL,
    [HSN] nvarchar(200) NULL,
    [Item_Code] nvarchar(200) NULL,
    [Item_Description] nvarchar(200) NULL,
    [Item_Group] nvarchar(200) NULL,
    [IType] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [Maximum_Level] nvarchar(200) NULL,
    [Minimum_Level] nvarchar(200) NULL,
    [MRP] nvarchar(200) NULL,
    [Opening_Balance] nvarchar(200) NULL,
    [Pair] nvarchar(200) NULL,
    [PRDIMAGE] image NULL,
    [Purchase_Cost] nvarchar(200) NULL,
    [QOH] nvarchar(200) NULL,
    [ReOrder_Level] nvarchar(200) NULL,
    [ReOrder_Qty] nvarchar(200) NULL,
    [Short_Code] nvarchar(200) NULL,
    [Tax] nvarchar(200) NULL,
    [UOM] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_PurchaseNonEntry](
    [Location] nvarchar(200) NULL,
    [Pur_EntryNo] nvarchar(200) NULL,
    [Reference_No] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_PurchaseOrder](
    [Date] datetime NULL,
    [Firm] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [Pur_OrderNo] nvarchar(200) NULL,
    [Reference_No] nvarchar(200) NULL,
    [Session] nvarchar(50) NULL
)
GO

CREATE TABLE [dbo].[APOS_Return](
    [Amount] nvarchar(200) NULL,
    [BARCODE] nvarchar(30) NULL,
    [Cal_Amt] nvarchar(200) NULL,
    [Cal_Vat] nvarchar(200) NULL,
    [CessAmt] nvarchar(200) NULL,
    [CessPer] nvarchar(200) NULL,
    [Date] datetime NULL,
    [DiscAmt] nvarchar(200) NULL,
    [DiscPer] nvarchar(200) NULL,
    [Firm] nvarchar(200) NULL,
    [Item_Code] nvarchar(200) NULL,
    [Item_Description] nvarchar(200) NULL,
    [MRP] nvarchar(200) NULL,
    [NonTax_Amt] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL,
    [Pur_Cost] nvarchar(200) NULL,
    [Quantity] nvarchar(200) NULL,
    [Rate] nvarchar(200) NULL,
    [Reference_No] nvarchar(200) NULL,
    [Remark] nvarchar(max) NULL,
    [S_No] nvarchar(200) NULL,
    [Session] nvarchar(50) NULL,
    [ST] nvarchar(200) NULL,
    [ST_Value] nvarchar(200) NULL,
    [Supplier_Code] nvarchar(200) NULL,
    [Supplier_Name] nvarchar(200) NULL,
    [Tax] nvarchar(200) NULL,
    [Tax_Amt] nvarchar(200) NULL,
    [Unit] nvarchar(200) NULL,
    [VT] nvarchar(200) NULL,
    [VT_Value] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_RoundOff](
    [RoundOffTax] nvarchar(200) NULL,
    [RoundOffValue] nvarchar(200) NULL,
    [Tax_Type] nvarchar(200) NULL,
    [Value_Type] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_RTotal](
    [Amount] nvarchar(200) NULL,
    [Cess] nvarchar(200) NULL,
    [DNNo] nvarchar(33) NULL,
    [Eligible] nvarchar(10) NULL,
    [Firm] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [PurInvAmt] nvarchar(23) NULL,
    [PurInvDate] date NULL,
    [PurInvoice] nvarchar(33) NULL,
    [Reference_No] nvarchar(200) NULL,
    [RID] nvarchar(60) NULL,
    [Session] nvarchar(50) NULL,
    [TaxableAmt] nvarchar(200) NULL,
    [VAT] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_SaleInfo](
    [Background_Image] nvarchar(max) NULL,
    [Bill_Footer] nvarchar(max) NULL,
    [Bill_Header] nvarchar(max) NULL,
    [Company_Code] nvarchar(200) NULL,
    [Company_Name] nvarchar(200) NULL,
    [Default_SettlementMode] nvarchar(200) NULL,
    [Firm] nvarchar(200) NULL,
    [OE_Footer] nvarchar(max) NULL,
    [OE_Header] nvarchar(max) NULL,
    [Order_Copies] nvarchar(200) NULL,
    [Order_Printing] nvarchar(200) NULL,
    [Order_Type] nvarchar(200) NULL,
    [Other_Info] nvarchar(max) NULL,
    [POS_Code] nvarchar(50) NULL,
    [POS_Description] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_Series_Master](
    [Create_Date] nvarchar(200) NULL,
    [Current_No] nvarchar(200) NULL,
    [Firm] nvarchar(200) NULL,
    [Manual] nvarchar(200) NULL,
    [OrderBill] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL,
    [Remark] nvarchar(max) NULL,
    [Reset_Daily] nvarchar(200) NULL,
    [Reset_Monthly] nvarchar(200) NULL,
    [Reset_Weekly] nvarchar(200) NULL,
    [SBS] nvarchar(200) NULL,
    [Series_No] nvarchar(200) NULL,
    [Session] nvarchar(50) NULL,
    [Skip_Digit] nvarchar(200) NULL,
    [Type] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_Settlement_Master](
    [Description] nvarchar(200) NULL,
    [Settlement_Code] nvarchar(200) NULL,
    [Settlement_Mode] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_SubItem](
    [Color] nvarchar(200) NULL,
    [Firm] nvarchar(200) NULL,
    [Item_Code] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL,
    [Rate] nvarchar(200) NULL,
    [Size] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_Supplier](
    [Supplier_Category] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_Supplier_Master](
    [Address] nvarchar(max) NULL,
    [Associated_Since] nvarchar(200) NULL,
    [CityName] nvarchar(200) NULL,
    [CountryName] nvarchar(200) NULL,
    [Credit_Limit] nvarchar(200) NULL,
    [CST_Date] nvarchar(200) NULL,
    [CST_No] nvarchar(200) NULL,
    [Delivery_Terms] nvarchar(200) NULL,
    [Designation] nvarchar(200) NULL,
    [DP_Days] nvarchar(200) NULL,
    [EmailId] nvarchar(200) NULL,
    [Fax] nvarchar(200) NULL,
    [Form_Type] nvarchar(200) NULL,
    [From_RegDate] nvarchar(200) NULL,
    [Item_Group] nvarchar(200) NULL,
    [LST_Date] nvarchar(200) NULL,
    [LST_No] nvarchar(200) NULL,
    [LT_Days] nvarchar(200) NULL,
    [MobileNo] nvarchar(200) NULL,
    [Other_CommercialTerms] nvarchar(max) NULL,
    [Payment_Terms] nvarchar(200) NULL,
    [PhoneNo] nvarchar(200) NULL,
    [PinCode] nvarchar(200) NULL,
    [PO_Notes] nvarchar(max) NULL,
    [Quality_Certification] nvarchar(200) NULL,
    [Refrence_From] nvarchar(200) NULL,
    [Registration] nvarchar(200) NULL,
    [Registration_No] nvarchar(200) NULL,
    [RegType] nvarchar(17) NULL,
    [Remarks] nvarchar(max) NULL,
    [Sale_Person] nvarchar(200) NULL,
    [StateCode] nvarchar(12) NULL,
    [StateName] nvarchar(200) NULL,
    [StateType] nvarchar(14) NULL,
    [Supplier_Category] nvarchar(200) NULL,
    [Supplier_Code] nvarchar(200) NULL,
    [Supplier_Group] nvarchar(200) NULL,
    [Supplier_Name] nvarchar(200) NULL,
    [SuppType] nvarchar(24) NULL,
    [Technical_Collaboration] nvarchar(200) NULL,
    [WebSite] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_Supplier_Payment](
    [Bal_Amount] nvarchar(200) NULL,
    [Opn_Balance] nvarchar(200) NULL,
    [Pay_Amount] nvarchar(200) NULL,
    [Supp_Code] nvarchar(200) NULL,
    [Supp_Name] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_Tax_Code_Setup](
    [Tax_Code] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_Tax_Structure](
    [Cummulative_Type] nvarchar(200) NULL,
    [Factor] nvarchar(200) NULL,
    [S_No] nvarchar(200) NULL,
    [Status] nvarchar(200) NULL,
    [STax] nvarchar(200) NULL,
    [Tax_Code] nvarchar(200) NULL,
    [Tax_Serial_No] nvarchar(200) NULL,
    [Tax_Structure_Code] nvarchar(200) NULL,
    [Tax_Type] nvarchar(200) NULL,
    [TaxOn] nvarchar(200) NULL,
    [TaxOnDiscount] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_Temp_ItemMaster](
    [Item_Code] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_Temp_SubItem](
    [Item_Code] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_TempCustomer](
    [Customer_Code] nvarchar(200) NULL,
    [Machine_Name] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL
)
GO

CREATE TABLE [dbo].[APOS_TempRate](
    [Expiry_Date] datetime NULL,
    [Firm] nvarchar(200) NULL,
    [Free_Qty] nvarchar(200) NULL,
    [Item_Code] nvarchar(200) NULL,
    [Item_Description] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [MRP] nvarchar(200) NULL,
    [Opn_Bal] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL,
    [Pur_Cost] nvarchar(200) NULL,
    [QOH] nvarchar(200) NULL,
    [Rate_F] nvarchar(200) NULL,
    [Rate_S] nvarchar(200) NULL,
    [Rate_T] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_TEMPSI](
    [IARTCOL1] nvarchar(50) NULL,
    [IARTCOL2] nvarchar(50) NULL,
    [IBCODECOL1] nvarchar(200) NULL,
    [IBCODECOL2] nvarchar(200) NULL,
    [ICODECOL1] nvarchar(200) NULL,
    [ICODECOL2] nvarchar(200) NULL,
    [ICOLORCOL1] nvarchar(50) NULL,
    [ICOLORCOL2] nvarchar(50) NULL,
    [IDESCCOL1] nvarchar(200) NULL,
    [IDESCCOL2] nvarchar(200) NULL,
    [IFIRMCOL1] nvarchar(200) NULL,
    [IFIRMCOL2] nvarchar(200) NULL,
    [IMRPCOL1] nvarchar(200) NULL,
    [IMRPCOL2] nvarchar(200) NULL,
    [IPBCODECOL1] nvarchar(200) NULL,
    [IPBCODECOL2] nvarchar(200) NULL,
    [IPCODECOL1] nvarchar(200) NULL,
    [IPCODECOL2] nvarchar(200) NULL,
    [IRATECOL1] nvarchar(200) NULL,
    [IRATECOL2] nvarchar(200) NULL,
    [IROW] nvarchar(200) NULL,
    [ISIZECOL1] nvarchar(50) NULL,
    [ISIZECOL2] nvarchar(50) NULL
)
GO

CREATE TABLE [dbo].[APOS_Title](
    [Title] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_Transaction_Type](
    [Firm] nvarchar(200) NULL,
    [Prefix] nvarchar(200) NULL,
    [Ref_Auto] nvarchar(200) NULL,
    [Reference_No] nvarchar(200) NULL,
    [Session] nvarchar(50) NULL,
    [Transaction_Description] nvarchar(200) NULL,
    [Transaction_Location] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_Transfer_Internal](
    [Date] datetime NULL,
    [Firm] nvarchar(200) NULL,
    [From_Location] nvarchar(200) NULL,
    [Reference_No] nvarchar(200) NULL,
    [Session] nvarchar(50) NULL
)
GO

CREATE TABLE [dbo].[APOS_Transfer_Issue](
    [Date] datetime NULL,
    [Firm] nvarchar(200) NULL,
    [Item_Code] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [Quantity] nvarchar(200) NULL,
    [Reference_No] nvarchar(200) NULL,
    [Session] nvarchar(50) NULL
)
GO

CREATE TABLE [dbo].[APOS_Transfer_Receipt](
    [Date] datetime NULL,
    [Firm] nvarchar(200) NULL,
    [Item_Code] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [Quantity] nvarchar(200) NULL,
    [Reference_No] nvarchar(200) NULL,
    [Session] nvarchar(50) NULL
)
GO

CREATE TABLE [dbo].[APOS_UserHelp](
    [User_Help] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_UserPermission](
    [Active] nvarchar(200) NULL,
    [Menu_Name] nvarchar(200) NULL,
    [User_Id] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[APOS_Wastage](
    [Amount] nvarchar(200) NULL,
    [Date] datetime NULL,
    [Firm] nvarchar(200) NULL,
    [Item_Code] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL,
    [Quantity] nvarchar(200) NULL,
    [Reference_No] nvarchar(200) NULL,
    [Session] nvarchar(50) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Area](
    [Area_Name] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Bank](
    [Bank_Name] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_BANKBALANCE](
    [ATYPE] nvarchar(200) NULL,
    [Bank_Name] nvarchar(200) NULL,
    [ChequeBank] nvarchar(200) NULL,
    [ChequeNo] nvarchar(200) NULL,
    [Date] datetime NULL,
    [Firm] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [Narration] nvarchar(max) NULL,
    [PartyCode] nvarchar(200) NULL,
    [PartyName] nvarchar(200) NULL,
    [Payment] nvarchar(200) NULL,
    [POS_Code] nvarchar(50) NULL,
    [Receipt] nvarchar(200) NULL,
    [RPNO] nvarchar(200) NULL,
    [Session] nvarchar(50) NULL,
    [SETTMODE] nvarchar(200) NULL,
    [Status] nvarchar(200) NULL,
    [TransferBank] nvarchar(200) NULL,
    [Type] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_BankMaster](
    [BankName] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_City](
    [City] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Color](
    [Color] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Conversion](
    [UOM_Code] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Country](
    [Country] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_COUPON](
    [ABillDate] date NULL,
    [ABillNo] nvarchar(30) NULL,
    [BarCouponNo] nvarchar(30) NULL,
    [BillNo] nvarchar(20) NULL,
    [CouDate] date NULL,
    [CouponAmt] nvarchar(20) NULL,
    [CouponNo] nvarchar(30) NULL,
    [Cust_Code] nvarchar(20) NULL,
    [DPOS] nvarchar(20) NULL,
    [Firm] nvarchar(200) NULL,
    [GU] nvarchar(10) NULL,
    [POS_Code] nvarchar(20) NULL,
    [Session] nvarchar(20) NULL
)
GO

CREATE TABLE [dbo].[AUTO_COUPONRANGE](
    [Active] nvarchar(10) NULL,
    [CouAmount] nvarchar(20) NULL,
    [MaxAmount] nvarchar(20) NULL,
    [MinAmount] nvarchar(20) NULL
)
GO

CREATE TABLE [dbo].[AUTO_DefineUserPassword](
    [Status] nvarchar(200) NULL,
    [UserId] nvarchar(200) NULL,
    [UserName] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_DefineUserPasswordF](
    [UserId] nvarchar(200) NULL,
    [UserName] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Department](
    [Department_Name] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Designation](
    [Designation_Name] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Drive](
    [Drive] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Employee](
    [Address1] nvarchar(40) NULL,
    [Address2] nvarchar(40) NULL,
    [Designation_Name] nvarchar(200) NULL,
    [Employee_Id] nvarchar(200) NULL,
    [Employee_Name] nvarchar(200) NULL,
    [Status] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Firm](
    [Address] nvarchar(max) NULL,
    [Address1] nvarchar(max) NULL,
    [City] nvarchar(200) NULL,
    [Company_Name] nvarchar(200) NULL,
    [Country] nvarchar(200) NULL,
    [Email] nvarchar(200) NULL,
    [Office_PhoneNo] nvarchar(200) NULL,
    [PinCode] nvarchar(200) NULL,
    [State] nvarchar(200) NULL,
    [TIN_No] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Language](
    [Language] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Location](
    [Locality_Name] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_LOGIN](
    [Company_Code] nvarchar(200) NULL,
    [Logged] nvarchar(200) NULL,
    [Status] nvarchar(200) NULL,
    [User_Id] nvarchar(200) NULL,
    [User_Level] nvarchar(200) NULL,
    -- Password: read by the login step (User_Id, Password, Company_Code)
    [Password] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_MasterData](
    [Master_Data] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Nationality](
    [Nationality] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Operator](
    [Type] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_PCPOS](
    [Level] nvarchar(200) NULL,
    [System_Name] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Pin](
    [Pin_Code] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_RunningDate](
    [SW_RunDate] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_SAVEITEM](
    [Bill_No] nvarchar(50) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Session](
    [Firm] nvarchar(250) NULL,
    [Session] nvarchar(50) NULL,
    [Status] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Size](
    [Size] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_State](
    [Country] nvarchar(200) NULL,
    [State] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_STOCK](
    [ClsFQOHBal] nvarchar(200) NULL,
    [ClsQOHBal] nvarchar(200) NULL,
    [Firm] nvarchar(200) NULL,
    [Issued] nvarchar(200) NULL,
    [Item_Code] nvarchar(200) NULL,
    [Item_Description] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [MRP] nvarchar(200) NULL,
    [OpnBal] nvarchar(200) NULL,
    [PurchaseIn] nvarchar(200) NULL,
    [PurchaseValue] nvarchar(200) NULL,
    [ROut] nvarchar(200) NULL,
    [RValue] nvarchar(200) NULL,
    [SaleValue] nvarchar(200) NULL,
    [StockDate] datetime NULL,
    [UOM] nvarchar(200) NULL,
    [WOut] nvarchar(200) NULL,
    [WValue] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_SUBITEM](
    [IART] nvarchar(50) NULL,
    [IBARCODE] nvarchar(200) NULL,
    [ICODE] nvarchar(200) NULL,
    [ICOLOR] nvarchar(50) NULL,
    [ID] nvarchar(200) NULL,
    [IFIRM] nvarchar(200) NULL,
    [IMRP] nvarchar(200) NULL,
    [IPBARCODE] nvarchar(200) NULL,
    [IPOS] nvarchar(200) NULL,
    [IPRINT] nvarchar(200) NULL,
    [IRATE] nvarchar(200) NULL,
    [IREMARK] nvarchar(48) NULL,
    [ISIZE] nvarchar(50) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Tax](
    [Tax] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_TransactionData](
    [Transaction_Data] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_UOM](
    [Decimal_Place] nvarchar(200) NULL,
    [Description] nvarchar(200) NULL,
    [Status] nvarchar(200) NULL,
    [UOM_Code] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[AUTOENROLL](
    [ActiveFlash] nvarchar(200) NULL,
    [ActiveSms] nvarchar(200) NULL,
    [BalAmount] nvarchar(200) NULL,
    [BegDays] nvarchar(200) NULL,
    [Enroll_No] nvarchar(200) NULL,
    [ExpiryDate] nvarchar(200) NULL,
    [Firm] nvarchar(200) NULL,
    [InstallDate] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [Machine_Name] nvarchar(200) NULL,
    [Message] nvarchar(max) NULL,
    [Status] nvarchar(200) NULL,
    [UActive] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[IXRORIO_INFO](
    [Company_Code] nvarchar(200) NULL,
    [Company_Name] nvarchar(200) NULL,
    [Expiry_Date] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [Office_PhoneNo] nvarchar(200) NULL,
    [User_Level] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[LICENSE_ACTIVE](
    [AccessForm] nvarchar(200) NULL,
    [Active] nvarchar(200) NULL,
    [ActiveFlash] nvarchar(200) NULL,
    [ActiveSms] nvarchar(200) NULL,
    [ActiveUser] nvarchar(200) NULL,
    [BalAmount] nvarchar(200) NULL,
    [BegDays] int NULL,
    [ExpiryDate] datetime NULL,
    [Firm] nvarchar(200) NULL,
    [InstallDate] datetime NULL,
    [LastAccessTime] nvarchar(200) NULL,
    [LastRunningDate] datetime NULL,
    [LicenseNo] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [MachineName] nvarchar(200) NULL,
    [Message] nvarchar(max) NULL,
    [PayAmount] nvarchar(200) NULL,
    [SoftwareType] nvarchar(200) NULL,
    [TotalAmount] nvarchar(200) NULL,
    [UActive] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[PCS_INFO](
    [Address] nvarchar(max) NULL,
    [Address1] nvarchar(max) NULL,
    [City] nvarchar(200) NULL,
    [Com_SName] nvarchar(200) NULL,
    [Company_Code] nvarchar(200) NULL,
    [Company_Name] nvarchar(200) NULL,
    [Contact_Person] nvarchar(200) NULL,
    [Country] nvarchar(200) NULL,
    [CST_No] nvarchar(200) NULL,
    [Email_Id] nvarchar(200) NULL,
    [Expiry_Date] nvarchar(200) NULL,
    [Fax_No] nvarchar(200) NULL,
    [License_Key] nvarchar(200) NULL,
    [Location] nvarchar(200) NULL,
    [Office_PhoneNo] nvarchar(200) NULL,
    [PinCode] nvarchar(200) NULL,
    [Residence_PhoneNo] nvarchar(200) NULL,
    [Software_Key] nvarchar(200) NULL,
    [State] nvarchar(200) NULL,
    [TIN_No] nvarchar(200) NULL,
    [User_Level] nvarchar(200) NULL,
    [WebSite] nvarchar(200) NULL
)
GO

-- Procedures and indexes, as Login's Update button (btnUpdate_Click) creates them.

CREATE PROCEDURE [dbo].[GETARRECEIPTCURRSERIES]
@Transaction_Description VARCHAR(20),@Transaction_Location nvarchar(80),@Session nvarchar(20),@Firm nvarchar(200),@CurrNo nvarchar(20) OUTPUT
AS
declare @billvalue as varchar(20) ,@billchar as nvarchar(20) ,@numval as nvarchar(20) ,@numval1 as nvarchar(20)
,@fseries as nvarchar(20) ,@numericvalue1 as nvarchar(20),@fref as nvarchar(20) declare @numericvalue as bigint
RETRY:
BEGIN TRANSACTION
BEGIN TRY
SELECT @CurrNo=Prefix+Reference_No
FROM APOS_Transaction_Type
WHERE Transaction_Description=@Transaction_Description
and Transaction_Location=@Transaction_Location
and Session=@Session
and Firm=@Firm
SELECT @numericvalue1=SUBSTRING(@CurrNo,PATINDEX('%[0-9]%',@CurrNo),LEN(@CurrNo))
SELECT @billvalue=LEFT(@CurrNo,PATINDEX('%[0-9]%',@CurrNo)-1) select @billchar=@billvalue
select @numval= @numericvalue select @numericvalue=@numericvalue1 select @numval1=@numericvalue+1
if Len(@numericvalue1) = 1
begin select @fref = @numval1
end else
begin if Len(@numval1)>Len(@numericvalue1)
begin select @fref = @numval1
end else
begin select @fref = Replicate('0', Len(@numericvalue1) - Len(Cast(@numval1 as Varchar))) + Cast(@numval1 as Varchar)
end
end
UPDATE APOS_Transaction_Type
SET Reference_No = @fref WHERE Transaction_Description = @Transaction_Description and Transaction_Location = @Transaction_Location and Session = @Session and Firm = @Firm
COMMIT TRANSACTION
END TRY
BEGIN CATCH
PRINT 'Rollback Transaction'
ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205
BEGIN
WAITFOR DELAY '00:00:00.05'
GOTO RETRY
END
END CATCH
GO

CREATE PROCEDURE [dbo].[GETARRECEIPTSERIES]
@Transaction_Description VARCHAR(20),@Transaction_Location nvarchar(80),@Session nvarchar(20),@Firm nvarchar(200),@CurrSeries nvarchar(20) OUTPUT
AS
declare @billvalue as varchar(20) declare @numericvalue as bigint
RETRY:
BEGIN TRANSACTION
BEGIN TRY
SELECT @CurrSeries=Prefix+Reference_No
FROM APOS_Transaction_Type
WHERE Transaction_Description=@Transaction_Description
and Transaction_Location=@Transaction_Location
and Session=@Session
and Firm=@Firm
COMMIT TRANSACTION
END TRY
BEGIN CATCH
PRINT 'Rollback Transaction'
ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205
BEGIN
WAITFOR DELAY '00:00:00.05'
GOTO RETRY
END
END CATCH
GO

CREATE PROCEDURE [dbo].[GETASRECEIPTCURRSERIES]
@Transaction_Description VARCHAR(20),@Transaction_Location nvarchar(80),@Session nvarchar(20),@Firm nvarchar(200),@CurrNo nvarchar(20) OUTPUT
AS
declare @billvalue as varchar(20) ,@billchar as nvarchar(20) ,@numval as nvarchar(20) ,@numval1 as nvarchar(20)
,@fseries as nvarchar(20) ,@numericvalue1 as nvarchar(20),@fref as nvarchar(20) declare @numericvalue as bigint
RETRY:
BEGIN TRANSACTION
BEGIN TRY
SELECT @CurrNo=Prefix+Reference_No
FROM APOS_Transaction_Type
WHERE Transaction_Description=@Transaction_Description
and Transaction_Location=@Transaction_Location
and Session=@Session
and Firm=@Firm
SELECT @numericvalue1=SUBSTRING(@CurrNo,PATINDEX('%[0-9]%',@CurrNo),LEN(@CurrNo))
SELECT @billvalue=LEFT(@CurrNo,PATINDEX('%[0-9]%',@CurrNo)-1) select @billchar=@billvalue
select @numval= @numericvalue select @numericvalue=@numericvalue1 select @numval1=@numericvalue+1
if Len(@numericvalue1) = 1
begin select @fref = @numval1
end else
begin if Len(@numval1)>Len(@numericvalue1)
begin select @fref = @numval1
end else
begin select @fref = Replicate('0', Len(@numericvalue1) - Len(Cast(@numval1 as Varchar))) + Cast(@numval1 as Varchar)
end
end
UPDATE APOS_Transaction_Type
SET Reference_No = @fref WHERE Transaction_Description = @Transaction_Description and Transaction_Location = @Transaction_Location and Session = @Session and Firm = @Firm
COMMIT TRANSACTION
END TRY
BEGIN CATCH
PRINT 'Rollback Transaction'
ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205
BEGIN
WAITFOR DELAY '00:00:00.05'
GOTO RETRY
END
END CATCH
GO

CREATE PROCEDURE [dbo].[GETASRECEIPTSERIES]
@Transaction_Description VARCHAR(20),@Transaction_Location nvarchar(80),@Session nvarchar(20),@Firm nvarchar(200),@CurrSeries nvarchar(20) OUTPUT
AS
declare @billvalue as varchar(20) declare @numericvalue as bigint
RETRY:
BEGIN TRANSACTION
BEGIN TRY
SELECT @CurrSeries=Prefix+Reference_No
FROM APOS_Transaction_Type
WHERE Transaction_Description=@Transaction_Description
and Transaction_Location=@Transaction_Location
and Session=@Session
and Firm=@Firm
COMMIT TRANSACTION
END TRY
BEGIN CATCH
PRINT 'Rollback Transaction'
ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205
BEGIN
WAITFOR DELAY '00:00:00.05'
GOTO RETRY
END
END CATCH
GO

CREATE PROCEDURE [dbo].[SP_LEDGERKEYUP] @Action varchar(20) = NULL,
@SearchTerm varchar(max) = NULL,
@Session varchar(12) = NULL,
@Firm nvarchar(120) = NULL
as
if @Action='SUPPLIER'
SELECT Supplier_Code as SupplierId, Supplier_Name as SupplierName, CityName as City ,
MobileNo , LST_No as GSTIN
FROM APOS_Supplier_Master
WHERE (Supplier_Code LIKE '%' + @SearchTerm + '%'
 OR Supplier_Name LIKE '%' + @SearchTerm + '%' OR CityName LIKE '%' + @SearchTerm + '%'
OR MobileNo LIKE '%' + @SearchTerm + '%' OR LST_No LIKE '%' + @SearchTerm + '%')
GO

CREATE NONCLUSTERED INDEX [BILLPRINTINDEX1] ON [dbo].[APOS_BillPrint]
(
[POS_Code] ASC,
[Date] ASC,
[Firm] ASC,
[Session] ASC
)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]
GO

CREATE NONCLUSTERED INDEX [CUSTINDEX1] ON [dbo].[APOS_Customer]
(
[Cust_Code] ASC
)INCLUDE( [Title],[Cust_Name],[Cust_TINNO]) WITH(PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON[PRIMARY]
GO

CREATE NONCLUSTERED INDEX [BILLINDEX1] ON [dbo].[APOS_Billing]
(
[Bill_No] ASC
)INCLUDE( [Item_Code],[SubTotal],[VAT_Percentage],[Discount],[Tax_Code],[Other_Tax],[Sales_Tax]) WITH(PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON[PRIMARY]
GO

CREATE NONCLUSTERED INDEX [BILLINDEX2] ON [dbo].[APOS_Billing]
(
[POS_Code] ASC,
[Date] ASC,
[Bill_Status] ASC,
[Firm] ASC,
[Session] ASC
)INCLUDE( [Item_Code],[Item_Description],[Quantity],[Item_Rate],[NetAmount]) WITH(PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON[PRIMARY]
GO
