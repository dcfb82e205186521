/*
 * Pass-through to the DAL holiday table: the one query method forwards the date string exactly as
 * given and returns the DAL's count, with no parsing or checking here.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
using oa_manage.DAL;
namespace oa_manage.BLL
{
    /// <summary>
    /// 法定节假日表
    /// </summary>
    public class ES_LegalHolidays
    {
        private readonly oa_manage.DAL.ES_LegalHolidays dal = new oa_manage.DAL.ES_LegalHolidays();
        public ES_LegalHolidays()
        { }

        /// <summary>
        /// 获取某天（yyyy-MM-dd）的法定假日记录数，大于0表示该天放假
        /// </summary>
        public int GetRecordCountByDate(string date)
        {
            return dal.GetRecordCountByDate(date);
        }
    }
}
