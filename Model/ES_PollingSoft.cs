/*
 * Holds one query-result record as serializable properties over private fields. Every setter
 * stores the value as given and every getter returns it. As a result, nothing here normalises
 * codes, checks dates or ties the review fields to the review flag. Apart from the key, which
 * reads 0 until set, every member is nullable or a string and reads null when unassigned.
 */
using System;

namespace oa_manage.Model
{
    /// <summary>
    /// ES_PollingSoft:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ES_PollingSoft
    {
        public ES_PollingSoft()
        { }
        #region Model
        private int _es_pollingsoftid;
        private string _es_pollingsoftquery;
        private string _es_pollingsoftcompname;
        private string _es_pollingsoftname;
        private string _es_pollingsoftregnum;
        private string _es_pollingsoftseltype;
        private DateTime? _es_pollingsoftseldate;
        private int? _es_pollingsoftrewflg;
        private DateTime? _es_pollingsoftrewdate;
        private int? _es_pollingsoftrewuser;
        private string _es_pollingsoftfile;
        private string _es_pollingsoftusername;
        private string _es_pollingsoftpwd;
        private int? _es_pollingsoftsubname;
        public int ES_PollingSoftid
        {
            set { _es_pollingsoftid = value; }
            get { return _es_pollingsoftid; }
        }
        /// <summary>
        /// 查询码
        /// </summary>
        public string ES_PollingSoftQuery
        {
            set { _es_pollingsoftquery = value; }
            get { return _es_pollingsoftquery; }
        }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string ES_PollingSoftCompname
        {
            set { _es_pollingsoftcompname = value; }
            get { return _es_pollingsoftcompname; }
        }
        /// <summary>
        /// 正版软件名称
        /// </summary>
        public string ES_PollingSoftName
        {
            set { _es_pollingsoftname = value; }
            get { return _es_pollingsoftname; }
        }
        /// <summary>
        /// 正版软件注册码
        /// </summary>
        public string ES_PollingSoftRegnum
        {
            set { _es_pollingsoftregnum = value; }
            get { return _es_pollingsoftregnum; }
        }
        /// <summary>
        /// 结果类型
        /// </summary>
        public string ES_PollingSoftSeltype
        {
            // The result type is free text rather than a fixed set of codes, so any string,
            // including an empty one, is kept as assigned.
            set { _es_pollingsoftseltype = value; }
            get { return _es_pollingsoftseltype; }
        }
        /// <summary>
        /// 查询时间
        /// </summary>
        public DateTime? ES_PollingSoftSelDate
        {
            set { _es_pollingsoftseldate = value; }
            get { return _es_pollingsoftseldate; }
        }
        /// <summary>
        /// 审核标志
        /// </summary>
        public int? ES_PollingSoftRewFlg
        {
            // The review flag, review date and reviewer ID are independent fields. Setting the
            // flag does not fill the date or the reviewer.
            set { _es_pollingsoftrewflg = value; }
            get { return _es_pollingsoftrewflg; }
        }
        /// <summary>
        /// 审核时间
        /// </summary>
        public DateTime? ES_PollingSoftRewDate
        {
            set { _es_pollingsoftrewdate = value; }
            get { return _es_pollingsoftrewdate; }
        }
        /// <summary>
        /// 审核人
        /// </summary>
        public int? ES_PollingSoftRewUser
        {
            set { _es_pollingsoftrewuser = value; }
            get { return _es_pollingsoftrewuser; }
        }
        /// <summary>
        /// 文件附件
        /// </summary>
        public string ES_PollingSoftFile
        {
            set { _es_pollingsoftfile = value; }
            get { return _es_pollingsoftfile; }
        }
        /// <summary>
        /// 会员账号
        /// </summary>
        public string ES_PollingSoftUsername
        {
            set { _es_pollingsoftusername = value; }
            get { return _es_pollingsoftusername; }
        }
        /// <summary>
        /// 会员密码
        /// </summary>
        public string ES_PollingSoftPwd
        {
            // Held as a plain string field. Because the class is [Serializable], it is written out
            // with the rest of the instance by any formatter that honours that attribute.
            set { _es_pollingsoftpwd = value; }
            get { return _es_pollingsoftpwd; }
        }
        public int? ES_PollingSoftSubname
        {
            // Typed int?, so it holds only a whole number or null.
            set { _es_pollingsoftsubname = value; }
            get { return _es_pollingsoftsubname; }
        }
        #endregion Model
    }
}
