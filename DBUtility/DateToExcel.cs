/*
 * Sends a DataTable to the current web response as an HTML table that spreadsheet programs open as
 * an .xls download. The table has one header row of column names and one row per data row, with
 * every name and value HTML-encoded.
 */
using System;
using System.Data;
using System.Text;
using System.Web;

namespace oa_manage.DBUtility
{
    /// <summary>
    /// DataTable 导出为Excel（表格）下载
    /// </summary>
    public static class DateToExcel
    {
        public static void ExportExcel(DataTable dt)
        {
            StringBuilder html = new StringBuilder("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"/></head><body><table border=\"1\"><tr>");
            foreach (DataColumn column in dt.Columns)
            {
                html.Append("<th>" + HttpUtility.HtmlEncode(column.ColumnName) + "</th>");
            }
            html.Append("</tr>");
            foreach (DataRow row in dt.Rows)
            {
                html.Append("<tr>");
                foreach (object value in row.ItemArray)
                {
                    html.Append("<td>" + HttpUtility.HtmlEncode(value.ToString()) + "</td>");
                }
                html.Append("</tr>");
            }
            html.Append("</table></body></html>");
            // Needs a live HttpContext. response.End stops the request, so nothing after
            // ExportExcel runs, and the timestamp makes file names differ from one second to the
            // next.
            HttpResponse response = HttpContext.Current.Response;
            response.Clear();
            response.ContentType = "application/vnd.ms-excel";
            response.ContentEncoding = Encoding.UTF8;
            response.AddHeader("Content-Disposition", "attachment; filename=" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls");
            response.Write(html.ToString());
            response.End();
        }
    }
}
