/*
 * Holds one express recipient: type, company ID and name, contact name, address, phone numbers,
 * email, who added the record and when, a flag, and a reviewer with a review date. Each property
 * only stores and returns its private field, so none of the codes described in the summaries is
 * enforced and any int or null can be assigned. The class is [Serializable], so all of these
 * fields travel together when an instance is serialized.
 */
using System;

namespace oa_manage.Model
{
        /// <summary>
        /// ES_Express_Recipient:实体类
        /// </summary>
        [Serializable]
        public class ES_Express_Recipient
        {
            public ES_Express_Recipient()
            { }
            #region Model
            /// <summary>
            /// Recipients_ID is the only non-nullable value field and reads 0 on a new instance;
            /// every other int and DateTime field is nullable and starts as null.
            /// </summary>
            private int _recipients_id;
            private int? _recipients_type;
            private int? _recipients_compid;
            private string _recipients_compname;
            private string _recipients_name;
            private string _recipients_address;
            /// <summary>
            /// Tel, Mobile and Email are separate free-form strings with no format or length check,
            /// so any of them may be null, empty or hold any text.
            /// </summary>
            private string _recipients_tel;
            private string _recipients_mobile;
            private DateTime? _recipients_adddate;
            private int? _recipients_userid;
            private int? _recipients_flag;
            /// <summary>
            /// ReviewUser is an int?, so it holds a number, not a name. Nothing here requires it to
            /// be set together with ReviewDate, so a record may carry one without the other.
            /// </summary>
            private int? _recipients_reviewuser;
            private DateTime? _recipients_reviewdate;
            /// <summary>
            /// Although the summaries list only 0 and 1, both this field and Address_Updown are
            /// int?, so null and any other int pass through unchanged.
            /// </summary>
            private int? _recipients_address_flag;
            private int? _recipients_address_updown;
            private string _recipients_email;

            public string Recipients_Email
            {
                get { return _recipients_email; }
                set { _recipients_email = value; }
            }
            /// <summary>
            /// 附件上传，是否是机构（1 是  0 不是）
            /// </summary>
            public int? Recipients_Address_Updown
            {
                set { _recipients_address_updown = value; }
                get { return _recipients_address_updown; }
            }
            /// <summary>
            /// //0-可修改 1-不可修改
            /// </summary>
            public int? Recipients_Address_Flag
            {
                set { _recipients_address_flag = value; }
                get { return _recipients_address_flag; }
            }
            public int Recipients_ID
            {
                set { _recipients_id = value; }
                get { return _recipients_id; }
            }
            public int? Recipients_Type
            {
                set { _recipients_type = value; }
                get { return _recipients_type; }
            }
            public int? Recipients_CompID
            {
                set { _recipients_compid = value; }
                get { return _recipients_compid; }
            }
            public string Recipients_CompName
            {
                set { _recipients_compname = value; }
                get { return _recipients_compname; }
            }
            public string Recipients_Name
            {
                set { _recipients_name = value; }
                get { return _recipients_name; }
            }
            public string Recipients_Address
            {
                set { _recipients_address = value; }
                get { return _recipients_address; }
            }
            public string Recipients_Tel
            {
                set { _recipients_tel = value; }
                get { return _recipients_tel; }
            }
            public string Recipients_Mobile
            {
                set { _recipients_mobile = value; }
                get { return _recipients_mobile; }
            }
            public DateTime? Recipients_AddDate
            {
                set { _recipients_adddate = value; }
                get { return _recipients_adddate; }
            }
            public int? Recipients_UserID
            {
                set { _recipients_userid = value; }
                get { return _recipients_userid; }
            }
            public int? Recipients_Flag
            {
                set { _recipients_flag = value; }
                get { return _recipients_flag; }
            }
            public int? Recipients_ReviewUser
            {
                set { _recipients_reviewuser = value; }
                get { return _recipients_reviewuser; }
            }
            public DateTime? Recipients_ReviewDate
            {
                set { _recipients_reviewdate = value; }
                get { return _recipients_reviewdate; }
            }

            #endregion Model
        }

}
