-- MariaDB schema for the site: a table for each Model class (Model/), the stored procedure the DAL calls, and the seed rows a fresh site needs.
SET NAMES utf8mb4;

CREATE TABLE Copyright_CreationInfo (
  CreationInfo_ID int NOT NULL AUTO_INCREMENT,
  CreationInfo_worksDetailID int NULL,
  CreationInfo_RegID text NULL,
  CreationInfo_RegDate text NULL,
  CreationInfo_RegName text NULL,
  CreationInfo_RegType text NULL,
  CreationInfo_RegCompName text NULL,
  CreationInfo_SucessDate text NULL,
  CreationInfo_FinishDate text NULL,
  CreationInfo_Publish text NULL,
  CreationInfo_AddUserID int NULL,
  PRIMARY KEY (CreationInfo_ID)
);

CREATE TABLE Copyright_SoftInfo (
  SoftInfo_ID int NOT NULL AUTO_INCREMENT,
  SoftInfo_RegID text NULL,
  SoftInfo_RegCategories text NULL,
  SoftInfo_RegName text NULL,
  SoftInfo_RegShortName text NULL,
  SoftInfo_RegVersion text NULL,
  SoftInfo_RegCompName text NULL,
  SoftInfo_RegPubDate text NULL,
  SoftInfo_RegDate text NULL,
  SoftInfo_RegYear text NULL,
  PRIMARY KEY (SoftInfo_ID)
);

CREATE TABLE ES_ApplyRevise (
  ES_ApplyRevise_id int NOT NULL AUTO_INCREMENT,
  ES_ApplyRevise_Softid int NULL,
  ES_ApplyRevise_UserName text NULL,
  ES_ApplyRevise_DateTime datetime NULL,
  ES_ApplyRevise_Checkflg int NULL,
  ES_ApplyRevise_CheckDate datetime NULL,
  ES_ApplyRevise_CheckName text NULL,
  ES_ApplyRevise_Count text NULL,
  ES_ApplyRevise_Delflag int NULL,
  ES_ApplyRevise_ReplyCount text NULL,
  PRIMARY KEY (ES_ApplyRevise_id)
);

CREATE TABLE ES_Compact (
  ES_Compact_ID int NOT NULL AUTO_INCREMENT,
  ES_Compact_SerNum text NULL,
  ES_Compact_SignDate datetime NULL,
  ES_Compact_CompName text NULL,
  ES_Compact_Amount int NULL,
  ES_Compact_AgencyID int NULL,
  ES_Compact_CopyFile text NULL,
  ES_Compact_Addres text NULL,
  ES_Compact_LinkName text NULL,
  ES_Compact_LinkTel text NULL,
  ES_Compact_Kind int NULL,
  ES_Compact_Remark text NULL,
  ES_Compact_UserID int NULL,
  ES_Compact_ReviewFlag int NULL,
  ES_Compact_ReviewUserID int NULL,
  ES_Compact_ReviewDate datetime NULL,
  ES_Compact_ReviewRemark text NULL,
  ES_Compact_InvoiceID int NULL,
  PRIMARY KEY (ES_Compact_ID)
);

CREATE TABLE ES_Compact_File (
  ES_Compact_File_ID int NOT NULL AUTO_INCREMENT,
  ES_Compact_File_CompactID int NULL,
  ES_Compact_File_Srcinfo text NULL,
  ES_Compact_File_DateTime datetime NULL,
  PRIMARY KEY (ES_Compact_File_ID)
);

CREATE TABLE ES_Company (
  Company_ID int NOT NULL AUTO_INCREMENT,
  Company_Name text NULL,
  Company_Address text NULL,
  Company_Legal text NULL,
  Company_RegCapital decimal(18,2) NULL,
  Company_Establish datetime NULL,
  Company_RegNum text NULL,
  ManageUser_ID int NULL,
  Company_Scanning text NULL,
  Company_Notes text NULL,
  Company_Type int NULL,
  Company_AddTime datetime NULL,
  Company_Delflag int NULL,
  Company_Delivery_Name text NULL,
  Company_Delivery_Tel text NULL,
  Company_Delivery_Phone text NULL,
  Company_Delivery_Address text NULL,
  Company_verifyType int NULL,
  Company_verifyNameID int NULL,
  Company_verifyDate datetime NULL,
  Company_EditApplyCount text NULL,
  Company_EditApplyDate datetime NULL,
  Company_Reorder int NULL,
  PRIMARY KEY (Company_ID)
);

CREATE TABLE ES_Company_Account (
  Company_Account_ID int NOT NULL AUTO_INCREMENT,
  Company_Account_GovName text NULL,
  Company_Account_GovPassWord text NULL,
  Company_Account_Delflag int NULL,
  Company_ID int NULL,
  Company_Account_BjName text NULL,
  Company_Account_BjPassWord text NULL,
  PRIMARY KEY (Company_Account_ID)
);

CREATE TABLE ES_Company_Contact (
  Company_Contact_ID int NOT NULL AUTO_INCREMENT,
  Company_Contact_Name text NULL,
  Company_Contact_Sex int NULL,
  Company_Contact_Tel text NULL,
  Company_Contact_Mobile text NULL,
  Company_Contact_Email text NULL,
  Company_Contact_State int NULL,
  Company_ID int NULL,
  Company_Contact_QQ text NULL,
  Company_Contact_MSN text NULL,
  Company_Contact_Notes text NULL,
  PRIMARY KEY (Company_Contact_ID)
);

CREATE TABLE ES_Company_Payinfo (
  ES_Payinfo_ID int NOT NULL AUTO_INCREMENT,
  ES_Payinfo_RunningNumber text NULL,
  ES_Company_Reginfo_ID int NULL,
  ES_Payinfo_PrepaidDate datetime NULL,
  ES_Payinfo_PrepaidNum decimal(18,2) NULL,
  ES_Payinfo_PrepaidAccount int NULL,
  ES_Payinfo_PrepaidBuying decimal(18,2) NULL,
  ES_Payinfo_PrepaidFile text NULL,
  ES_Payinfo_FinishDate datetime NULL,
  ES_Payinfo_FinishNum decimal(18,2) NULL,
  ES_Payinfo_FinishAccount int NULL,
  ES_Payinfo_FinishBuying decimal(18,2) NULL,
  ES_Payinfo_FinishFile text NULL,
  ES_Payinfo_Delfag int NULL,
  ES_Payinfo_Review int NULL,
  ES_Payinfo_ReviewID int NULL,
  ES_Payinfo_ReviewDate datetime NULL,
  ES_Payinfo_ReviewText text NULL,
  ES_Payinfo_Remark text NULL,
  ES_Reginfo_TotalPrice decimal(18,2) NULL,
  ES_Reginfo_Make int NULL,
  ES_Payinfo_ManageUser_ID int NULL,
  ES_Payinfo_ProfitTotal decimal(18,2) NULL,
  ES_Payinfo_ReportingMonth int NULL,
  ES_Payinfo_ReportingYear text NULL,
  ES_Payinfo_Rebates decimal(18,2) NULL,
  PRIMARY KEY (ES_Payinfo_ID)
);

CREATE TABLE ES_Company_Reginfo (
  ES_Reginfo_ID int NOT NULL AUTO_INCREMENT,
  ES_Payinfo_CustomID int NULL,
  ES_Reginfo_CompName text NULL,
  ES_Reginfo_Type int NULL,
  ES_Reginfo_RegType int NULL,
  ES_Reginfo_SoftName text NULL,
  ES_Reginfo_ProductionName text NULL,
  ES_Reginfo_ProductionType text NULL,
  ES_Reginfo_Version text NULL,
  ES_Reginfo_SerialNum text NULL,
  ES_Reginfo_WorkingDate int NULL,
  ES_Reginfo_GovPrice decimal(18,2) NULL,
  ES_Reginfo_GovBill text NULL,
  ES_Reginfo_SubDate datetime NULL,
  ES_Reginfo_CerDate datetime NULL,
  ES_Reginfo_Delfag int NULL,
  ES_Reginfo_Review int NULL,
  ES_Reginfo_ReviewID int NULL,
  ES_Reginfo_ReviewDate datetime NULL,
  ES_Reginfo_Remark text NULL,
  ES_Reginfo_Acceptance_Scanning text NULL,
  ES_Reginfo_Invoice_Scanning text NULL,
  ES_Reginfo_Certificate_Scanning text NULL,
  ES_Reginfo_ManageUser_ID int NULL,
  ES_Reginfo_EnteringDate datetime NULL,
  ES_Reginfo_CertificateNo text NULL,
  ES_Reginfo_MoneyFlag int NULL,
  ES_Reginfo_ReviseUserID int NULL,
  ES_Reginfo_ReviseUserID_Date datetime NULL,
  ES_Reginfo_FillUserID int NULL,
  ES_Reginfo_SampleFile text NULL,
  ES_Reginfo_OffsetFlag int NULL,
  ES_Reginfo_TestifyFlag int NULL,
  ES_Reginfo_ExpressFlag int NULL,
  ES_Reginfo_GetUserName text NULL,
  ES_Reginfo_GetPwd text NULL,
  ES_Reginfo_GetCerDate datetime NULL,
  ES_Reginfo_ShangBiaoCount text NULL,
  ES_Reginfo_ShangBiaoFile text NULL,
  ES_Reginfo_ShangBiaoRegNum text NULL,
  ES_Reginfo_FileType int NULL,
  ES_Reginfo_FileTypeRewFlag int NULL,
  PRIMARY KEY (ES_Reginfo_ID)
);

CREATE TABLE ES_Contact_Record (
  Contact_Record_ID int NOT NULL AUTO_INCREMENT,
  Company_Contact_ID int NULL,
  Contact_Record_Date datetime NULL,
  Contact_Record_Content text NULL,
  Contact_Record_Type int NULL,
  Contact_Record_State int NULL,
  Contact_Record_NextDate datetime NULL,
  Contact_Record_Pross int NULL,
  PRIMARY KEY (Contact_Record_ID)
);

CREATE TABLE ES_Correction (
  ES_Correction_ID int NOT NULL AUTO_INCREMENT,
  ES_Correction_SerNum text NULL,
  ES_Correction_SubDate datetime NULL,
  ES_Correction_AddUserID int NULL,
  ES_Correction_AddDate datetime NULL,
  ES_Correction_Content text NULL,
  PRIMARY KEY (ES_Correction_ID)
);

CREATE TABLE ES_CreatCopright (
  CreatCopyRight_ApprovalDate text NULL,
  CreatCopyRight_Author text NULL,
  CreatCopyRight_CreatName text NULL,
  CreatCopyRight_ID int NOT NULL AUTO_INCREMENT,
  CreatCopyRight_PublishedFirstDate text NULL,
  CreatCopyRight_RegID text NULL,
  CreatCopyRight_SuccessDate text NULL,
  CreatCopyRight_TypeName text NULL,
  CreationInfo_Publish text NULL,
  PRIMARY KEY (CreatCopyRight_ID)
);

CREATE TABLE ES_CustomerInformation_Call (
  ES_CustomerInformation_Call_ID int NOT NULL AUTO_INCREMENT,
  ES_CustomerInformation_Call_CoustID int NULL,
  ES_CustomerInformation_Call_Datetime datetime NULL,
  ES_CustomerInformation_Call_Content text NULL,
  ES_CustomerInformation_Call_NextDate datetime NULL,
  ES_CustomerInformation_Call_UserID int NULL,
  ES_CustomerInformation_Call_CooperFlae int NULL,
  ES_CustomerInformation_Call_ReturnStatus int NULL,
  ES_CustomerInformation_Call_ReturnDate datetime NULL,
  PRIMARY KEY (ES_CustomerInformation_Call_ID)
);

CREATE TABLE ES_Customer_Information (
  ES_Customer_Information_ID int NOT NULL AUTO_INCREMENT,
  ES_Customer_Information_ComProvince text NULL,
  ES_Customer_Information_CompCity text NULL,
  ES_Customer_Information_CompName text NULL,
  ES_Customer_Information_CompAddress text NULL,
  ES_Customer_Information_CompLinkMan text NULL,
  ES_Customer_Information_CompEmail text NULL,
  ES_Customer_Information_CompTel text NULL,
  ES_Customer_Information_CompCode text NULL,
  ES_Customer_Information_CompPhone text NULL,
  ES_Customer_Information_CompFax text NULL,
  ES_Customer_Information_Type int NULL,
  ES_Customer_Information_DelFlae int NULL,
  ES_Customer_Information_ViewNum int NULL,
  ES_Customer_Information_UserID int NULL,
  ES_Customer_Information_CooperFlae int NULL,
  PRIMARY KEY (ES_Customer_Information_ID)
);

CREATE TABLE ES_Express_Content (
  Express_Content_ID int NOT NULL AUTO_INCREMENT,
  Express_Content_RecipientID int NULL,
  Express_Content_Info text NULL,
  Express_Content_Payment int NULL,
  Express_Content_AddDate datetime NULL,
  Express_Content_Remarks text NULL,
  PRIMARY KEY (Express_Content_ID)
);

CREATE TABLE ES_Express_Information (
  Express_ID int NOT NULL AUTO_INCREMENT,
  Express_Type int NULL,
  Express_Number text NULL,
  Express_UserID int NULL,
  Express_UseFlag int NULL,
  Express_UseDate datetime NULL,
  Express_FileImg text NULL,
  Express_AddDate datetime NULL,
  Express_AddUser int NULL,
  Express_ReviewFlag int NULL,
  Express_ReviewUser int NULL,
  Express_ReviewDate datetime NULL,
  Express_MakeUser int NULL,
  Express_MakeDate datetime NULL,
  PRIMARY KEY (Express_ID)
);

CREATE TABLE ES_Express_Recipient (
  Recipients_Email text NULL,
  Recipients_Address_Updown int NULL,
  Recipients_Address_Flag int NULL,
  Recipients_ID int NOT NULL AUTO_INCREMENT,
  Recipients_Type int NULL,
  Recipients_CompID int NULL,
  Recipients_CompName text NULL,
  Recipients_Name text NULL,
  Recipients_Address text NULL,
  Recipients_Tel text NULL,
  Recipients_Mobile text NULL,
  Recipients_AddDate datetime NULL,
  Recipients_UserID int NULL,
  Recipients_Flag int NULL,
  Recipients_ReviewUser int NULL,
  Recipients_ReviewDate datetime NULL,
  PRIMARY KEY (Recipients_ID)
);

CREATE TABLE ES_FeeInvoice (
  FeeInvoice_ID int NOT NULL AUTO_INCREMENT,
  FeeInvoice_SerNum text NULL,
  FeeInvoice_Payment text NULL,
  FeeInvoice_BankType int NULL,
  FeeInvoice_FillDate datetime NULL,
  FeeInvoice_AuditDate datetime NULL,
  FeeInvoice_PaymentMount int NULL,
  FeeInvoice_GovBill text NULL,
  FeeInvoice_Remarks text NULL,
  FeeInvoice_Userid int NULL,
  FeeInvoice_PaymenTypes int NULL,
  PRIMARY KEY (FeeInvoice_ID)
);

CREATE TABLE ES_FileType (
  ES_FileTypeID int NOT NULL AUTO_INCREMENT,
  ES_FileType_Name text NULL,
  ES_FileType_Price int NULL,
  ES_FileType_Sort int NULL,
  ES_FileType_Del int NULL,
  PRIMARY KEY (ES_FileTypeID)
);

CREATE TABLE ES_LegalHolidays (
  ES_LegalHolidays_ID int NOT NULL AUTO_INCREMENT,
  ES_LegalHolidays_Rest datetime NULL,
  ES_LegalHolidays_Flag int NULL,
  ES_LegalHolidays_Del int NULL,
  PRIMARY KEY (ES_LegalHolidays_ID)
);

CREATE TABLE ES_MailTemp (
  MailTemp_ID int NOT NULL AUTO_INCREMENT,
  MailTemp_Title text NULL,
  MailTemp_Count text NULL,
  MailTemp_File text NULL,
  MailTemp_Date datetime NULL,
  MailTemp_UserID int NULL,
  PRIMARY KEY (MailTemp_ID)
);

CREATE TABLE ES_ManageRole (
  ManageRole_ID int NOT NULL AUTO_INCREMENT,
  ManageRole_Name text NULL,
  ManageRole_Description text NULL,
  ManageRole_PagePermissions text NULL,
  ManageRole_PageType text NULL,
  PRIMARY KEY (ManageRole_ID)
);

CREATE TABLE ES_ManageUser (
  ManageUser_ID int NOT NULL AUTO_INCREMENT,
  ManageUser_UserName text NULL,
  ManageUser_Password text NULL,
  ManageUser_ChinaName text NULL,
  ManageUser_EeglishName text NULL,
  ManageUser_GroupID int NULL,
  ManageUser_Email text NULL,
  ManageUser_Type int NULL,
  ManageUser_Status int NULL,
  ManageUser_Remark text NULL,
  ManageUser_IDCard text NULL,
  ManageUser_Sex int NULL,
  ManageUser_Birthday datetime NULL,
  ManageUser_MobileNo text NULL,
  ManageUser_UserNO text NULL,
  ManageUser_WorkStartDate datetime NULL,
  ManageUser_WorkEndDate datetime NULL,
  ManageUser_CompanyMail text NULL,
  ManageUser_Extension text NULL,
  ManageUser_HomeTel text NULL,
  ManageUser_PhotoUrl text NULL,
  ManageUser_OperationTime text NULL,
  ManageUser_LastIP text NULL,
  ManageUser_LastDateTime datetime NULL,
  ManageUser_Num int NULL,
  ManageUser_ExtendField text NULL,
  PRIMARY KEY (ManageUser_ID)
);

CREATE TABLE ES_Manage_Account (
  Account_ID int NOT NULL AUTO_INCREMENT,
  Account_Name text NULL,
  Account_InfoNum text NULL,
  Account_BankAccount text NULL,
  Account_Remark text NULL,
  Account_ShowName text NULL,
  PRIMARY KEY (Account_ID)
);

CREATE TABLE ES_Manage_Effects (
  effects_ID int NOT NULL AUTO_INCREMENT,
  effects_Grade text NULL,
  effects_LeastProfit int NULL,
  effects_MaxProfit int NULL,
  effects_Rate decimal(18,2) NULL,
  effects_Remark text NULL,
  effects_Pay int NULL,
  PRIMARY KEY (effects_ID)
);

CREATE TABLE ES_Manage_OfficialPrice (
  officialPrice_ID int NOT NULL AUTO_INCREMENT,
  officialPrice_Name text NULL,
  officialPrice_Money int NULL,
  officialPrice_Type int NULL,
  officialPrice_Remark text NULL,
  PRIMARY KEY (officialPrice_ID)
);

CREATE TABLE ES_Manage_Role_Module_Maping (
  Manage_Role_Module_Maping_ID int NOT NULL AUTO_INCREMENT,
  ManageRole_ID int NULL,
  Module_PageCode text NULL,
  ManagePermissions_Value text NULL,
  PRIMARY KEY (Manage_Role_Module_Maping_ID)
);

CREATE TABLE ES_Manage_SoftPrice (
  SoftPrice_ID int NOT NULL AUTO_INCREMENT,
  SoftPrice_Name text NULL,
  SoftPrice_LowPrice int NULL,
  SoftPrice_Remark text NULL,
  PRIMARY KEY (SoftPrice_ID)
);

CREATE TABLE ES_Manage_User_Role_Maping (
  Manage_User_Role_Maping_id int NOT NULL AUTO_INCREMENT,
  ManageUser_ID int NULL,
  ManageRole_ID int NULL,
  PRIMARY KEY (Manage_User_Role_Maping_id)
);

CREATE TABLE ES_Module (
  Module_ID int NOT NULL AUTO_INCREMENT,
  Module_ParentID int NULL,
  Module_PageCode text NULL,
  Module_Name text NULL,
  Module_Directory text NULL,
  Module_IsSystem int NULL,
  Module_Close int NULL,
  Module_OrderLevel int NULL,
  PRIMARY KEY (Module_ID)
);

CREATE TABLE ES_Performance (
  ES_Performance_ID int NOT NULL AUTO_INCREMENT,
  ES_Performance_UserID int NULL,
  ES_Performance_Year int NULL,
  ES_Performance_Month int NULL,
  ES_Performance_Amount decimal(18,2) NULL,
  ES_Performance_PackNum int NULL,
  ES_Performance_RewUserID int NULL,
  PRIMARY KEY (ES_Performance_ID)
);

CREATE TABLE ES_PlayMoney_Bank (
  ES_PlayMoney_BankID int NOT NULL AUTO_INCREMENT,
  ES_PlayMoney_AccountID int NULL,
  ES_PlayMoney_BankReginfoID int NULL,
  ES_PlayMoney_BankNum decimal(18,2) NULL,
  ES_PlayMoney_BankDate datetime NULL,
  ES_PlayMoney_BankName text NULL,
  ES_PlayMoney_BankAccount text NULL,
  ES_PlayMoney_BankInfo text NULL,
  ES_PlayMoney_BankCount text NULL,
  ES_PlayMoney_BankUserID int NULL,
  ES_PlayMoney_BankInputDate datetime NULL,
  ES_PlayMoney_BankInputCount text NULL,
  ES_PlayMoney_BankFile text NULL,
  ES_PlayMoney_BankFlag int NULL,
  PRIMARY KEY (ES_PlayMoney_BankID)
);

CREATE TABLE ES_PlayMoney_Bank_RegInfo_Maping (
  ES_PlayMoney_Bank_RegInfo_ID int NOT NULL AUTO_INCREMENT,
  ES_PlayMoney_Bank_RegInfo_BinkID int NULL,
  ES_PlayMoney_Bank_RegInfo_RegID int NULL,
  ES_PlayMoney_Bank_RegInfo_UseValue int NULL,
  PRIMARY KEY (ES_PlayMoney_Bank_RegInfo_ID)
);

CREATE TABLE ES_PollingSoft (
  ES_PollingSoftid int NOT NULL AUTO_INCREMENT,
  ES_PollingSoftQuery text NULL,
  ES_PollingSoftCompname text NULL,
  ES_PollingSoftName text NULL,
  ES_PollingSoftRegnum text NULL,
  ES_PollingSoftSeltype text NULL,
  ES_PollingSoftSelDate datetime NULL,
  ES_PollingSoftRewFlg int NULL,
  ES_PollingSoftRewDate datetime NULL,
  ES_PollingSoftRewUser int NULL,
  ES_PollingSoftFile text NULL,
  ES_PollingSoftUsername text NULL,
  ES_PollingSoftPwd text NULL,
  ES_PollingSoftSubname int NULL,
  PRIMARY KEY (ES_PollingSoftid)
);

CREATE TABLE ES_Receipt (
  ES_ReceiptID int NOT NULL AUTO_INCREMENT,
  ES_ReceiptCopName text NULL,
  ES_ReceiptDate datetime NULL,
  ES_ReceiptMoney decimal(18,2) NULL,
  ES_ReceiptNum text NULL,
  ES_ReceiptRewID int NULL,
  ES_ReceiptRewDate datetime NULL,
  ES_ReceiptFile text NULL,
  ES_ReceiptCount text NULL,
  ES_ReceiptTypeName int NULL,
  PRIMARY KEY (ES_ReceiptID)
);

CREATE TABLE ES_Receipt_File (
  ES_Receipt_FileID int NOT NULL AUTO_INCREMENT,
  ES_Receipt_File_ReceiptID int NULL,
  ES_Receipt_FileDate datetime NULL,
  ES_Receipt_FileMoney decimal(18,2) NULL,
  ES_Receipt_FileNum text NULL,
  ES_Receipt_FileImg text NULL,
  PRIMARY KEY (ES_Receipt_FileID)
);

CREATE TABLE ES_Receipt_Reginfo (
  ES_Receipt_Reginfo_id int NOT NULL AUTO_INCREMENT,
  ES_Receipt_ID int NULL,
  ES_Receipt_Reginfo_CopName text NULL,
  ES_Receipt_Reginfo_Sernum text NULL,
  ES_Receipt_Reginfo_Money decimal(18,2) NULL,
  ES_Receipt_Reginfo_Type int NULL,
  ES_ReceiptType int NULL,
  ES_ReceiptUserID int NULL,
  ES_ReceiptInputDate datetime NULL,
  ES_Receipt_Reginfo_Count text NULL,
  PRIMARY KEY (ES_Receipt_Reginfo_id)
);

CREATE TABLE ES_RegCont (
  ES_RegCont_ID int NOT NULL AUTO_INCREMENT,
  ES_RegCont_Name text NULL,
  ES_RegCont_Price int NULL,
  ES_RegCont_Remark text NULL,
  ES_RegCont_RegType int NULL,
  PRIMARY KEY (ES_RegCont_ID)
);

CREATE TABLE ES_RegType (
  ES_RegTypeID int NOT NULL AUTO_INCREMENT,
  ES_RegTypeName text NULL,
  ES_RegTypeRemark text NULL,
  ES_RegTypeFlag int NULL,
  PRIMARY KEY (ES_RegTypeID)
);

CREATE TABLE ES_SendMailInfo (
  ES_SendMailInfo_ID int NOT NULL AUTO_INCREMENT,
  ES_SendMailInfo_CompType int NULL,
  ES_SendMailInfo_Mail text NULL,
  ES_SendMailInfo_CompName text NULL,
  ES_SendMailInfo_CompAddress text NULL,
  ES_SendMailInfo_LinkName text NULL,
  ES_SendMailInfo_LinkTel text NULL,
  ES_SendMailInfo_LinkPhone text NULL,
  ES_SendMailInfo_AddDate datetime NULL,
  ES_SendMailInfo_SendNum int NULL,
  ES_SendMailInfo_UserID int NULL,
  ES_SendMailInfo_Flag int NULL,
  ES_SetMailInfo_ID int NULL,
  ES_SendMailInfo_SendFlag int NULL,
  ES_SendMailInfo_CustomerID int NULL,
  ES_SendMailInfo_CustomerLevel int NULL,
  PRIMARY KEY (ES_SendMailInfo_ID)
);

CREATE TABLE ES_SetMailInfo (
  ES_SetMailInfo_ID int NOT NULL AUTO_INCREMENT,
  ES_SetMailInfo_Address text NULL,
  ES_SetMailInfo_Host text NULL,
  ES_SetMailInfo_UserName text NULL,
  ES_SetMailInfo_Pwd text NULL,
  ES_SetMailInfo_ShowName text NULL,
  ES_SetMailInfo_Flag int NULL,
  ES_SetMailInfo_CompName text NULL,
  ES_SetMailInfo_CompAddress text NULL,
  ES_SetMailInfo_LinkName text NULL,
  ES_SetMailInfo_LinkTel text NULL,
  ES_SetMailInfo_LinkPhone text NULL,
  ES_SetMailInfo_URL text NULL,
  ES_SetMailInfo_UserID int NULL,
  ES_SetMailInfo_SetDate datetime NULL,
  PRIMARY KEY (ES_SetMailInfo_ID)
);

CREATE TABLE ES_ShangBiao_ReciveFile (
  ES_ShangBiao_ReciveFile_ID int NOT NULL AUTO_INCREMENT,
  ES_ShangBiao_ReciveFile_SerialNum text NULL,
  ES_ShangBiao_ReciveFile_Imgsrc text NULL,
  ES_ShangBiao_ReciveFile_UpDate datetime NULL,
  ES_ShangBiao_ReciveFile_UpUserName int NULL,
  ES_ShangBiao_ReciveFile_Flag int NULL,
  ES_ShangBiao_ReciveFile_ReviewUser int NULL,
  ES_ShangBiao_ReciveFile_ReviewDate datetime NULL,
  ES_ShangBiao_ReciveFile_Count text NULL,
  PRIMARY KEY (ES_ShangBiao_ReciveFile_ID)
);

CREATE TABLE ES_SoftCopRight (
  SoftCopyRight_ID int NOT NULL AUTO_INCREMENT,
  SoftCopyRight_RegID text NULL,
  SoftCopyRight_CategoriesID text NULL,
  SoftCopyRight_SoftName text NULL,
  SoftCopyRight_ShortName text NULL,
  SoftCopyRight_Version text NULL,
  SoftCopyRight_Author text NULL,
  SoftCopyRight_PublishedFirstDate text NULL,
  SoftCopyRight_ApprovalDate text NULL,
  SoftCopyRight_HtmlPath text NULL,
  PRIMARY KEY (SoftCopyRight_ID)
);

CREATE TABLE ES_SoftFlie (
  SoftFlie_ID int NOT NULL AUTO_INCREMENT,
  SoftFlie_Name text NULL,
  SoftFlie_Path text NULL,
  SoftFlie_Type text NULL,
  SoftFlie_Size int NULL,
  SoftFlie_AddTime datetime NULL,
  SoftFlie_ChangeTime datetime NULL,
  SoftFlie_Delflag int NULL,
  SoftReg_ID int NULL,
  PRIMARY KEY (SoftFlie_ID)
);

CREATE TABLE ES_SoftReg (
  SoftReg_ID int NOT NULL AUTO_INCREMENT,
  SoftReg_Name text NULL,
  SoftReg_Version text NULL,
  SoftReg_Language int NULL,
  SoftReg_RegType int NULL,
  SoftReg_SignedDate datetime NULL,
  SoftReg_SubmitDate datetime NULL,
  SoftReg_ReleaseDate datetime NULL,
  SoftReg_ExpectedDate datetime NULL,
  SoftReg_GovFees decimal(18,2) NULL,
  SoftReg_Price decimal(18,2) NULL,
  SoftReg_Type int NULL,
  SoftReg_State int NULL,
  ManageUser_ID int NULL,
  Company_ID int NULL,
  SoftReg_RegNo text NULL,
  SoftReg_OldCode text NULL,
  SoftReg_ModifyCode text NULL,
  SoftReg_OldManual text NULL,
  SoftReg_ModifyManual text NULL,
  SoftReg_AppForm text NULL,
  SoftReg_Receive text NULL,
  SoftReg_Certificate text NULL,
  PRIMARY KEY (SoftReg_ID)
);

CREATE TABLE ES_SpeedReg (
  SpeedReg_ID int NOT NULL AUTO_INCREMENT,
  SpeedReg_Name text NULL,
  SpeedReg_Price int NULL,
  SpeedReg_Remark text NULL,
  SpeedReg_RapidFlag int NULL,
  SpeedReg_SalesFlag int NULL,
  SpeedReg_RegContType int NULL,
  SpeedReg_DelFlag int NULL DEFAULT 1,
  PRIMARY KEY (SpeedReg_ID)
);

CREATE TABLE ES_System_Company (
  Company_ID int NOT NULL AUTO_INCREMENT,
  Company_Name text NULL,
  Company_AbridgeName text NULL,
  Company_Address text NULL,
  Company_Legal text NULL,
  Company_RegCapital decimal(18,2) NULL,
  Company_Establish datetime NULL,
  Company_RegNum text NULL,
  Company_Scanning text NULL,
  Company_Notes text NULL,
  Company_GeneralTaxpayer int NULL,
  Company_AddTime datetime NULL,
  Company_Delflag int NULL,
  Company_Delivery_Name text NULL,
  Company_Delivery_Tel text NULL,
  Company_Delivery_Phone text NULL,
  Company_Delivery_Address text NULL,
  Company_ManageUser_ID int NULL,
  PRIMARY KEY (Company_ID)
);

CREATE TABLE ES_Withdraw (
  ES_WithdrawID int NOT NULL AUTO_INCREMENT,
  ES_Withdraw_SerNum text NULL,
  ES_Withdraw_Datetime datetime NULL,
  ES_Withdraw_UserID int NULL,
  ES_Withdraw_Rewflag int NULL,
  ES_Withdraw_RewUserID int NULL,
  ES_Withdraw_RewDatetime datetime NULL,
  ES_Withdraw_NewRegNum text NULL,
  ES_Withdraw_File text NULL,
  PRIMARY KEY (ES_WithdrawID)
);

CREATE TABLE Grab_Copyright_SoftInfo (
  SoftInfo_ID int NOT NULL AUTO_INCREMENT,
  SoftInfo_RegID text NULL,
  SoftInfo_RegCategories text NULL,
  SoftInfo_RegName text NULL,
  SoftInfo_RegShortName text NULL,
  SoftInfo_RegVersion text NULL,
  SoftInfo_RegCompName text NULL,
  SoftInfo_RegPubDate datetime NULL,
  SoftInfo_RegDate datetime NULL,
  SoftInfo_RegYear text NULL,
  PRIMARY KEY (SoftInfo_ID)
);


-- The registrations entered today, newest first (the home frame); a parameter left NULL does not filter.
DELIMITER //
CREATE PROCEDURE Get_NowInfoData(IN zuopinnum varchar(100), IN zuopinname varchar(200), IN zuopinper varchar(200))
BEGIN
  SELECT c.ES_Reginfo_ID, c.ES_Reginfo_SerialNum, c.ES_Reginfo_SoftName, c.ES_Reginfo_CompName, c.ES_Reginfo_EnteringDate, m.ManageUser_ChinaName
  FROM ES_Company_Reginfo c LEFT JOIN ES_ManageUser m ON m.ManageUser_ID = c.ES_Reginfo_ManageUser_ID
  WHERE c.ES_Reginfo_Delfag = 1 AND c.ES_Reginfo_EnteringDate >= CURDATE()
    AND (zuopinnum IS NULL OR c.ES_Reginfo_SerialNum LIKE CONCAT('%', zuopinnum, '%'))
    AND (zuopinname IS NULL OR c.ES_Reginfo_SoftName LIKE CONCAT('%', zuopinname, '%'))
    AND (zuopinper IS NULL OR c.ES_Reginfo_CompName LIKE CONCAT('%', zuopinper, '%'))
  ORDER BY c.ES_Reginfo_EnteringDate DESC, c.ES_Reginfo_ID DESC;
END //
DELIMITER ;

-- Seed: the admin (login admin / admin123), its role, the menu modules (Module_Close=1: a page that needs an id, reached from a list) and the admin role's permissions.
INSERT INTO ES_ManageUser (ManageUser_ID,ManageUser_UserName,ManageUser_Password,ManageUser_ChinaName,ManageUser_GroupID,ManageUser_Type,ManageUser_Status,ManageUser_Num) VALUES (1,'admin','admin123','管理员',0,0,0,0);
INSERT INTO ES_ManageRole (ManageRole_ID,ManageRole_Name,ManageRole_Description,ManageRole_PagePermissions,ManageRole_PageType) VALUES (1,'系统管理员','全部权限','','0');
INSERT INTO ES_Manage_User_Role_Maping (ManageUser_ID,ManageRole_ID) VALUES (1,1);
INSERT INTO ES_Module (Module_ID,Module_ParentID,Module_PageCode,Module_Name,Module_Directory,Module_IsSystem,Module_Close,Module_OrderLevel) VALUES
(1,0,'M0','用户管理','',0,0,6),
(2,1,'M0S0','添加用户','../manageuser/ManageUserInfo.aspx',0,0,3),
(3,1,'M0S1','修改用户','../manageuser/EditUserInfo.aspx',0,1,2),
(4,1,'M0S2','修改密码','../manageuser/ChangePwd.aspx',0,0,1),
(5,0,'M1','模块管理','',0,0,5),
(6,5,'M1S0','模块列表','../module/ModuleList.aspx',0,0,2),
(7,5,'M1S1','添加子模块','../module/AddColumns.aspx',0,1,1),
(8,0,'M2','角色管理','',0,0,4),
(9,8,'M2S0','角色列表','../rolemanage/RoleList.aspx',0,0,3),
(10,8,'M2S1','分配权限','../rolemanage/RolePermissionEdit.aspx',0,1,2),
(11,8,'M2S2','查看权限','../rolemanage/RolePermissionList.aspx',0,1,1),
(12,0,'M3','客户与登记','',0,0,3),
(13,12,'M3S0','我的客户','../managecp/CompanyList.aspx',0,0,18),
(14,12,'M3S1','客户详情','../managecp/ShowComp.aspx',0,1,17),
(15,12,'M3S2','客户审核列表','../managecp/ReviewCompInfoList.aspx',0,0,16),
(16,12,'M3S3','审核客户','../managecp/ReviewComp.aspx',0,1,15),
(17,12,'M3S4','我的登记','../managecp/CompSoftInfoList.aspx',0,0,14),
(18,12,'M3S5','审核登记','../managecp/ReviewSoft.aspx',0,1,13),
(19,12,'M3S6','领取审核','../managecp/ReviewInfoByReferUser.aspx',0,0,12),
(20,12,'M3S7','登记详情','../managecp/ShowSoftInfo.aspx',0,1,11),
(21,12,'M3S8','商标详情','../managecp/ShowshangbiaoInfo.aspx',0,1,10),
(22,12,'M3S9','按流水号查询','../managecp/SelectReginfo.aspx',0,0,9),
(23,12,'M3S10','轮询确认','../managecp/ReviewSelectInfo.aspx',0,0,8),
(24,12,'M3S11','发票申请详情','../managecp/ReviewReceiptInfo.aspx',0,1,7),
(25,12,'M3S12','合同列表','../managecp/CompactList.aspx',0,0,6),
(26,12,'M3S13','登记统计','../managecp/StatisticsInfo.aspx',0,0,5),
(27,12,'M3S14','按客户统计','../managecp/StatisticsInfoByComp.aspx',0,0,4),
(28,12,'M3S15','按数量统计','../managecp/StatisticsInfoByNum.aspx',0,0,3),
(29,12,'M3S16','按金额统计','../managecp/StatisticsInfoBySum.aspx',0,0,2),
(30,12,'M3S17','按客户与类别统计','../managecp/StatisticsInfoBycompAndReg.aspx',0,1,1),
(31,0,'M4','财务管理','',0,0,2),
(32,31,'M4S0','款项审核列表','../financemanage/FinanceCompSoftInfoList.aspx',0,0,23),
(33,31,'M4S1','客户登记款项','../financemanage/FinanceCompSoftInfoListByID.aspx',0,1,22),
(34,31,'M4S2','审核款项','../financemanage/ReviewSoftMoney.aspx',0,1,21),
(35,31,'M4S3','录入银行到账','../financemanage/FinanceAddBinkInfo.aspx',0,0,20),
(36,31,'M4S4','银行到账列表','../financemanage/FinanceBinkInfoList.aspx',0,0,19),
(37,31,'M4S5','到账去向','../financemanage/FinanceReviewBinkInfo.aspx',0,1,18),
(38,31,'M4S6','选择到账','../financemanage/FinanceSelectBinkInfo.aspx',0,1,17),
(39,31,'M4S7','发票列表','../financemanage/FinanceReceiptInfoList.aspx',0,0,16),
(40,31,'M4S8','开具发票','../financemanage/FinanceAddReceipt.aspx',0,1,15),
(41,31,'M4S9','审核发票','../financemanage/FinanceReviewReceInfo.aspx',0,1,14),
(42,31,'M4S10','材料类型审核','../financemanage/FinanceReviewFileType.aspx',0,0,13),
(43,31,'M4S11','官费审核','../financemanage/FinanceReviewGroprice.aspx',0,0,12),
(44,31,'M4S12','登记查询','../financemanage/FinanceSelectSoftInfoList.aspx',0,0,11),
(45,31,'M4S13','合同审核','../financemanage/CompactReview.aspx',0,1,10),
(46,31,'M4S14','材料完成情况','../financemanage/CompleteMaterialInfo.aspx',0,0,9),
(47,31,'M4S15','提交完成情况','../financemanage/CompleteReferInfo.aspx',0,0,8),
(48,31,'M4S16','登记完成统计','../financemanage/CompleteRegStatistics.aspx',0,0,7),
(49,31,'M4S17','业务完成情况','../financemanage/script/CompleteBusinessInfo.aspx',0,0,6),
(50,31,'M4S18','年度金额统计','../financemanage/StatisticsInfoByYearSum.aspx',0,0,5),
(51,31,'M4S19','年度数量统计','../financemanage/StatisticsInfoByYearNum.aspx',0,0,4),
(52,31,'M4S20','套餐数量统计','../financemanage/StatisticsInfoByPackNum.aspx',0,0,3),
(53,31,'M4S21','新增客户统计','../financemanage/FindJoinCompNum.aspx',0,0,2),
(54,31,'M4S22','综合统计','../financemanage/FindStatistics.aspx',0,0,1),
(55,0,'M5','客户信息','',0,0,1),
(56,55,'M5S0','待领取客户','../customerinfo/CustomerList.aspx',0,0,3),
(57,55,'M5S1','领取客户','../customerinfo/AddCoustomerInfo.aspx',0,1,2),
(58,55,'M5S2','登记查询接口','../customerinfo/findsoftjosn.aspx',0,1,1),
(59,1,'M0S3','用户列表','../manageuser/ViewUser.aspx',0,0,4),
(90,0,'M6','邮件与客户','',0,0,0),
(91,0,'M7','快递管理','',0,0,0),
(92,0,'M8','系统设置','',0,0,0),
(93,0,'M9','信息采集','',0,0,0);
INSERT INTO ES_Manage_Role_Module_Maping (ManageRole_ID,Module_PageCode,ManagePermissions_Value) VALUES
(1,'M0S0','510'),
(1,'M0S1','510'),
(1,'M0S2','510'),
(1,'M1S0','510'),
(1,'M1S1','510'),
(1,'M2S0','510'),
(1,'M2S1','510'),
(1,'M2S2','510'),
(1,'M3S0','510'),
(1,'M3S1','510'),
(1,'M3S2','510'),
(1,'M3S3','510'),
(1,'M3S4','510'),
(1,'M3S5','510'),
(1,'M3S6','510'),
(1,'M3S7','510'),
(1,'M3S8','510'),
(1,'M3S9','510'),
(1,'M3S10','510'),
(1,'M3S11','510'),
(1,'M3S12','510'),
(1,'M3S13','510'),
(1,'M3S14','510'),
(1,'M3S15','510'),
(1,'M3S16','510'),
(1,'M3S17','510'),
(1,'M4S0','510'),
(1,'M4S1','510'),
(1,'M4S2','510'),
(1,'M4S3','510'),
(1,'M4S4','510'),
(1,'M4S5','510'),
(1,'M4S6','510'),
(1,'M4S7','510'),
(1,'M4S8','510'),
(1,'M4S9','510'),
(1,'M4S10','510'),
(1,'M4S11','510'),
(1,'M4S12','510'),
(1,'M4S13','510'),
(1,'M4S14','510'),
(1,'M4S15','510'),
(1,'M4S16','510'),
(1,'M4S17','510'),
(1,'M4S18','510'),
(1,'M4S19','510'),
(1,'M4S20','510'),
(1,'M4S21','510'),
(1,'M4S22','510'),
(1,'M5S0','510'),
(1,'M5S1','510'),
(1,'M5S2','510'),
(1,'M0S3','510');

-- Menu modules (and the admin role's permissions on them), one block for each part of the site:


-- Modules of customer companies and prospective customers: Module_ID 100-149; page codes managecp M3S20-S29, customerinfo M5S10-S19, sendmail M6S0-S9.
INSERT INTO ES_Module (Module_ID,Module_ParentID,Module_PageCode,Module_Name,Module_Directory,Module_IsSystem,Module_Close,Module_OrderLevel) VALUES
(100,12,'M3S20','添加客户','../managecp/AddComp.aspx',0,0,19),
(101,55,'M5S10','我的工作台','../control/mainfra2.aspx',0,0,5),
(102,55,'M5S11','通话统计','../customerinfo/getuserworkinfo.aspx',0,0,4),
(103,90,'M6S0','我的客户','../sendmail/customerlist.aspx',0,0,3);
INSERT INTO ES_Manage_Role_Module_Maping (ManageRole_ID,Module_PageCode,ManagePermissions_Value) VALUES
(1,'M3S20','510'),
(1,'M5S10','510'),
(1,'M5S11','510'),
(1,'M6S0','510');


-- Modules of registrations: Module_ID 150-199; page codes managecp M3S30-S59.
INSERT INTO ES_Module (Module_ID,Module_ParentID,Module_PageCode,Module_Name,Module_Directory,Module_IsSystem,Module_Close,Module_OrderLevel) VALUES
(150,12,'M3S30','登记审核列表','../managecp/ReviewSoftInfoList.aspx',0,0,8),
(151,12,'M3S31','登记审核简表','../managecp/SelReviewSoftInfoList.aspx',0,0,7),
(152,12,'M3S32','领证登记','../managecp/UpdateCertificate.aspx',0,0,6),
(153,12,'M3S33','撤回登记','../managecp/UpdateWithdraw.aspx',0,0,5),
(154,12,'M3S34','轮询查询录入','../managecp/AddSelectInfo.aspx',0,0,4),
(155,12,'M3S35','材料完成情况','../managecp/CompleteMaterialInfo.aspx',0,0,3),
(156,12,'M3S36','提交完成情况','../managecp/CompleteReferInfo.aspx',0,0,2),
(157,12,'M3S37','我的商标','../managecp/CompTmInfoList.aspx',0,0,1);
INSERT INTO ES_Manage_Role_Module_Maping (ManageRole_ID,Module_PageCode,ManagePermissions_Value) VALUES
(1,'M3S30','510'),
(1,'M3S31','510'),
(1,'M3S32','510'),
(1,'M3S33','510'),
(1,'M3S34','510'),
(1,'M3S35','510'),
(1,'M3S36','510'),
(1,'M3S37','510');
-- The reviewers' lists (ReviewSoftInfoListJosn, SelReviewSoftInfoListJosn) show the registration types (ES_Reginfo_Type) that the
-- user's role of page type 1 lists in ManageRole_PagePermissions; no page sets these, so the admin's role gets them here.
UPDATE ES_ManageRole SET ManageRole_PageType='1',ManageRole_PagePermissions='1,2,3,4,5,6,7,9' WHERE ManageRole_ID=1;


-- Modules of payments, invoices, bank receipts and contracts: Module_ID 200-259; page codes managecp M3S60-S69, financemanage M4S30-S59.
INSERT INTO ES_Module (Module_ID,Module_ParentID,Module_PageCode,Module_Name,Module_Directory,Module_IsSystem,Module_Close,Module_OrderLevel) VALUES
(200,12,'M3S60','我的发票申请','../managecp/ReceiptInfoList.aspx',0,0,0),
(201,12,'M3S61','登记开票情况','../managecp/FindSoftReceiptInfo.aspx',0,0,0),
(202,12,'M3S62','登记合同','../managecp/AddCompact.aspx',0,0,0),
(203,31,'M4S30','附件收款清单','../financemanage/FinanceReceiptList.aspx',0,0,0),
(204,31,'M4S31','结款登记查询','../financemanage/FinanceSelectInfoList.aspx',0,0,0),
(205,31,'M4S32','业务员年度金额统计','../financemanage/StatisticsInfoByUserSum.aspx',0,0,0),
(206,31,'M4S33','更新信息状态','../financemanage/FinanceUpdateInfoStytel.aspx',0,0,0);
INSERT INTO ES_Manage_Role_Module_Maping (ManageRole_ID,Module_PageCode,ManagePermissions_Value) VALUES
(1,'M3S60','510'),(1,'M3S61','510'),(1,'M3S62','510'),(1,'M4S30','510'),(1,'M4S31','510'),(1,'M4S32','510'),(1,'M4S33','510');


-- Modules of mail: Module_ID 260-299; page codes sendmail M6S10-S29.
INSERT INTO ES_Module (Module_ID,Module_ParentID,Module_PageCode,Module_Name,Module_Directory,Module_IsSystem,Module_Close,Module_OrderLevel) VALUES
(260,90,'M6S10','发件邮箱列表','../sendmail/mailinfolist.aspx',0,0,29),
(261,90,'M6S11','添加发件邮箱','../sendmail/setmailinfo.aspx',0,0,28),
(262,90,'M6S12','全部收件人','../sendmail/sendmailinfolist.aspx',0,0,27),
(263,90,'M6S13','邮件模板列表','../sendmail/mailtemplist.aspx',0,0,26),
(264,90,'M6S14','添加邮件模板','../sendmail/mailtemplet.aspx',0,0,25),
(265,90,'M6S15','群发邮件','../sendmail/newsend.aspx',0,0,24);
INSERT INTO ES_Manage_Role_Module_Maping (ManageRole_ID,Module_PageCode,ManagePermissions_Value) VALUES
(1,'M6S10','510'),(1,'M6S11','510'),(1,'M6S12','510'),(1,'M6S13','510'),(1,'M6S14','510'),(1,'M6S15','510');


-- Modules of express: Module_ID 300-329; page codes express M7S0-S19.
INSERT INTO ES_Module (Module_ID,Module_ParentID,Module_PageCode,Module_Name,Module_Directory,Module_IsSystem,Module_Close,Module_OrderLevel) VALUES
(300,91,'M7S0','快递单列表','../express/experesslist.aspx',0,0,2),
(301,91,'M7S1','添加快递单号','../express/addexpresslist.aspx',0,0,1);
INSERT INTO ES_Manage_Role_Module_Maping (ManageRole_ID,Module_PageCode,ManagePermissions_Value) VALUES
(1,'M7S0','510'),
(1,'M7S1','510');


-- Modules of system settings: Module_ID 330-369; page codes systemmanage M8S0-S29.
INSERT INTO ES_Module (Module_ID,Module_ParentID,Module_PageCode,Module_Name,Module_Directory,Module_IsSystem,Module_Close,Module_OrderLevel) VALUES
(330,92,'M8S0','公司账户','../systemmanage/AccountList.aspx',0,0,9),
(331,92,'M8S1','开票公司列表','../systemmanage/CompInfoList.aspx',0,0,8),
(332,92,'M8S2','添加开票公司','../systemmanage/AddCompInfo.aspx',0,0,7),
(333,92,'M8S3','申请类型','../systemmanage/RegTypeList.aspx',0,0,6),
(334,92,'M8S4','申请内容与官费','../systemmanage/RegisterList.aspx',0,0,5),
(335,92,'M8S5','办理速度与价格','../systemmanage/SpeedRegList.aspx',0,0,4),
(336,92,'M8S6','绩效等级','../systemmanage/EffectList.aspx',0,0,3),
(337,92,'M8S7','登记信息维护','../systemmanage/DelegateInfo.aspx',0,0,2),
(338,92,'M8S8','修改申请回复','../systemmanage/ReplyMessage.aspx',0,0,1);
INSERT INTO ES_Manage_Role_Module_Maping (ManageRole_ID,Module_PageCode,ManagePermissions_Value) VALUES
(1,'M8S0','510'),
(1,'M8S1','510'),
(1,'M8S2','510'),
(1,'M8S3','510'),
(1,'M8S4','510'),
(1,'M8S5','510'),
(1,'M8S6','510'),
(1,'M8S7','510'),
(1,'M8S8','510');


-- Modules of outside-site lookups: Module_ID 370-399; page codes managecp M3S70-S79, customerinfo M5S20-S29, getinfo M9S0-S19.
INSERT INTO ES_Module (Module_ID,Module_ParentID,Module_PageCode,Module_Name,Module_Directory,Module_IsSystem,Module_Close,Module_OrderLevel) VALUES
(370,93,'M9S0','作品登记采集','../getinfo/getcerinfo.aspx',0,0,5),
(371,93,'M9S1','软件登记采集','../getinfo/getsoftinfo.aspx',0,0,4),
(372,93,'M9S2','未采集流水号','../getinfo/grabsoftinfo.aspx',0,0,3),
(373,93,'M9S3','软件登记号查询','../getinfo/newsoft/newgetsoftinfo.aspx',0,0,2),
(374,93,'M9S4','登记号查询','../getinfo/getnewsoftinfo.aspx',0,0,1),
(375,12,'M3S70','商标状态查询','../managecp/AddTrademarkInfo.aspx',0,0,0);
INSERT INTO ES_Manage_Role_Module_Maping (ManageRole_ID,Module_PageCode,ManagePermissions_Value) VALUES
(1,'M9S0','510'),(1,'M9S1','510'),(1,'M9S2','510'),(1,'M9S3','510'),(1,'M9S4','510'),(1,'M3S70','510');
