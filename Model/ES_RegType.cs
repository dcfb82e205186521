/*
 * Holds one registration type: a nullable ID, a name, a remark and a nullable flag, each a plain
 * property over a private field. The class is [Serializable].
 */
using System;

namespace oa_manage.Model
{
    /// <summary>
    /// ES_RegType:实体类
    /// </summary>
    [Serializable]
    public class ES_RegType
    {
        public ES_RegType()
        { }
        #region Model
        /// <summary>
        /// The ID here is int?, so a new instance has a null ID, and HasValue must be checked
        /// before it is used as a key.
        /// </summary>
        private int? _es_regtypeid;
        private string _es_regtypename;
        private string _es_regtyperemark;
        private int? _es_regtypeflag;
        public int? ES_RegTypeID
        {
            set { _es_regtypeid = value; }
            get { return _es_regtypeid; }
        }
        public string ES_RegTypeName
        {
            set { _es_regtypename = value; }
            get { return _es_regtypename; }
        }
        public string ES_RegTypeRemark
        {
            set { _es_regtyperemark = value; }
            get { return _es_regtyperemark; }
        }
        public int? ES_RegTypeFlag
        {
            set { _es_regtypeflag = value; }
            get { return _es_regtypeflag; }
        }
        #endregion Model

    }
}
