/*
 * Holds one link row pairing two IDs with a use value as a serializable set of properties. Each ID
 * is just a nullable integer, and nothing here checks that the IDs exist or that a pair is not
 * repeated.
 */
using System;

namespace oa_manage.Model
{
    /// <summary>
    /// ES_PlayMoney_Bank_RegInfo_Maping:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ES_PlayMoney_Bank_RegInfo_Maping
    {
        public ES_PlayMoney_Bank_RegInfo_Maping()
        { }
        #region Model
        private int _es_playmoney_bank_reginfo_id;
        private int? _es_playmoney_bank_reginfo_binkid;
        private int? _es_playmoney_bank_reginfo_regid;
        private int? _es_playmoney_bank_reginfo_usevalue;
        public int ES_PlayMoney_Bank_RegInfo_ID
        {
            set { _es_playmoney_bank_reginfo_id = value; }
            get { return _es_playmoney_bank_reginfo_id; }
        }
        public int? ES_PlayMoney_Bank_RegInfo_BinkID
        {
            set { _es_playmoney_bank_reginfo_binkid = value; }
            get { return _es_playmoney_bank_reginfo_binkid; }
        }
        public int? ES_PlayMoney_Bank_RegInfo_RegID
        {
            set { _es_playmoney_bank_reginfo_regid = value; }
            get { return _es_playmoney_bank_reginfo_regid; }
        }
        public int? ES_PlayMoney_Bank_RegInfo_UseValue
        {
            // The use value is an int?, so only whole numbers fit, and null (unset) stays distinct
            // from 0.
            set { _es_playmoney_bank_reginfo_usevalue = value; }
            get { return _es_playmoney_bank_reginfo_usevalue; }
        }
        #endregion Model
    }
}
