/*
 * Holds one record of host, login, company and contact settings as a serializable set of
 * properties over private fields. The text members are plain strings returned exactly as assigned.
 * The flag and user ID are nullable ints, and the set date is a nullable DateTime. Nothing here
 * validates any value, so the consuming code decides which fields must be filled.
 */
using System;

namespace oa_manage.Model
{
    /// <summary>
    /// ES_SetMailInfo:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ES_SetMailInfo
    {
        public ES_SetMailInfo()
        { }
        #region Model
        private int _es_setmailinfo_id;
        private string _es_setmailinfo_address;
        private string _es_setmailinfo_host;
        private string _es_setmailinfo_username;
        private string _es_setmailinfo_pwd;
        private string _es_setmailinfo_showname;
        private int? _es_setmailinfo_flag;
        private string _es_setmailinfo_compname;
        private string _es_setmailinfo_compaddress;
        private string _es_setmailinfo_linkname;
        private string _es_setmailinfo_linktel;
        private string _es_setmailinfo_linkphone;
        private string _es_setmailinfo_url;
        private int? _es_setmailinfo_userid;
        private DateTime? _es_setmailinfo_setdate;
        public int ES_SetMailInfo_ID
        {
            set { _es_setmailinfo_id = value; }
            get { return _es_setmailinfo_id; }
        }
        public string ES_SetMailInfo_Address
        {
            // The address is stored as any string with no format check, so an empty or malformed
            // value is kept unchanged.
            set { _es_setmailinfo_address = value; }
            get { return _es_setmailinfo_address; }
        }
        public string ES_SetMailInfo_Host
        {
            set { _es_setmailinfo_host = value; }
            get { return _es_setmailinfo_host; }
        }
        public string ES_SetMailInfo_UserName
        {
            set { _es_setmailinfo_username = value; }
            get { return _es_setmailinfo_username; }
        }
        public string ES_SetMailInfo_Pwd
        {
            // The password is a plain string field like the others. It is serialized with the rest
            // of the instance wherever [Serializable] is honoured.
            set { _es_setmailinfo_pwd = value; }
            get { return _es_setmailinfo_pwd; }
        }
        public string ES_SetMailInfo_ShowName
        {
            set { _es_setmailinfo_showname = value; }
            get { return _es_setmailinfo_showname; }
        }
        public int? ES_SetMailInfo_Flag
        {
            // The flag is int? with no initialiser, so it reads null until set; code treating it
            // as on or off must handle null.
            set { _es_setmailinfo_flag = value; }
            get { return _es_setmailinfo_flag; }
        }
        public string ES_SetMailInfo_CompName
        {
            set { _es_setmailinfo_compname = value; }
            get { return _es_setmailinfo_compname; }
        }
        public string ES_SetMailInfo_CompAddress
        {
            set { _es_setmailinfo_compaddress = value; }
            get { return _es_setmailinfo_compaddress; }
        }
        public string ES_SetMailInfo_LinkName
        {
            set { _es_setmailinfo_linkname = value; }
            get { return _es_setmailinfo_linkname; }
        }
        public string ES_SetMailInfo_LinkTel
        {
            set { _es_setmailinfo_linktel = value; }
            get { return _es_setmailinfo_linktel; }
        }
        public string ES_SetMailInfo_LinkPhone
        {
            set { _es_setmailinfo_linkphone = value; }
            get { return _es_setmailinfo_linkphone; }
        }
        public string ES_SetMailInfo_URL
        {
            set { _es_setmailinfo_url = value; }
            get { return _es_setmailinfo_url; }
        }
        public int? ES_SetMailInfo_UserID
        {
            set { _es_setmailinfo_userid = value; }
            get { return _es_setmailinfo_userid; }
        }
        public DateTime? ES_SetMailInfo_SetDate
        {
            // The set date is not stamped automatically; it stays null unless the caller assigns a
            // time.
            set { _es_setmailinfo_setdate = value; }
            get { return _es_setmailinfo_setdate; }
        }
        #endregion Model
    }
}
