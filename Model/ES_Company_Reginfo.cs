/*
 * Holds one record of forty-two values as private fields behind get/set properties that pass
 * values straight through with no checks. Unlike most entities here, five int? flags start with
 * set values rather than null: ES_Reginfo_Delfag starts at 1, and Review, MoneyFlag, TestifyFlag
 * and ExpressFlag start at 0. A freshly built object therefore already has them filled.
 * [Serializable] lets field-based serializers copy all private fields, starting values included.
 */
using System;
namespace oa_manage.Model
{
    /// <summary>
    /// ES_Company_Reginfo:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ES_Company_Reginfo
    {
        /// <summary>
        /// The constructor body is empty, but the field initializers run before it. So new
        /// ES_Company_Reginfo() yields Delfag 1 and the other four flags at 0, while every other
        /// int?, decimal?, DateTime? and string field is null and ES_Reginfo_ID is 0.
        /// </summary>
        public ES_Company_Reginfo()
        { }
        #region Model
        /// <summary>
        /// This is the only non-nullable field in the class, so an unassigned object reports
        /// ES_Reginfo_ID as 0, which cannot be told apart from a real 0.
        /// </summary>
        private int _es_reginfo_id;
        /// <summary>
        /// Its property is ES_Payinfo_CustomID, the one member without the ES_Reginfo prefix, so a
        /// search over that prefix will miss it. It holds only a number, with no reference to
        /// another object.
        /// </summary>
        private int? _es_payinfo_customid;
        private string _es_reginfo_compname;
        private int? _es_reginfo_type;
        private int? _es_reginfo_regtype;
        private string _es_reginfo_softname;
        private string _es_reginfo_productionname;
        private string _es_reginfo_productiontype;
        private string _es_reginfo_version;
        private string _es_reginfo_serialnum;
        /// <summary>
        /// This field is an int?, not a DateTime? like the other Date members, so it takes whole
        /// numbers only and cannot be assigned a DateTime directly.
        /// </summary>
        private int? _es_reginfo_workingdate;
        /// <summary>
        /// decimal? keeps values exact in base ten, so adding 0.1 and 0.2 gives exactly 0.3 with
        /// none of the binary rounding a double would show. Null means no amount was set, which
        /// differs from 0.
        /// </summary>
        private decimal? _es_reginfo_govprice;
        private string _es_reginfo_govbill;
        private DateTime? _es_reginfo_subdate;
        private DateTime? _es_reginfo_cerdate;
        /// <summary>
        /// Starts at 1, not null, so an object built without setting ES_Reginfo_Delfag reports 1.
        /// </summary>
        private int? _es_reginfo_delfag = 1;
        /// <summary>
        /// Starts at 0. With ES_Reginfo_ReviewID and ES_Reginfo_ReviewDate left null, a new object
        /// reads Review 0 with no reviewer id or date; nothing here sets them together.
        /// </summary>
        private int? _es_reginfo_review = 0;
        private int? _es_reginfo_reviewid;
        private DateTime? _es_reginfo_reviewdate;
        private string _es_reginfo_remark;
        private string _es_reginfo_acceptance_scanning;
        private string _es_reginfo_invoice_scanning;
        private string _es_reginfo_certificate_scanning;
        private int? _es_reginfo_manageuser_id;
        private DateTime? _es_reginfo_enteringdate;
        private string _es_reginfo_certificateno;
        /// <summary>
        /// Starts at 0 like the review, testify and express flags, so an unset value reads 0 rather
        /// than null.
        /// </summary>
        private int? _es_reginfo_moneyflag = 0;
        private int? _es_reginfo_reviseuserid;
        /// <summary>
        /// This DateTime? is paired by name with the int? _es_reginfo_reviseuserid. The class never
        /// updates one when the other changes, so callers must keep them in step.
        /// </summary>
        private DateTime? _es_reginfo_reviseuserid_date;
        private int? _es_reginfo_filluserid;
        private string _es_reginfo_samplefile;
        private int? _es_reginfo_offsetflag;
        /// <summary>
        /// Both this field and the express flag below start at 0, so ES_Reginfo_TestifyFlag and
        /// ES_Reginfo_ExpressFlag read 0 on a new object even if never set.
        /// </summary>
        private int? _es_reginfo_testifyflag = 0;
        private int? _es_reginfo_expressflag = 0;
        private string _es_reginfo_getusername;
        /// <summary>
        /// Holds the GetPwd string exactly as assigned; the setter applies no transformation of any
        /// kind.
        /// </summary>
        private string _es_reginfo_getpwd;
        private DateTime? _es_reginfo_getcerdate;
        /// <summary>
        /// ShangBiaoCount is a string, not a number, so any text is accepted and arithmetic on it
        /// requires the caller to parse it first.
        /// </summary>
        private string _es_reginfo_shangbiaocount;
        private string _es_reginfo_shangbiaofile;
        private string _es_reginfo_shangbiaoregnum;
        private int? _es_reginfo_filetype;
        private int? _es_reginfo_filetyperewflag;
        /// <summary>
        /// ES_Reginfo_ID has no guard, so any int, including 0 or a negative, is stored as given.
        /// </summary>
        public int ES_Reginfo_ID
        {
            set { _es_reginfo_id = value; }
            get { return _es_reginfo_id; }
        }
        public int? ES_Payinfo_CustomID
        {
            set { _es_payinfo_customid = value; }
            get { return _es_payinfo_customid; }
        }
        public string ES_Reginfo_CompName
        {
            set { _es_reginfo_compname = value; }
            get { return _es_reginfo_compname; }
        }
        public int? ES_Reginfo_Type
        {
            set { _es_reginfo_type = value; }
            get { return _es_reginfo_type; }
        }
        public int? ES_Reginfo_RegType
        {
            set { _es_reginfo_regtype = value; }
            get { return _es_reginfo_regtype; }
        }
        public string ES_Reginfo_SoftName
        {
            set { _es_reginfo_softname = value; }
            get { return _es_reginfo_softname; }
        }
        public string ES_Reginfo_ProductionName
        {
            set { _es_reginfo_productionname = value; }
            get { return _es_reginfo_productionname; }
        }
        public string ES_Reginfo_ProductionType
        {
            set { _es_reginfo_productiontype = value; }
            get { return _es_reginfo_productiontype; }
        }
        public string ES_Reginfo_Version
        {
            set { _es_reginfo_version = value; }
            get { return _es_reginfo_version; }
        }
        public string ES_Reginfo_SerialNum
        {
            set { _es_reginfo_serialnum = value; }
            get { return _es_reginfo_serialnum; }
        }
        public int? ES_Reginfo_WorkingDate
        {
            set { _es_reginfo_workingdate = value; }
            get { return _es_reginfo_workingdate; }
        }
        public decimal? ES_Reginfo_GovPrice
        {
            set { _es_reginfo_govprice = value; }
            get { return _es_reginfo_govprice; }
        }
        public string ES_Reginfo_GovBill
        {
            set { _es_reginfo_govbill = value; }
            get { return _es_reginfo_govbill; }
        }
        public DateTime? ES_Reginfo_SubDate
        {
            set { _es_reginfo_subdate = value; }
            get { return _es_reginfo_subdate; }
        }
        public DateTime? ES_Reginfo_CerDate
        {
            set { _es_reginfo_cerdate = value; }
            get { return _es_reginfo_cerdate; }
        }
        /// <summary>
        /// The name keeps the spelling Delfag, matching its backing field. Renaming the field
        /// changes the name that field-based serializers record.
        /// </summary>
        public int? ES_Reginfo_Delfag
        {
            set { _es_reginfo_delfag = value; }
            get { return _es_reginfo_delfag; }
        }
        /// <summary>
        /// The setter accepts null, so assigning null replaces the starting 0, and later reads
        /// return null rather than 0.
        /// </summary>
        public int? ES_Reginfo_Review
        {
            set { _es_reginfo_review = value; }
            get { return _es_reginfo_review; }
        }
        public int? ES_Reginfo_ReviewID
        {
            set { _es_reginfo_reviewid = value; }
            get { return _es_reginfo_reviewid; }
        }
        public DateTime? ES_Reginfo_ReviewDate
        {
            set { _es_reginfo_reviewdate = value; }
            get { return _es_reginfo_reviewdate; }
        }
        public string ES_Reginfo_Remark
        {
            set { _es_reginfo_remark = value; }
            get { return _es_reginfo_remark; }
        }
        public string ES_Reginfo_Acceptance_Scanning
        {
            set { _es_reginfo_acceptance_scanning = value; }
            get { return _es_reginfo_acceptance_scanning; }
        }
        public string ES_Reginfo_Invoice_Scanning
        {
            set { _es_reginfo_invoice_scanning = value; }
            get { return _es_reginfo_invoice_scanning; }
        }
        public string ES_Reginfo_Certificate_Scanning
        {
            set { _es_reginfo_certificate_scanning = value; }
            get { return _es_reginfo_certificate_scanning; }
        }
        public int? ES_Reginfo_ManageUser_ID
        {
            set { _es_reginfo_manageuser_id = value; }
            get { return _es_reginfo_manageuser_id; }
        }
        public DateTime? ES_Reginfo_EnteringDate
        {
            set { _es_reginfo_enteringdate = value; }
            get { return _es_reginfo_enteringdate; }
        }
        public string ES_Reginfo_CertificateNo
        {
            set { _es_reginfo_certificateno = value; }
            get { return _es_reginfo_certificateno; }
        }
        /// <summary>
        /// Like ES_Reginfo_Review, this property returns 0 until set and returns null if null is
        /// assigned.
        /// </summary>
        public int? ES_Reginfo_MoneyFlag
        {
            set { _es_reginfo_moneyflag = value; }
            get { return _es_reginfo_moneyflag; }
        }
        public int? ES_Reginfo_ReviseUserID
        {
            set { _es_reginfo_reviseuserid = value; }
            get { return _es_reginfo_reviseuserid; }
        }
        public DateTime? ES_Reginfo_ReviseUserID_Date
        {
            set { _es_reginfo_reviseuserid_date = value; }
            get { return _es_reginfo_reviseuserid_date; }
        }
        public int? ES_Reginfo_FillUserID
        {
            set { _es_reginfo_filluserid = value; }
            get { return _es_reginfo_filluserid; }
        }
        public string ES_Reginfo_SampleFile
        {
            set { _es_reginfo_samplefile = value; }
            get { return _es_reginfo_samplefile; }
        }
        public int? ES_Reginfo_OffsetFlag
        {
            set { _es_reginfo_offsetflag = value; }
            get { return _es_reginfo_offsetflag; }
        }
        public int? ES_Reginfo_TestifyFlag
        {
            set { _es_reginfo_testifyflag = value; }
            get { return _es_reginfo_testifyflag; }
        }
        public int? ES_Reginfo_ExpressFlag
        {
            set { _es_reginfo_expressflag = value; }
            get { return _es_reginfo_expressflag; }
        }
        public string ES_Reginfo_GetUserName
        {
            set { _es_reginfo_getusername = value; }
            get { return _es_reginfo_getusername; }
        }
        public string ES_Reginfo_GetPwd
        {
            set { _es_reginfo_getpwd = value; }
            get { return _es_reginfo_getpwd; }
        }
        public DateTime? ES_Reginfo_GetCerDate
        {
            set { _es_reginfo_getcerdate = value; }
            get { return _es_reginfo_getcerdate; }
        }
        public string ES_Reginfo_ShangBiaoCount
        {
            set { _es_reginfo_shangbiaocount = value; }
            get { return _es_reginfo_shangbiaocount; }
        }
        public string ES_Reginfo_ShangBiaoFile
        {
            set { _es_reginfo_shangbiaofile = value; }
            get { return _es_reginfo_shangbiaofile; }
        }
        public string ES_Reginfo_ShangBiaoRegNum
        {
            set { _es_reginfo_shangbiaoregnum = value; }
            get { return _es_reginfo_shangbiaoregnum; }
        }
        public int? ES_Reginfo_FileType
        {
            set { _es_reginfo_filetype = value; }
            get { return _es_reginfo_filetype; }
        }
        /// <summary>
        /// ES_Reginfo_FileTypeRewFlag and ES_Reginfo_FileType are separate int? values that both
        /// start null; setting one leaves the other unchanged.
        /// </summary>
        public int? ES_Reginfo_FileTypeRewFlag
        {
            set { _es_reginfo_filetyperewflag = value; }
            get { return _es_reginfo_filetyperewflag; }
        }
        #endregion Model
    }
}
