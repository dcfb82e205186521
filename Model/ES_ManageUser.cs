/*
 * Holds one management user's account, personal and contact data, work dates, photo URL and last
 * access details as plain properties, each backed by its own private field with no validation or
 * conversion. Every value-type member except the int ID is nullable, so a new instance has an ID
 * of 0 and all other fields null. Because the class is [Serializable], every field, the password
 * string included, is written out whenever the object is serialized.
 */
using System;

namespace oa_manage.Model
{
    [Serializable]
    public class ES_ManageUser
    {
        public ES_ManageUser() { }

        private int _manageuser_id;
        public int ManageUser_ID
        {
            get { return _manageuser_id; }
            set { _manageuser_id = value; }
        }

        private string _manageuser_username;
        public string ManageUser_UserName
        {
            get { return _manageuser_username; }
            set { _manageuser_username = value; }
        }

        /// <summary>
        /// The setter stores the given string unchanged; no hashing or comparison takes place in
        /// this class.
        /// </summary>
        private string _manageuser_password;
        public string ManageUser_Password
        {
            get { return _manageuser_password; }
            set { _manageuser_password = value; }
        }

        private string _manageuser_chinaname;
        public string ManageUser_ChinaName
        {
            get { return _manageuser_chinaname; }
            set { _manageuser_chinaname = value; }
        }

        private string _manageuser_eeglishname;
        public string ManageUser_EeglishName
        {
            get { return _manageuser_eeglishname; }
            set { _manageuser_eeglishname = value; }
        }

        /// <summary>
        /// GroupID, Type, Status and Sex are int? codes with no allowed values defined here, so any
        /// int or null is stored.
        /// </summary>
        private int? _manageuser_groupid;
        public int? ManageUser_GroupID
        {
            get { return _manageuser_groupid; }
            set { _manageuser_groupid = value; }
        }

        private string _manageuser_email;
        public string ManageUser_Email
        {
            get { return _manageuser_email; }
            set { _manageuser_email = value; }
        }

        private int? _manageuser_type;
        public int? ManageUser_Type
        {
            get { return _manageuser_type; }
            set { _manageuser_type = value; }
        }

        private int? _manageuser_status;
        public int? ManageUser_Status
        {
            get { return _manageuser_status; }
            set { _manageuser_status = value; }
        }

        private string _manageuser_remark;
        public string ManageUser_Remark
        {
            get { return _manageuser_remark; }
            set { _manageuser_remark = value; }
        }

        private string _manageuser_idcard;
        public string ManageUser_IDCard
        {
            get { return _manageuser_idcard; }
            set { _manageuser_idcard = value; }
        }

        private int? _manageuser_sex;
        public int? ManageUser_Sex
        {
            get { return _manageuser_sex; }
            set { _manageuser_sex = value; }
        }

        /// <summary>
        /// Birthday, WorkStartDate, WorkEndDate and LastDateTime are DateTime?, but OperationTime
        /// is a string, so only OperationTime can hold text that isn't a date, and it must be
        /// parsed before any time comparison.
        /// </summary>
        private DateTime? _manageuser_birthday;
        public DateTime? ManageUser_Birthday
        {
            get { return _manageuser_birthday; }
            set { _manageuser_birthday = value; }
        }

        private string _manageuser_mobileno;
        public string ManageUser_MobileNo
        {
            get { return _manageuser_mobileno; }
            set { _manageuser_mobileno = value; }
        }

        private string _manageuser_userno;
        public string ManageUser_UserNO
        {
            get { return _manageuser_userno; }
            set { _manageuser_userno = value; }
        }

        /// <summary>
        /// No rule ties WorkEndDate to WorkStartDate, so an end date before the start, or an end
        /// date with no start, is stored as given.
        /// </summary>
        private DateTime? _manageuser_workstartdate;
        public DateTime? ManageUser_WorkStartDate
        {
            get { return _manageuser_workstartdate; }
            set { _manageuser_workstartdate = value; }
        }

        private DateTime?   _manageuser_workenddate;
        public DateTime? ManageUser_WorkEndDate
        {
            get { return _manageuser_workenddate; }
            set { _manageuser_workenddate = value; }
        }

        private string _manageuser_companymail;
        public string ManageUser_CompanyMail
        {
            get { return _manageuser_companymail; }
            set { _manageuser_companymail = value; }
        }

        private string _manageuser_extension;
        public string ManageUser_Extension
        {
            get { return _manageuser_extension; }
            set { _manageuser_extension = value; }
        }

        private string _manageuser_hometel;
        public string ManageUser_HomeTel
        {
            get { return _manageuser_hometel; }
            set { _manageuser_hometel = value; }
        }

        private string _manageuser_photourl;
        public string ManageUser_PhotoUrl
        {
            get { return _manageuser_photourl; }
            set { _manageuser_photourl = value; }
        }

        private string _manageuser_operationtime;
        public string ManageUser_OperationTime
        {
            get { return _manageuser_operationtime; }
            set { _manageuser_operationtime = value; }
        }

        /// <summary>
        /// LastIP is a plain string, so IPv4 and IPv6 text fit alike and nothing checks the format.
        /// </summary>
        private string _manageuser_lastip;
        public string ManageUser_LastIP
        {
            get { return _manageuser_lastip; }
            set { _manageuser_lastip = value; }
        }

        private DateTime? _manageuser_lastdatetime;
        public DateTime? ManageUser_LastDateTime
        {
            get { return _manageuser_lastdatetime; }
            set { _manageuser_lastdatetime = value; }
        }

        /// <summary>
        /// Num is an int? with no range or meaning enforced. A new object starts at null, so null
        /// and 0 are distinct states.
        /// </summary>
        private int? _manageuser_num;
        public int? ManageUser_Num
        {
            get { return _manageuser_num; }
            set { _manageuser_num = value; }
        }

        /// <summary>
        /// ExtendField is a single free-form string, and whatever structure it holds is left to the
        /// callers.
        /// </summary>
        private string _manageuser_extendfield;
        public string ManageUser_ExtendField
        {
            get { return _manageuser_extendfield; }
            set { _manageuser_extendfield = value; }
        }

    }
}
