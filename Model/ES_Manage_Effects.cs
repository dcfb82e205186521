/*
 * Holds one row of grade settings as plain get/set properties over private fields, with no
 * validation. Unlike most models here it is not marked [Serializable]. Its numeric members are
 * non-nullable, so an unset value reads 0 and can never be null.
 */
namespace oa_manage.Model
{
    /// <summary>
    /// 实体类 效果级别
    /// </summary>
    public class ES_Manage_Effects
    {
        #region 构造函数
        public ES_Manage_Effects()
        { }
        #endregion

        #region 私有变量
        private int _effects_id;
        private string _effects_grade;
        /// <summary>
        /// The least and max values are separate ints with no check that least is at most max;
        /// storing 10 and 5 returns both exactly as given.
        /// </summary>
        private int _effects_leastprofit;
        private int _effects_maxprofit;
        /// <summary>
        /// The rate is a decimal, so fractional ratios keep exact precision, and it reads 0 until
        /// assigned.
        /// </summary>
        private decimal _effects_rate;
        private string _effects_remark;
        /// <summary>
        /// A whole-number int, so amounts with fractional parts cannot be held here.
        /// </summary>
        private int _effects_pay;
        #endregion


        #region 公共属性
        /// <summary>
        /// Id
        /// </summary>
        public int effects_ID
        {
            get { return _effects_id; }
            set { _effects_id = value; }
        }
        /// <summary>
        /// 效果级别
        /// </summary>
        public string effects_Grade
        {
            get { return _effects_grade; }
            set { _effects_grade = value; }
        }
        /// <summary>
        /// 销售返点(最低)
        /// </summary>
        public int effects_LeastProfit
        {
            get { return _effects_leastprofit; }
            set { _effects_leastprofit = value; }
        }
        /// <summary>
        /// 销售返点(最高)
        /// </summary>
        public int effects_MaxProfit
        {
            get { return _effects_maxprofit; }
            set { _effects_maxprofit = value; }
        }
        /// <summary>
        /// 下级返点比例
        /// </summary>
        public decimal effects_Rate
        {
            get { return _effects_rate; }
            set { _effects_rate = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string effects_Remark
        {
            get { return _effects_remark; }
            set { _effects_remark = value; }
        }
        /// <summary>
        /// 付款金额
        /// </summary>
        public int effects_Pay
        {
            get { return _effects_pay; }
            set { _effects_pay = value; }
        }
        #endregion
    }
}
