/*
 * Builds a JSON array by hand from a DataTable, with one object per row keyed by column name.
 * Every value is written as a string, and an empty table yields "[]".
 */
using System;
using System.Data;
using System.Text;
using System.Web;

namespace oa_manage.DBUtility
{
    /// <summary>
    /// DataTable 转为JSON数组，每行一个以列名为键的对象
    /// </summary>
    public static class DateToJosn
    {
        public static string DateTableToJson(DataTable dt)
        {
            StringBuilder json = new StringBuilder("[");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                json.Append(i == 0 ? "{" : ",{");
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    object value = dt.Rows[i][j];
                    // DateTime values get a fixed "yyyy-MM-dd HH:mm:ss" form. DBNull becomes ""
                    // because its ToString is empty.
                    string text = value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : value.ToString();
                    json.Append(j == 0 ? "" : ",");
                    json.Append("\"" + HttpUtility.JavaScriptStringEncode(dt.Columns[j].ColumnName) + "\":\"" + HttpUtility.JavaScriptStringEncode(text) + "\"");
                }
                json.Append("}");
            }
            return json.Append("]").ToString();
        }
    }
}
