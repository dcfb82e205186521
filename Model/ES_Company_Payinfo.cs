/*
 * Holds one record as a serializable set of properties over private fields, with a non-nullable
 * key that reads 0 until set and nullable members that read null until assigned. Getters return
 * exactly what the setters stored. No value is computed from another, so totals, profit and rebate
 * figures agree only if the code that fills them keeps them consistent. Quantities and amounts are
 * decimal? and account-like members are int?, so arithmetic mixing them promotes to decimal.
 */
using System;
namespace oa_manage.Model
{
    /// <summary>
    /// ES_Company_Payinfo:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ES_Company_Payinfo
    {
        public ES_Company_Payinfo()
        { }
        #region Model
        private int _es_payinfo_id;
        /// <summary>
        /// The running number is a plain string. Nothing here builds it, so the format described
        /// above depends entirely on the caller that assigns it.
        /// </summary>
        private string _es_payinfo_runningnumber;
        private int? _es_company_reginfo_id;
        private DateTime? _es_payinfo_prepaiddate;
        /// <summary>
        /// Declared decimal? although it holds a count, so fractional values are accepted and
        /// arithmetic with it yields decimal.
        /// </summary>
        private decimal? _es_payinfo_prepaidnum;
        private int? _es_payinfo_prepaidaccount;
        private decimal? _es_payinfo_prepaidbuying;
        private string _es_payinfo_prepaidfile;
        /// <summary>
        /// The finish group of date, number, account, buying and file mirrors the prepaid group
        /// above field for field. Nothing here links the two groups or requires one to be filled
        /// before the other.
        /// </summary>
        private DateTime? _es_payinfo_finishdate;
        private decimal? _es_payinfo_finishnum;
        private int? _es_payinfo_finishaccount;
        private decimal? _es_payinfo_finishbuying;
        private string _es_payinfo_finishfile;
        /// <summary>
        /// Stores any int or null, and with no initialiser a fresh instance reads null here.
        /// </summary>
        private int? _es_payinfo_delfag;
        /// <summary>
        /// The review flag, reviewer ID, review date and review text are independent fields.
        /// Setting the flag does not fill the date or the reviewer.
        /// </summary>
        private int? _es_payinfo_review;
        private int? _es_payinfo_reviewid;
        private DateTime? _es_payinfo_reviewdate;
        private string _es_payinfo_reviewtext;
        private string _es_payinfo_remark;
        /// <summary>
        /// These two members carry an ES_Reginfo prefix but are stored and returned like the rest,
        /// with nothing tying them to values held elsewhere.
        /// </summary>
        private decimal? _es_reginfo_totalprice;
        private int? _es_reginfo_make;
        private int? _es_payinfo_manageuser_id;
        private decimal? _es_payinfo_profittotal;
        /// <summary>
        /// The month is an int? while the year below is a string, so combining or sorting them
        /// needs a conversion; year strings compare as text, not as numbers.
        /// </summary>
        private int? _es_payinfo_reportingmonth;
        private string _es_payinfo_reportingyear;
        /// <summary>
        /// Stored independently of the profit total; no rebate is calculated from it or from any
        /// other member.
        /// </summary>
        private decimal? _es_payinfo_rebates;
        public int ES_Payinfo_ID
        {
            set { _es_payinfo_id = value; }
            get { return _es_payinfo_id; }
        }
        /// <summary>
        /// 流水号(pay+日期时间)
        /// </summary>
        public string ES_Payinfo_RunningNumber
        {
            set { _es_payinfo_runningnumber = value; }
            get { return _es_payinfo_runningnumber; }
        }
        public int? ES_Company_Reginfo_ID
        {
            set { _es_company_reginfo_id = value; }
            get { return _es_company_reginfo_id; }
        }
        public DateTime? ES_Payinfo_PrepaidDate
        {
            set { _es_payinfo_prepaiddate = value; }
            get { return _es_payinfo_prepaiddate; }
        }
        /// <summary>
        /// 今天累计注册数
        /// </summary>
        public decimal? ES_Payinfo_PrepaidNum
        {
            set { _es_payinfo_prepaidnum = value; }
            get { return _es_payinfo_prepaidnum; }
        }
        public int? ES_Payinfo_PrepaidAccount
        {
            set { _es_payinfo_prepaidaccount = value; }
            get { return _es_payinfo_prepaidaccount; }
        }
        public decimal? ES_Payinfo_PrepaidBuying
        {
            set { _es_payinfo_prepaidbuying = value; }
            get { return _es_payinfo_prepaidbuying; }
        }
        public string ES_Payinfo_PrepaidFile
        {
            set { _es_payinfo_prepaidfile = value; }
            get { return _es_payinfo_prepaidfile; }
        }
        public DateTime? ES_Payinfo_FinishDate
        {
            set { _es_payinfo_finishdate = value; }
            get { return _es_payinfo_finishdate; }
        }
        /// <summary>
        /// 净增量
        /// </summary>
        public decimal? ES_Payinfo_FinishNum
        {
            set { _es_payinfo_finishnum = value; }
            get { return _es_payinfo_finishnum; }
        }
        public int? ES_Payinfo_FinishAccount
        {
            set { _es_payinfo_finishaccount = value; }
            get { return _es_payinfo_finishaccount; }
        }
        public decimal? ES_Payinfo_FinishBuying
        {
            set { _es_payinfo_finishbuying = value; }
            get { return _es_payinfo_finishbuying; }
        }
        public string ES_Payinfo_FinishFile
        {
            set { _es_payinfo_finishfile = value; }
            get { return _es_payinfo_finishfile; }
        }
        public int? ES_Payinfo_Delfag
        {
            set { _es_payinfo_delfag = value; }
            get { return _es_payinfo_delfag; }
        }
        public int? ES_Payinfo_Review
        {
            set { _es_payinfo_review = value; }
            get { return _es_payinfo_review; }
        }
        public int? ES_Payinfo_ReviewID
        {
            set { _es_payinfo_reviewid = value; }
            get { return _es_payinfo_reviewid; }
        }
        public DateTime? ES_Payinfo_ReviewDate
        {
            set { _es_payinfo_reviewdate = value; }
            get { return _es_payinfo_reviewdate; }
        }
        public string ES_Payinfo_ReviewText
        {
            set { _es_payinfo_reviewtext = value; }
            get { return _es_payinfo_reviewtext; }
        }
        public string ES_Payinfo_Remark
        {
            set { _es_payinfo_remark = value; }
            get { return _es_payinfo_remark; }
        }
        /// <summary>
        /// 合计总价
        /// </summary>
        public decimal? ES_Reginfo_TotalPrice
        {
            set { _es_reginfo_totalprice = value; }
            get { return _es_reginfo_totalprice; }
        }
        /// <summary>
        /// 开通账户
        /// </summary>
        public int? ES_Reginfo_Make
        {
            set { _es_reginfo_make = value; }
            get { return _es_reginfo_make; }
        }
        public int? ES_Payinfo_ManageUser_ID
        {
            set { _es_payinfo_manageuser_id = value; }
            get { return _es_payinfo_manageuser_id; }
        }
        /// <summary>
        /// 利润合计
        /// </summary>
        public decimal? ES_Payinfo_ProfitTotal
        {
            set { _es_payinfo_profittotal = value; }
            get { return _es_payinfo_profittotal; }
        }
        public int? ES_Payinfo_ReportingMonth
        {
            set { _es_payinfo_reportingmonth = value; }
            get { return _es_payinfo_reportingmonth; }
        }
        public string ES_Payinfo_ReportingYear
        {
            set { _es_payinfo_reportingyear = value; }
            get { return _es_payinfo_reportingyear; }
        }
        /// <summary>
        /// 返点
        /// </summary>
        public decimal? ES_Payinfo_Rebates
        {
            set { _es_payinfo_rebates = value; }
            get { return _es_payinfo_rebates; }
        }
        #endregion Model
    }
}
