/*
 * Holds six values for one record as private fields behind get/set properties that apply no
 * checks. MailTemp_ID is a plain int starting at 0, and the rest start null.
 */
using System;
namespace oa_manage.Model
{
    /// <summary>
    /// ES_MailTemp:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ES_MailTemp
    {
        public ES_MailTemp()
        { }
        #region Model
        private int _mailtemp_id;
        private string _mailtemp_title;
        /// <summary>
        /// MailTemp_Count is a string, not a number, so any text is accepted and callers must parse
        /// it before counting.
        /// </summary>
        private string _mailtemp_count;
        /// <summary>
        /// MailTemp_File holds a string only; nothing here opens or verifies a file.
        /// </summary>
        private string _mailtemp_file;
        private DateTime? _mailtemp_date;
        /// <summary>
        /// MailTemp_UserID is an int? with no object reference, so it ties to other data only by
        /// value.
        /// </summary>
        private int? _mailtemp_userid;
        public int MailTemp_ID
        {
            set { _mailtemp_id = value; }
            get { return _mailtemp_id; }
        }
        public string MailTemp_Title
        {
            set { _mailtemp_title = value; }
            get { return _mailtemp_title; }
        }
        public string MailTemp_Count
        {
            set { _mailtemp_count = value; }
            get { return _mailtemp_count; }
        }
        public string MailTemp_File
        {
            set { _mailtemp_file = value; }
            get { return _mailtemp_file; }
        }
        public DateTime? MailTemp_Date
        {
            set { _mailtemp_date = value; }
            get { return _mailtemp_date; }
        }
        public int? MailTemp_UserID
        {
            set { _mailtemp_userid = value; }
            get { return _mailtemp_userid; }
        }
        #endregion Model
    }
}
