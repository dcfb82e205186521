/*
 * Holds one record as a serializable bag of get/set properties, each backed by a private field and
 * returning exactly what the caller assigned, with no checks or conversions. Nullable members let
 * a missing value stay null instead of being forced to a default. The two flag fields are the
 * exception: they start at zero, so a newly constructed instance reads 0 for them until they are
 * set.
 */
using System;

namespace oa_manage.Model
{
    /// <summary>
    /// ES_ApplyRevise:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ES_ApplyRevise
    {
        public ES_ApplyRevise()
        { }
        #region Model
        private int _es_applyrevise_id;
        private int? _es_applyrevise_softid;
        private string _es_applyrevise_username;
        private DateTime? _es_applyrevise_datetime;
        /// <summary>
        /// Initialised to 0 rather than null, so a fresh instance reports 0 here even though the
        /// type allows null. Assigning null later replaces that default.
        /// </summary>
        private int? _es_applyrevise_checkflg=0;
        private DateTime? _es_applyrevise_checkdate;
        private string _es_applyrevise_checkname;
        /// <summary>
        /// Kept as a string, not a number, so whatever text is assigned comes back unchanged;
        /// nothing here parses or totals it.
        /// </summary>
        private string _es_applyrevise_count;
        /// <summary>
        /// Like the check flag, this starts at 0 instead of null on a fresh instance, so code
        /// testing it sees 0 before any assignment.
        /// </summary>
        private int? _es_applyrevise_delflag=0;
        private string _es_applyrevise_replycount;
        public int ES_ApplyRevise_id
        {
            set { _es_applyrevise_id = value; }
            get { return _es_applyrevise_id; }
        }
        public int? ES_ApplyRevise_Softid
        {
            set { _es_applyrevise_softid = value; }
            get { return _es_applyrevise_softid; }
        }
        public string ES_ApplyRevise_UserName
        {
            set { _es_applyrevise_username = value; }
            get { return _es_applyrevise_username; }
        }
        public DateTime? ES_ApplyRevise_DateTime
        {
            set { _es_applyrevise_datetime = value; }
            get { return _es_applyrevise_datetime; }
        }
        public int? ES_ApplyRevise_Checkflg
        {
            set { _es_applyrevise_checkflg = value; }
            get { return _es_applyrevise_checkflg; }
        }
        public DateTime? ES_ApplyRevise_CheckDate
        {
            set { _es_applyrevise_checkdate = value; }
            get { return _es_applyrevise_checkdate; }
        }
        public string ES_ApplyRevise_CheckName
        {
            set { _es_applyrevise_checkname = value; }
            get { return _es_applyrevise_checkname; }
        }
        public string ES_ApplyRevise_Count
        {
            set { _es_applyrevise_count = value; }
            get { return _es_applyrevise_count; }
        }
        public int? ES_ApplyRevise_Delflag
        {
            set { _es_applyrevise_delflag = value; }
            get { return _es_applyrevise_delflag; }
        }

        public string ES_ApplyRevise_ReplyCount
        {
            set { _es_applyrevise_replycount = value; }
            get { return _es_applyrevise_replycount; }
        }
        #endregion Model
    }
}
