/*
 * Holds the content of one express item: ID, recipient ID, info text, payment code, add date and
 * remarks. Each is a property over a private field with no checks, and the class is
 * [Serializable].
 */
using System;

namespace oa_manage.Model
{
        /// <summary>
        /// ES_Express_Content:实体类
        /// </summary>
        [Serializable]
        public class ES_Express_Content
        {
            public ES_Express_Content()
            { }
            #region Model
            /// <summary>
            /// Even the ID is int? here, so a new object has a null ID rather than 0, and any
            /// comparison or lookup by it must handle null.
            /// </summary>
            private int? _express_content_id;
            /// <summary>
            /// RecipientID is int? while ES_Express_Recipient.Recipients_ID is a plain int, so
            /// assigning from that class converts implicitly but copying back needs a null check.
            /// </summary>
            private int? _express_content_recipientid;
            private string _express_content_info;
            /// <summary>
            /// Payment is an int? with no range enforced here, so negative numbers and null are
            /// stored as given.
            /// </summary>
            private int? _express_content_payment;
            private DateTime? _express_content_adddate;
            private string _express_content_remarks;
            public int? Express_Content_ID
            {
                set { _express_content_id = value; }
                get { return _express_content_id; }
            }
            public int? Express_Content_RecipientID
            {
                set { _express_content_recipientid = value; }
                get { return _express_content_recipientid; }
            }
            public string Express_Content_Info
            {
                set { _express_content_info = value; }
                get { return _express_content_info; }
            }
            public int? Express_Content_Payment
            {
                set { _express_content_payment = value; }
                get { return _express_content_payment; }
            }
            public DateTime? Express_Content_AddDate
            {
                set { _express_content_adddate = value; }
                get { return _express_content_adddate; }
            }
            public string Express_Content_Remarks
            {
                set { _express_content_remarks = value; }
                get { return _express_content_remarks; }
            }
            #endregion Model

        }
}
