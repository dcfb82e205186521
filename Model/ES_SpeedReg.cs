/*
 * Holds one speed-registration option: an ID, a name, a price, a remark and three int? flag or
 * type codes. Each property is a plain pass-through to its private field, and the class is
 * [Serializable].
 */
using System;

namespace oa_manage.Model
{
        /// <summary>
        /// ES_SpeedReg:实体类
        /// </summary>
        [Serializable]
        public class ES_SpeedReg
        {
            public ES_SpeedReg()
            { }
            #region Model
            private int _speedreg_id;
            private string _speedreg_name;
            /// <summary>
            /// Price is an int?, so only whole amounts fit, and null stays distinct from a price of
            /// 0.
            /// </summary>
            private int? _speedreg_price;
            private string _speedreg_remark;
            /// <summary>
            /// RapidFlag, SalesFlag and RegContType accept any int or null, because no allowed
            /// values are defined here.
            /// </summary>
            private int? _speedreg_rapidflag;
            private int? _speedreg_salesflag;
            private int? _speedreg_regconttype;
            public int SpeedReg_ID
            {
                set { _speedreg_id = value; }
                get { return _speedreg_id; }
            }
            public string SpeedReg_Name
            {
                set { _speedreg_name = value; }
                get { return _speedreg_name; }
            }
            public int? SpeedReg_Price
            {
                set { _speedreg_price = value; }
                get { return _speedreg_price; }
            }
            public string SpeedReg_Remark
            {
                set { _speedreg_remark = value; }
                get { return _speedreg_remark; }
            }
            public int? SpeedReg_RapidFlag
            {
                set { _speedreg_rapidflag = value; }
                get { return _speedreg_rapidflag; }
            }
            public int? SpeedReg_SalesFlag
            {
                set { _speedreg_salesflag = value; }
                get { return _speedreg_salesflag; }
            }
            public int? SpeedReg_RegContType
            {
                set { _speedreg_regconttype = value; }
                get { return _speedreg_regconttype; }
            }
            #endregion Model
        }
}
