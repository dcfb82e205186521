/*
 * Tells whether a given day is a legal holiday by counting the rows of ES_LegalHolidays whose
 * ES_LegalHolidays_Rest falls on that day and whose delete flag is unset.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_LegalHolidays
    /// 法定节假日表
    /// </summary>
    public class ES_LegalHolidays
    {
        public ES_LegalHolidays()
        { }
        #region  ExtensionMethod

        /// <summary>
        /// 获取某天（yyyy-MM-dd）的法定假日记录数（不含已删除的），大于0表示该天放假
        /// </summary>
        public int GetRecordCountByDate(string date)
        {
            DateTime day;
            // A null or unparsable string returns 0, the same answer as not a holiday, so bad
            // input never reaches the database.
            if (date == null || !DateTime.TryParse(date.Trim(), out day))
            {
                return 0;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM ES_LegalHolidays ");
            // The half-open range from the day up to the next day matches stored values at any
            // time of day; day.Date drops any time given in the input, so an input of 14:30 still
            // checks the whole day.
            strSql.Append(" where ES_LegalHolidays_Rest>=@DayBegin and ES_LegalHolidays_Rest<@DayEnd ");
            // coalesce makes a NULL delete flag count as not deleted.
            strSql.Append(" and coalesce(ES_LegalHolidays_Del,0)=0 ");
            SqlParameter[] parameters = {
					new SqlParameter("@DayBegin", SqlDbType.DateTime),
					new SqlParameter("@DayEnd", SqlDbType.DateTime)};
            parameters[0].Value = day.Date;
            parameters[1].Value = day.Date.AddDays(1);

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        #endregion  ExtensionMethod
    }
}
