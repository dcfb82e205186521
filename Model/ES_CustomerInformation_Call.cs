/*
 * Holds one customer call record: when the call happened, its content, the next date, the user,
 * two int codes, and a return status and date. Every property passes straight through to its
 * private field with no validation, so callers decide which values are set and what the codes
 * mean. Apart from the int ID, all value-type members are nullable and start as null. The class is
 * [Serializable].
 */
using System;

namespace oa_manage.Model
{
        /// <summary>
        /// ES_CustomerInformation_Call:实体类
        /// </summary>
        [Serializable]
        public class ES_CustomerInformation_Call
        {
            public ES_CustomerInformation_Call()
            { }
            #region Model
            private int _es_customerinformation_call_id;
            /// <summary>
            /// CoustID and UserID are nullable ints, so a call record can exist without either of
            /// them; reading .Value while one is null throws InvalidOperationException, so check
            /// HasValue first.
            /// </summary>
            private int? _es_customerinformation_call_coustid;
            private DateTime? _es_customerinformation_call_datetime;
            private string _es_customerinformation_call_content;
            private DateTime? _es_customerinformation_call_nextdate;
            private int? _es_customerinformation_call_userid;
            /// <summary>
            /// CooperFlae and ReturnStatus are stored as int? codes. This class defines no allowed
            /// values or range, so any int or null is accepted as it is.
            /// </summary>
            private int? _es_customerinformation_call_cooperflae;
            private int? _es_customerinformation_call_returnstatus;
            /// <summary>
            /// NextDate and ReturnDate are kept apart from the call Datetime, and no rule makes
            /// either follow it, so a NextDate earlier than Datetime is stored without complaint.
            /// </summary>
            private DateTime? _es_customerinformation_call_returndate;
            public int ES_CustomerInformation_Call_ID
            {
                set { _es_customerinformation_call_id = value; }
                get { return _es_customerinformation_call_id; }
            }
            public int? ES_CustomerInformation_Call_CoustID
            {
                set { _es_customerinformation_call_coustid = value; }
                get { return _es_customerinformation_call_coustid; }
            }
            public DateTime? ES_CustomerInformation_Call_Datetime
            {
                set { _es_customerinformation_call_datetime = value; }
                get { return _es_customerinformation_call_datetime; }
            }
            public string ES_CustomerInformation_Call_Content
            {
                set { _es_customerinformation_call_content = value; }
                get { return _es_customerinformation_call_content; }
            }
            public DateTime? ES_CustomerInformation_Call_NextDate
            {
                set { _es_customerinformation_call_nextdate = value; }
                get { return _es_customerinformation_call_nextdate; }
            }
            public int? ES_CustomerInformation_Call_UserID
            {
                set { _es_customerinformation_call_userid = value; }
                get { return _es_customerinformation_call_userid; }
            }
            public int? ES_CustomerInformation_Call_CooperFlae
            {
                set { _es_customerinformation_call_cooperflae = value; }
                get { return _es_customerinformation_call_cooperflae; }
            }
            public int? ES_CustomerInformation_Call_ReturnStatus
            {
                set { _es_customerinformation_call_returnstatus = value; }
                get { return _es_customerinformation_call_returnstatus; }
            }
            public DateTime? ES_CustomerInformation_Call_ReturnDate
            {
                set { _es_customerinformation_call_returndate = value; }
                get { return _es_customerinformation_call_returndate; }
            }
            #endregion Model
        }
}
