/*
 * Holds one correction record as plain properties over private fields: an int ID, a serial number,
 * submit and add dates, the adding user's ID and text content. No property validates or converts
 * its value, and the class is [Serializable].
 */
using System;

namespace oa_manage.Model
{
    /// <summary>
    /// ES_Correction:实体类
    /// </summary>
    [Serializable]
    public class ES_Correction
    {
        public ES_Correction()
        { }
        #region Model
        private int _es_correction_id;
        private string _es_correction_sernum;
        /// <summary>
        /// Only the ID is a non-nullable int. SubDate, AddUserID and AddDate are nullable, so a
        /// freshly built object has an ID of 0 and those three null, and missing values stay null
        /// instead of becoming 0 or DateTime.MinValue.
        /// </summary>
        private DateTime? _es_correction_subdate;
        private int? _es_correction_adduserid;
        private DateTime? _es_correction_adddate;
        private string _es_correction_content;
        public int ES_Correction_ID
        {
            set { _es_correction_id = value; }
            get { return _es_correction_id; }
        }
        public string ES_Correction_SerNum
        {
            set { _es_correction_sernum = value; }
            get { return _es_correction_sernum; }
        }
        public DateTime? ES_Correction_SubDate
        {
            set { _es_correction_subdate = value; }
            get { return _es_correction_subdate; }
        }
        public int? ES_Correction_AddUserID
        {
            set { _es_correction_adduserid = value; }
            get { return _es_correction_adduserid; }
        }
        public DateTime? ES_Correction_AddDate
        {
            set { _es_correction_adddate = value; }
            get { return _es_correction_adddate; }
        }
        public string ES_Correction_Content
        {
            set { _es_correction_content = value; }
            get { return _es_correction_content; }
        }
        #endregion Model

    }
}
