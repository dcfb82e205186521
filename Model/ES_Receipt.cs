/*
 * Holds one receipt record: company name, date, amount, number, a reviewer ID and review date, a
 * file string, a count string and an int type code. The properties only read and write their
 * private fields, and the class is [Serializable].
 */
using System;

namespace oa_manage.Model
{
    /// <summary>
    /// ES_Receipt:实体类
    /// </summary>
    [Serializable]
    public class ES_Receipt
    {
        public ES_Receipt()
        { }
        #region Model
        private int _es_receiptid;
        private string _es_receiptcopname;
        private DateTime? _es_receiptdate;
        /// <summary>
        /// ES_ReceiptMoney is decimal?, so amounts keep exact base-10 digits (0.1 + 0.2 gives
        /// exactly 0.3) and null marks a missing amount, unlike the int money in
        /// ES_Manage_OfficialPrice.
        /// </summary>
        private decimal? _es_receiptmoney;
        private string _es_receiptnum;
        private int? _es_receiptrewid;
        private DateTime? _es_receiptrewdate;
        private string _es_receiptfile;
        /// <summary>
        /// ES_ReceiptCount is a string and must be parsed before any arithmetic, while
        /// ES_ReceiptTypeName holds an int? code, not text.
        /// </summary>
        private string _es_receiptcount;
        private int? _es_receipttypename;
        public int ES_ReceiptID
        {
            set { _es_receiptid = value; }
            get { return _es_receiptid; }
        }
        public string ES_ReceiptCopName
        {
            set { _es_receiptcopname = value; }
            get { return _es_receiptcopname; }
        }
        public DateTime? ES_ReceiptDate
        {
            set { _es_receiptdate = value; }
            get { return _es_receiptdate; }
        }
        public decimal? ES_ReceiptMoney
        {
            set { _es_receiptmoney = value; }
            get { return _es_receiptmoney; }
        }
        public string ES_ReceiptNum
        {
            set { _es_receiptnum = value; }
            get { return _es_receiptnum; }
        }
        public int? ES_ReceiptRewID
        {
            set { _es_receiptrewid = value; }
            get { return _es_receiptrewid; }
        }
        public DateTime? ES_ReceiptRewDate
        {
            set { _es_receiptrewdate = value; }
            get { return _es_receiptrewdate; }
        }
        public string ES_ReceiptFile
        {
            set { _es_receiptfile = value; }
            get { return _es_receiptfile; }
        }
        public string ES_ReceiptCount
        {
            set { _es_receiptcount = value; }
            get { return _es_receiptcount; }
        }
        public int? ES_ReceiptTypeName
        {
            set { _es_receipttypename = value; }
            get { return _es_receipttypename; }
        }
        #endregion Model

    }
}
