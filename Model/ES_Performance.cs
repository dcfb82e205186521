/*
 * Holds seven values for one record behind unchecked get/set properties. These are an int key,
 * year and month as separate int? values, a decimal? amount, and three further int? fields.
 */
using System;
namespace oa_manage.Model
{
    /// <summary>
    /// ES_Performance:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ES_Performance
    {
        public ES_Performance()
        { }
        #region Model
        private int _es_performance_id;
        private int? _es_performance_userid;
        /// <summary>
        /// Year and month are separate and unchecked, so a month of 13 or 0 is stored as given.
        /// Building a DateTime from such a pair throws ArgumentOutOfRangeException.
        /// </summary>
        private int? _es_performance_year;
        private int? _es_performance_month;
        /// <summary>
        /// decimal? keeps the amount exact in base ten, so summing two values of 0.1 gives exactly
        /// 0.2. Null means unset, which differs from 0.
        /// </summary>
        private decimal? _es_performance_amount;
        /// <summary>
        /// ES_Performance_PackNum is an int? with no lower bound, so negative values are stored as
        /// given.
        /// </summary>
        private int? _es_performance_packnum;
        private int? _es_performance_rewuserid;
        public int ES_Performance_ID
        {
            set { _es_performance_id = value; }
            get { return _es_performance_id; }
        }
        public int? ES_Performance_UserID
        {
            set { _es_performance_userid = value; }
            get { return _es_performance_userid; }
        }
        public int? ES_Performance_Year
        {
            set { _es_performance_year = value; }
            get { return _es_performance_year; }
        }
        public int? ES_Performance_Month
        {
            set { _es_performance_month = value; }
            get { return _es_performance_month; }
        }
        public decimal? ES_Performance_Amount
        {
            set { _es_performance_amount = value; }
            get { return _es_performance_amount; }
        }
        public int? ES_Performance_PackNum
        {
            set { _es_performance_packnum = value; }
            get { return _es_performance_packnum; }
        }
        public int? ES_Performance_RewUserID
        {
            set { _es_performance_rewuserid = value; }
            get { return _es_performance_rewuserid; }
        }
        #endregion Model
    }
}
