/*
 * Keeps eight values for one record as private fields behind get/set properties with no
 * validation. Contact_Record_ID is a plain int starting at 0, and every other member is nullable
 * and starts at null. [Serializable] allows field-based serialization of all eight fields.
 */
using System;
namespace oa_manage.Model
{
    /// <summary>
    /// ES_Contact_Record:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ES_Contact_Record
    {
        public ES_Contact_Record()
        { }
        #region Model
        private int _contact_record_id;
        /// <summary>
        /// Company_Contact_ID is an int? and holds no reference to another object, so a record is
        /// tied to other data only by matching this number.
        /// </summary>
        private int? _company_contact_id;
        private DateTime? _contact_record_date;
        private string _contact_record_content;
        private int? _contact_record_type;
        private int? _contact_record_state;
        /// <summary>
        /// Contact_Record_NextDate is independent of Contact_Record_Date; nothing here requires it
        /// to fall after that date.
        /// </summary>
        private DateTime? _contact_record_nextdate;
        /// <summary>
        /// The name Pross is kept as written. The value is an int? with no range limit.
        /// </summary>
        private int? _contact_record_pross;
        public int Contact_Record_ID
        {
            set { _contact_record_id = value; }
            get { return _contact_record_id; }
        }
        public int? Company_Contact_ID
        {
            set { _company_contact_id = value; }
            get { return _company_contact_id; }
        }
        public DateTime? Contact_Record_Date
        {
            set { _contact_record_date = value; }
            get { return _contact_record_date; }
        }
        public string Contact_Record_Content
        {
            set { _contact_record_content = value; }
            get { return _contact_record_content; }
        }
        public int? Contact_Record_Type
        {
            set { _contact_record_type = value; }
            get { return _contact_record_type; }
        }
        public int? Contact_Record_State
        {
            set { _contact_record_state = value; }
            get { return _contact_record_state; }
        }
        public DateTime? Contact_Record_NextDate
        {
            set { _contact_record_nextdate = value; }
            get { return _contact_record_nextdate; }
        }
        public int? Contact_Record_Pross
        {
            set { _contact_record_pross = value; }
            get { return _contact_record_pross; }
        }
        #endregion Model
    }
}
