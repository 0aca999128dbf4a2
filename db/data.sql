-- Starting data of the POS database: the plainest rows that the program needs to start and log in
-- and that its screens need to open and number their documents. Load it after schema.sql.
-- Firm DEMO STORE, company code 001, session 2026-2027, running date the day the database is made, POS POS1 at
-- location MAIN, user admin / admin (level Admin).
-- There is no AUTOENROLL and no LICENSE_ACTIVE row, and PCS_INFO.Expiry_Date is left empty: the
-- licence check stays as the code has it.

-- The company: User_Level 'T' is the firm the program runs as, 'Admin' gives the login's company code
insert into PCS_INFO(Company_Name,Company_Code,Contact_Person,Location,User_Level) values('DEMO STORE','001','Admin','MAIN','T')
insert into PCS_INFO(Company_Name,Company_Code,Contact_Person,Location,User_Level) values('DEMO STORE','001','Admin','MAIN','Admin')
insert into IXRORIO_INFO(Company_Name,Company_Code,Location,User_Level) values('DEMO STORE','001','MAIN','T')
insert into IXRORIO_INFO(Company_Name,Company_Code,Location,User_Level) values('DEMO STORE','001','MAIN','Admin')
insert into AUTO_Firm(Company_Name) values('DEMO STORE')
GO

-- Session (Status True is the default one) and running date (dd/MM/yyyy text)
insert into AUTO_Session(Session,Status,Firm) values('2026-2027','True','DEMO STORE')
insert into AUTO_RunningDate(SW_RunDate) values(CONVERT(nvarchar(10), GETDATE(), 103))
GO

-- The admin user
insert into AUTO_LOGIN(User_Id,Password,Company_Code,User_Level,Status,Logged) values('admin','admin','001','Admin','Active','0')
insert into AUTO_DefineUserPassword(UserId,UserName,Status) values('admin','Admin','Admin')
GO

-- A POS and its location
insert into APOS_SaleInfo(POS_Code,POS_Description,Firm,Company_Code,Company_Name,Default_SettlementMode,Order_Printing,Order_Copies,Order_Type) values('POS1','POS1','DEMO STORE','001','DEMO STORE','Cash','N','1','A4')
insert into APOS_DefaultLocation(Location,Default_Set,Firm) values('MAIN','True','DEMO STORE')
insert into APOS_LocationAssign(POS_Code,Location,Firm) values('POS1','MAIN','DEMO STORE')
GO

-- Document numbering. Ref_Auto '1' numbers automatically. Reference_No is the next number, but for
-- 'Return' the last one used; the item master advances its counter only after saving a code above
-- 100, so 'Item Code' starts at 101. Transaction_Location is the POS code, for 'Return' the location.
insert into APOS_Transaction_Type(Transaction_Description,Transaction_Location,Session,Firm,Prefix,Reference_No,Ref_Auto) values('Item Code','POS1','2026-2027','DEMO STORE','','101','1')
insert into APOS_Transaction_Type(Transaction_Description,Transaction_Location,Session,Firm,Prefix,Reference_No,Ref_Auto) values('Supplier Code','POS1','2026-2027','DEMO STORE','','1','1')
insert into APOS_Transaction_Type(Transaction_Description,Transaction_Location,Session,Firm,Prefix,Reference_No,Ref_Auto) values('Customer Code','POS1','2026-2027','DEMO STORE','','1','1')
insert into APOS_Transaction_Type(Transaction_Description,Transaction_Location,Session,Firm,Prefix,Reference_No,Ref_Auto) values('Receipt','POS1','2026-2027','DEMO STORE','DR','1','1')
insert into APOS_Transaction_Type(Transaction_Description,Transaction_Location,Session,Firm,Prefix,Reference_No,Ref_Auto) values('Payment','POS1','2026-2027','DEMO STORE','DP','1','1')
insert into APOS_Transaction_Type(Transaction_Description,Transaction_Location,Session,Firm,Prefix,Reference_No,Ref_Auto) values('AR Receipt','POS1','2026-2027','DEMO STORE','AR','1','1')
insert into APOS_Transaction_Type(Transaction_Description,Transaction_Location,Session,Firm,Prefix,Reference_No,Ref_Auto) values('AS Payment','POS1','2026-2027','DEMO STORE','AS','1','1')
insert into APOS_Transaction_Type(Transaction_Description,Transaction_Location,Session,Firm,Prefix,Reference_No,Ref_Auto) values('Voucher','POS1','2026-2027','DEMO STORE','','1','1')
insert into APOS_Transaction_Type(Transaction_Description,Transaction_Location,Session,Firm,Prefix,Reference_No,Ref_Auto) values('Bank','POS1','2026-2027','DEMO STORE','BK','1','1')
insert into APOS_Transaction_Type(Transaction_Description,Transaction_Location,Session,Firm,Prefix,Reference_No,Ref_Auto) values('Return','MAIN','2026-2027','DEMO STORE','','0','1')
insert into APOS_Series_Master(OrderBill,Series_No,Current_No,Skip_Digit,Reset_Daily,Reset_Weekly,Reset_Monthly,Remark,POS_Code,Manual,SBS,Type,Create_Date,Session,Firm) values('B-Bill','B','B00001','0','N','N','N','','POS1','N','N','0',CONVERT(nvarchar(10), GETDATE(), 103),'2026-2027','DEMO STORE')
insert into APOS_Series_Master(OrderBill,Series_No,Current_No,Skip_Digit,Reset_Daily,Reset_Weekly,Reset_Monthly,Remark,POS_Code,Manual,SBS,Type,Create_Date,Session,Firm) values('E-Estimate','E','E00001','0','N','N','N','','POS1','N','N','0',CONVERT(nvarchar(10), GETDATE(), 103),'2026-2027','DEMO STORE')
insert into APOS_Series_Master(OrderBill,Series_No,Current_No,Skip_Digit,Reset_Daily,Reset_Weekly,Reset_Monthly,Remark,POS_Code,Manual,SBS,Type,Create_Date,Session,Firm) values('O-Order','O','O00001','0','N','N','N','','POS1','N','N','0',CONVERT(nvarchar(10), GETDATE(), 103),'2026-2027','DEMO STORE')
GO

-- Flags read without a machine name; False keeps the plain path (no day-end stock run, no backup)
insert into APOS_Attributes(Attributes,Active) values('Day End','False')
insert into APOS_Attributes(Attributes,Active) values('Auto Backup','False')
insert into APOS_Attributes(Attributes,Active) values('Active Backup','False')
insert into APOS_Attributes(Attributes,Active) values('Purchase Entry on Different Cost','False')
insert into APOS_Attributes(Attributes,Active) values('Enable Tax Free Sale','False')
insert into APOS_Attributes(Attributes,Active) values('Item Code as BarCode','False')
insert into APOS_Attributes(Attributes,Active) values('Search Cust. Identifier Wise','False')
GO

-- The state whose layouts the tax collection reports take; the screen that sets it is not in this source
insert into APOS_ChooseState(State) values('UP-UTTAR PRADESH')
GO

-- Masters the screens pick from and that no screen in the program creates: a settlement mode, a unit,
-- a non-taxable tax structure, an item group and an item category
insert into APOS_Settlement_Master(Settlement_Code,Description,Settlement_Mode) values('C','Cash','C - CASH')
insert into AUTO_UOM(UOM_Code,Description,Decimal_Place,Status) values('PCS','PIECES','0','Active')
insert into APOS_Tax_Structure(Tax_Structure_Code,S_No,Tax_Code,Tax_Serial_No,Factor,TaxOn,STax,Cummulative_Type,Tax_Type,TaxOnDiscount,Status) values('NT','1','NT','0','0','On Discounted Value','Extra','Percentage','N-NonTaxable','N','A-Active')
insert into APOS_Group_Master(GroupCode,POS) values('GENERAL','POS1')
insert into APOS_Item_Category_Master(Item_Code,Item_Description) values('1','GENERAL')
GO

-- The choices Data Initialization lists, as its code names them
insert into AUTO_MasterData(Master_Data) values('All')
insert into AUTO_MasterData(Master_Data) values('Series Master')
insert into AUTO_MasterData(Master_Data) values('Group Master')
insert into AUTO_MasterData(Master_Data) values('Category Master')
insert into AUTO_MasterData(Master_Data) values('Item Master')
insert into AUTO_MasterData(Master_Data) values('Supplier Master')
insert into AUTO_MasterData(Master_Data) values('Employee Master')
insert into AUTO_MasterData(Master_Data) values('Locality Master')
insert into AUTO_MasterData(Master_Data) values('Tax Master')
insert into AUTO_MasterData(Master_Data) values('Geography Master')
insert into AUTO_MasterData(Master_Data) values('UOM')
insert into AUTO_MasterData(Master_Data) values('Cust. Credit Limit')
insert into AUTO_MasterData(Master_Data) values('All Stock QOH')
insert into AUTO_TransactionData(Transaction_Data) values('All')
insert into AUTO_TransactionData(Transaction_Data) values('POS Billing')
insert into AUTO_TransactionData(Transaction_Data) values('Order Booking')
insert into AUTO_TransactionData(Transaction_Data) values('Day Book')
insert into AUTO_TransactionData(Transaction_Data) values('AR Receipt')
insert into AUTO_TransactionData(Transaction_Data) values('Purchase Entry')
insert into AUTO_TransactionData(Transaction_Data) values('Purchase Order')
insert into AUTO_TransactionData(Transaction_Data) values('Wastage')
insert into AUTO_TransactionData(Transaction_Data) values('Transfer Internal')
insert into AUTO_TransactionData(Transaction_Data) values('Transfer Issue')
insert into AUTO_TransactionData(Transaction_Data) values('Transfer Receipt')
insert into AUTO_TransactionData(Transaction_Data) values('Physical Stock')
GO
