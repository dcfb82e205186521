/*
 * Builds SQL Server paging queries as text, splicing in the caller's fields, tables and where
 * clause. GetPage skips rows with "not in" over a top-N subquery on a unique key. GetPageByDate
 * numbers rows with row_number() and takes a range. In both, desc false sorts descending and desc
 * true sorts ascending.
 */
using System;

namespace oa_manage.DBUtility
{
    /// <summary>
    /// 分页SQL。start 为 1 时取第一页，否则跳过 start 行（调用者传 (页码-1)*每页行数）
    /// </summary>
    public static class page
    {
        /// <summary>
        /// 按唯一的键 keyField 分页，desc 为 false 时倒序（新的在前）
        /// </summary>
        public static string GetPage(int pageSize, int start, string fields, string tables, string keyField, string sortField, bool desc, string where, string alias)
        {
            string order = " order by " + keyField + (desc ? " asc" : " desc");
            string condition = where == null || where.Trim() == "" ? "" : " where (" + where + ")";
            string sql = "select top " + pageSize + " " + fields + " from " + tables + condition;
            // Only a start above 1 adds the skip. For pageSize 10 and start 20, the page is the
            // top 10 keys not among the first 20 in the same order.
            if (start > 1)
            {
                sql += (condition == "" ? " where " : " and ") + keyField + " not in (select pagekey from (select top " + start + " "
                    + keyField + " as pagekey from " + tables + condition + order + ") as skipped)";
            }
            return sql + order;
        }

        /// <summary>
        /// 按可能重复的字段 orderField（如日期、排序号）分页，keyField 定同值时的先后
        /// </summary>
        public static string GetPageByDate(int pageSize, int start, string fields, string tables, string determineField, string orderField, bool desc, string where, string alias, string keyField)
        {
            string direction = desc ? " asc" : " desc";
            string condition = where == null || where.Trim() == "" ? "" : " where " + where;
            // A start of 1 or less maps to skip 0. A start of 20 with pageSize 10 selects pagerow
            // 21 through 30, and keyField breaks ties so rows with equal orderField keep a fixed
            // order.
            int skip = start > 1 ? start : 0;
            return "select * from (select row_number() over (order by " + orderField + direction + "," + keyField + direction + ") as pagerow, "
                + fields + " from " + tables + condition + ") as paged where pagerow between " + (skip + 1) + " and " + (skip + pageSize)
                + " order by pagerow";
        }
    }
}
