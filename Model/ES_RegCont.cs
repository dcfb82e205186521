/*
 * Holds five values for one record behind unchecked get/set properties. ES_RegCont_ID is a plain
 * int starting at 0, and the other four start null.
 */
using System;
namespace oa_manage.Model
{
    /// <summary>
    /// ES_RegCont:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ES_RegCont
    {
        public ES_RegCont()
        { }
        #region Model
        private int _es_regcont_id;
        private string _es_regcont_name;
        /// <summary>
        /// ES_RegCont_Price is an int? whole number, so a fractional amount cannot be stored
        /// without truncation.
        /// </summary>
        private int? _es_regcont_price;
        private string _es_regcont_remark;
        /// <summary>
        /// ES_RegCont_RegType is an int? with no link to any other class here, so matching it to
        /// other records happens by value only.
        /// </summary>
        private int? _es_regcont_regtype;
        public int ES_RegCont_ID
        {
            set { _es_regcont_id = value; }
            get { return _es_regcont_id; }
        }
        public string ES_RegCont_Name
        {
            set { _es_regcont_name = value; }
            get { return _es_regcont_name; }
        }
        public int? ES_RegCont_Price
        {
            set { _es_regcont_price = value; }
            get { return _es_regcont_price; }
        }
        public string ES_RegCont_Remark
        {
            set { _es_regcont_remark = value; }
            get { return _es_regcont_remark; }
        }
        public int? ES_RegCont_RegType
        {
            set { _es_regcont_regtype = value; }
            get { return _es_regcont_regtype; }
        }
        #endregion Model
    }
}
