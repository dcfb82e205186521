/*
 * Holds one record as a serializable set of properties over private fields. Each setter stores the
 * assigned value as is and each getter returns it, so no property is derived from another. Most
 * members are nullable, so an unassigned one reads null, while the non-nullable key reads 0 until
 * it is set. The ID-named members other than the key are plain nullable integers, and nothing here
 * loads or checks whatever they refer to.
 */
using System;

namespace oa_manage.Model
{
    /// <summary>
    ///ES_Compact:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ES_Compact
    {
        public ES_Compact()
        { }
        #region Model
        /// <summary>
        /// Non-nullable, so a new instance reads 0 here until a value is assigned, and 0 cannot be
        /// told apart from an unset key.
        /// </summary>
        private int _es_compact_id;
        private string _es_compact_sernum;
        private DateTime? _es_compact_signdate;
        private string _es_compact_compname;
        /// <summary>
        /// Nullable int, so an unknown amount stays null rather than 0; callers summing it must
        /// decide how to treat null.
        /// </summary>
        private int? _es_compact_amount;
        private int? _es_compact_agencyid;
        /// <summary>
        /// Only a string is stored; this class neither reads nor writes any file.
        /// </summary>
        private string _es_compact_copyfile;
        private string _es_compact_addres;
        private string _es_compact_linkname;
        private string _es_compact_linktel;
        private int? _es_compact_kind;
        private string _es_compact_remark;
        private int? _es_compact_userid;
        private int? _es_compact_reviewflag;
        private int? _es_compact_reviewuserid;
        private DateTime? _es_compact_reviewdate;
        private string _es_compact_reviewremark;
        private int? _es_compact_invoiceid;
        public int ES_Compact_ID
        {
            set { _es_compact_id = value; }
            get { return _es_compact_id; }
        }
        /// <summary>
        /// 合同编号
        /// </summary>
        public string ES_Compact_SerNum
        {
            set { _es_compact_sernum = value; }
            get { return _es_compact_sernum; }
        }
        /// <summary>
        /// 签约日期
        /// </summary>
        public DateTime? ES_Compact_SignDate
        {
            set { _es_compact_signdate = value; }
            get { return _es_compact_signdate; }
        }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string ES_Compact_CompName
        {
            set { _es_compact_compname = value; }
            get { return _es_compact_compname; }
        }
        /// <summary>
        /// 涉及软件数量
        /// </summary>
        public int? ES_Compact_Amount
        {
            set { _es_compact_amount = value; }
            get { return _es_compact_amount; }
        }
        public int? ES_Compact_AgencyID
        {
            set { _es_compact_agencyid = value; }
            get { return _es_compact_agencyid; }
        }
        /// <summary>
        /// 合同文件
        /// </summary>
        public string ES_Compact_CopyFile
        {
            set { _es_compact_copyfile = value; }
            get { return _es_compact_copyfile; }
        }
        /// <summary>
        /// 单位地址
        /// </summary>
        public string ES_Compact_Addres
        {
            set { _es_compact_addres = value; }
            get { return _es_compact_addres; }
        }
        /// <summary>
        /// 联系人
        /// </summary>
        public string ES_Compact_LinkName
        {
            set { _es_compact_linkname = value; }
            get { return _es_compact_linkname; }
        }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string ES_Compact_LinkTel
        {
            set { _es_compact_linktel = value; }
            get { return _es_compact_linktel; }
        }
        /// <summary>
        /// 1:政府采购,2:商品采购,3:其他
        /// </summary>
        public int? ES_Compact_Kind
        {
            // The setter accepts any int or null, and the codes listed above are not enforced
            // here, so a value such as 4 is stored and returned unchanged.
            set { _es_compact_kind = value; }
            get { return _es_compact_kind; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string ES_Compact_Remark
        {
            set { _es_compact_remark = value; }
            get { return _es_compact_remark; }
        }
        public int? ES_Compact_UserID
        {
            set { _es_compact_userid = value; }
            get { return _es_compact_userid; }
        }
        /// <summary>
        /// 审核标志(0:未审核,1:已审核)
        /// </summary>
        public int? ES_Compact_ReviewFlag
        {
            // Any int or null is accepted. Because the field has no initialiser, a fresh instance
            // reads null here, not the 0 listed above.
            set { _es_compact_reviewflag = value; }
            get { return _es_compact_reviewflag; }
        }
        public int? ES_Compact_ReviewUserID
        {
            set { _es_compact_reviewuserid = value; }
            get { return _es_compact_reviewuserid; }
        }
        /// <summary>
        /// 审核日期
        /// </summary>
        public DateTime? ES_Compact_ReviewDate
        {
            set { _es_compact_reviewdate = value; }
            get { return _es_compact_reviewdate; }
        }
        /// <summary>
        /// 审核备注
        /// </summary>
        public string ES_Compact_ReviewRemark
        {
            set { _es_compact_reviewremark = value; }
            get { return _es_compact_reviewremark; }
        }
        /// <summary>
        /// 发票ID
        /// </summary>
        public int? ES_Compact_InvoiceID
        {
            // A plain nullable integer; the getter returns the stored number without looking up or
            // checking anything else.
            set { _es_compact_invoiceid = value; }
            get { return _es_compact_invoiceid; }
        }
        #endregion Model
    }
}
