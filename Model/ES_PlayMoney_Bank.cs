/*
 * Holds one record as a serializable set of nullable properties over private fields, with a
 * non-nullable key that reads 0 until assigned. Values pass straight through the setters and
 * getters, so the amount, the two dates and the flag are not checked against each other. The
 * account and reg-info ID members are plain nullable integers. ES_PlayMoney_Bank_RegInfo_Maping
 * keeps its own ID pairs apart from the single reg-info ID held here.
 */
using System;

namespace oa_manage.Model
{
    /// <summary>
    /// ES_PlayMoney_Bank:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ES_PlayMoney_Bank
    {
        public ES_PlayMoney_Bank()
        { }
        #region Model
        private int _es_playmoney_bankid;
        private int? _es_playmoney_accountid;
        private int? _es_playmoney_bankreginfoid;
        private decimal? _es_playmoney_banknum;
        private DateTime? _es_playmoney_bankdate;
        private string _es_playmoney_bankname;
        private string _es_playmoney_bankaccount;
        private string _es_playmoney_bankinfo;
        private string _es_playmoney_bankcount;
        private int? _es_playmoney_bankuserid;
        private DateTime? _es_playmoney_bankinputdate;
        private string _es_playmoney_bankinputcount;
        private string _es_playmoney_bankfile;
        private int? _es_playmoney_bankflag;
        public int ES_PlayMoney_BankID
        {
            set { _es_playmoney_bankid = value; }
            get { return _es_playmoney_bankid; }
        }
        public int? ES_PlayMoney_AccountID
        {
            set { _es_playmoney_accountid = value; }
            get { return _es_playmoney_accountid; }
        }
        public int? ES_PlayMoney_BankReginfoID
        {
            set { _es_playmoney_bankreginfoid = value; }
            get { return _es_playmoney_bankreginfoid; }
        }
        public decimal? ES_PlayMoney_BankNum
        {
            // The amount is decimal?, so it keeps exact decimal places. When unset it reads null,
            // which callers summing amounts must treat separately from 0.
            set { _es_playmoney_banknum = value; }
            get { return _es_playmoney_banknum; }
        }
        public DateTime? ES_PlayMoney_BankDate
        {
            // This date and the input date below are separate values. Nothing orders them or fills
            // either one automatically.
            set { _es_playmoney_bankdate = value; }
            get { return _es_playmoney_bankdate; }
        }
        public string ES_PlayMoney_BankName
        {
            set { _es_playmoney_bankname = value; }
            get { return _es_playmoney_bankname; }
        }
        public string ES_PlayMoney_BankAccount
        {
            set { _es_playmoney_bankaccount = value; }
            get { return _es_playmoney_bankaccount; }
        }
        public string ES_PlayMoney_BankInfo
        {
            set { _es_playmoney_bankinfo = value; }
            get { return _es_playmoney_bankinfo; }
        }
        public string ES_PlayMoney_BankCount
        {
            // Stored as a string, as is the input count below, so the text is returned as written
            // and never parsed here.
            set { _es_playmoney_bankcount = value; }
            get { return _es_playmoney_bankcount; }
        }
        public int? ES_PlayMoney_BankUserID
        {
            set { _es_playmoney_bankuserid = value; }
            get { return _es_playmoney_bankuserid; }
        }
        public DateTime? ES_PlayMoney_BankInputDate
        {
            set { _es_playmoney_bankinputdate = value; }
            get { return _es_playmoney_bankinputdate; }
        }
        public string ES_PlayMoney_BankInputCount
        {
            set { _es_playmoney_bankinputcount = value; }
            get { return _es_playmoney_bankinputcount; }
        }
        public string ES_PlayMoney_BankFile
        {
            set { _es_playmoney_bankfile = value; }
            get { return _es_playmoney_bankfile; }
        }
        public int? ES_PlayMoney_BankFlag
        {
            // No initialiser, so the flag reads null until set; code treating it as on or off must
            // handle null.
            set { _es_playmoney_bankflag = value; }
            get { return _es_playmoney_bankflag; }
        }
        #endregion Model
    }
}
