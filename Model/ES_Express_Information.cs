/*
 * Stores fourteen values for one record as private fields behind get/set properties that copy
 * values in and out unchanged. Related flag, user and date members are independent, for example
 * Express_ReviewFlag, Express_ReviewUser and Express_ReviewDate. Setting a flag or a user
 * therefore never fills in its date. Every member but Express_ID is nullable and starts null, and
 * [Serializable] lets field-based serializers copy all of them.
 */
using System;
namespace oa_manage.Model
{
    /// <summary>
    /// ES_Express_Information:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ES_Express_Information
    {
        public ES_Express_Information()
        { }
        #region Model
        private int _express_id;
        private int? _express_type;
        /// <summary>
        /// Express_Number is a string, so leading zeros and non-digit characters are kept exactly
        /// as assigned.
        /// </summary>
        private string _express_number;
        private int? _express_userid;
        /// <summary>
        /// Express_UseFlag and Express_UseDate are set separately, so a caller that changes one
        /// must set the other itself.
        /// </summary>
        private int? _express_useflag;
        private DateTime? _express_usedate;
        /// <summary>
        /// Express_FileImg holds only a string; this class never reads or checks any file.
        /// </summary>
        private string _express_fileimg;
        private DateTime? _express_adddate;
        private int? _express_adduser;
        private int? _express_reviewflag;
        private int? _express_reviewuser;
        private DateTime? _express_reviewdate;
        private int? _express_makeuser;
        private DateTime? _express_makedate;
        /// <summary>
        /// Express_ID defaults to 0 on a new object, which cannot be told apart from an assigned 0.
        /// </summary>
        public int Express_ID
        {
            set { _express_id = value; }
            get { return _express_id; }
        }
        public int? Express_Type
        {
            set { _express_type = value; }
            get { return _express_type; }
        }
        public string Express_Number
        {
            set { _express_number = value; }
            get { return _express_number; }
        }
        public int? Express_UserID
        {
            set { _express_userid = value; }
            get { return _express_userid; }
        }
        public int? Express_UseFlag
        {
            set { _express_useflag = value; }
            get { return _express_useflag; }
        }
        public DateTime? Express_UseDate
        {
            set { _express_usedate = value; }
            get { return _express_usedate; }
        }
        public string Express_FileImg
        {
            set { _express_fileimg = value; }
            get { return _express_fileimg; }
        }
        public DateTime? Express_AddDate
        {
            set { _express_adddate = value; }
            get { return _express_adddate; }
        }
        public int? Express_AddUser
        {
            set { _express_adduser = value; }
            get { return _express_adduser; }
        }
        public int? Express_ReviewFlag
        {
            set { _express_reviewflag = value; }
            get { return _express_reviewflag; }
        }
        public int? Express_ReviewUser
        {
            set { _express_reviewuser = value; }
            get { return _express_reviewuser; }
        }
        public DateTime? Express_ReviewDate
        {
            set { _express_reviewdate = value; }
            get { return _express_reviewdate; }
        }
        public int? Express_MakeUser
        {
            set { _express_makeuser = value; }
            get { return _express_makeuser; }
        }
        public DateTime? Express_MakeDate
        {
            set { _express_makedate = value; }
            get { return _express_makedate; }
        }
        #endregion Model
    }
}
