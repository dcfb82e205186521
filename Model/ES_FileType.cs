/*
 * Holds five values for one record behind unchecked get/set properties. ES_FileTypeID is a plain
 * int starting at 0, and the other four start null.
 */
using System;
namespace oa_manage.Model
{
    /// <summary>
    /// ES_FileType:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ES_FileType
    {
        public ES_FileType()
        { }
        #region Model
        private int _es_filetypeid;
        private string _es_filetype_name;
        /// <summary>
        /// ES_FileType_Price is an int?, unlike the decimal? amounts elsewhere in this model, so it
        /// holds whole numbers only. Assigning 12.5m needs an explicit cast that truncates it to
        /// 12.
        /// </summary>
        private int? _es_filetype_price;
        /// <summary>
        /// ES_FileType_Sort carries no ordering logic here; any sorting by it is up to callers.
        /// </summary>
        private int? _es_filetype_sort;
        private int? _es_filetype_del;
        public int ES_FileTypeID
        {
            set { _es_filetypeid = value; }
            get { return _es_filetypeid; }
        }
        public string ES_FileType_Name
        {
            set { _es_filetype_name = value; }
            get { return _es_filetype_name; }
        }
        public int? ES_FileType_Price
        {
            set { _es_filetype_price = value; }
            get { return _es_filetype_price; }
        }
        public int? ES_FileType_Sort
        {
            set { _es_filetype_sort = value; }
            get { return _es_filetype_sort; }
        }
        public int? ES_FileType_Del
        {
            set { _es_filetype_del = value; }
            get { return _es_filetype_del; }
        }
        #endregion Model
    }
}
