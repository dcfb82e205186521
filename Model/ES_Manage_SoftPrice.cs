/*
 * Holds one software name with its lowest price and a remark as plain get/set properties. It is
 * not marked [Serializable]. Its numeric members are non-nullable, so an unassigned ID or price
 * reads 0 rather than null.
 */
namespace oa_manage.Model
{
    /// <summary>
    /// 实体类 正版软件最低价格管理
    /// </summary>
    public class ES_Manage_SoftPrice
    {
        #region 构造函数
        public ES_Manage_SoftPrice()
        { }
        #endregion

        #region              -- 私有变量 --

        /// <summary>
        /// id
        /// </summary>
        private int _softprice_id;

        /// <summary>
        /// 软件名称
        /// </summary>
        private string _softprice_name;

        /// <summary>
        /// 最低价格
        /// </summary>
        private int _softprice_lowprice;

        /// <summary>
        /// 备注
        /// </summary>
        private string _softprice_remark;
        #endregion

        #region              -- 公共属性 --

        /// <summary>
        /// id
        /// </summary>
        public int SoftPrice_ID
        {
            get { return _softprice_id; }
            set { _softprice_id = value; }
        }

        /// <summary>
        /// 软件名称
        /// </summary>
        public string SoftPrice_Name
        {
            get { return _softprice_name; }
            set { _softprice_name = value; }
        }
        /// <summary>
        /// 最低价格
        /// </summary>
        public int SoftPrice_LowPrice
        {
            // The price is a whole int, so fractional prices cannot be held. Because the setter
            // checks nothing, a negative value is stored as given.
            get { return _softprice_lowprice; }
            set { _softprice_lowprice = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string SoftPrice_Remark
        {
            get { return _softprice_remark; }
            set { _softprice_remark = value; }
        }

        #endregion
    }
}
