/*
 * Holds four values for one record behind unchecked get/set properties. The two int? fields Flag
 * and Del start at 0 instead of null, so a new object reports 0 for both.
 */
using System;
namespace oa_manage.Model
{
    /// <summary>
    /// ES_LegalHolidays:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ES_LegalHolidays
    {
        public ES_LegalHolidays()
        { }
        #region Model
        private int _es_legalholidays_id;
        /// <summary>
        /// ES_LegalHolidays_Rest is a DateTime? and keeps any time-of-day part assigned with it;
        /// the class does not trim it to a plain date.
        /// </summary>
        private DateTime? _es_legalholidays_rest;
        private int? _es_legalholidays_flag = 0;
        /// <summary>
        /// Assigning null through ES_LegalHolidays_Del replaces this starting 0, so later reads
        /// return null.
        /// </summary>
        private int? _es_legalholidays_del = 0;
        public int ES_LegalHolidays_ID
        {
            set { _es_legalholidays_id = value; }
            get { return _es_legalholidays_id; }
        }
        public DateTime? ES_LegalHolidays_Rest
        {
            set { _es_legalholidays_rest = value; }
            get { return _es_legalholidays_rest; }
        }
        public int? ES_LegalHolidays_Flag
        {
            set { _es_legalholidays_flag = value; }
            get { return _es_legalholidays_flag; }
        }
        public int? ES_LegalHolidays_Del
        {
            set { _es_legalholidays_del = value; }
            get { return _es_legalholidays_del; }
        }
        #endregion Model
    }
}
