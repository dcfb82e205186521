/*
 * Holds one creation registration record as plain mutable state. Each public property reads and
 * writes its own private field with no checks, conversion or side effects, so values come back
 * exactly as they were set. The class is [Serializable], so its private fields are written out by
 * formatters that honour that attribute. Nothing here loads or saves data, and callers may fill
 * and read the properties in any order.
 */
using System;

namespace oa_manage.Model
{
    [Serializable]
    public class Copyright_CreationInfo
    {
        public Copyright_CreationInfo() { }

        /// <summary>
        /// The ID and works detail ID are non-nullable ints, so a new instance reports 0 for both,
        /// and 0 can't be told apart from an ID that was never assigned.
        /// </summary>
        private int _creationInfo_id;
        public int CreationInfo_ID
        {
            get { return _creationInfo_id; }
            set { _creationInfo_id = value; }
        }
        private int _creationInfo_worksdetailID;
        public int CreationInfo_worksDetailID
        {
            get { return _creationInfo_worksdetailID; }
            set { _creationInfo_worksdetailID = value; }
        }
        private string _creationinfo_regid;
        public string CreationInfo_RegID
        {
            get { return _creationinfo_regid; }
            set { _creationinfo_regid = value; }
        }
        /// <summary>
        /// RegDate, SucessDate and FinishDate are kept as strings, so no format is checked and
        /// dates can't be compared or added without parsing them first; null and empty text are
        /// stored as given.
        /// </summary>
        private string _creationinfo_regdate;
        public string CreationInfo_RegDate
        {
            get { return _creationinfo_regdate; }
            set { _creationinfo_regdate = value; }
        }
        private string _creationinfo_regname;
        public string CreationInfo_RegName
        {
            get { return _creationinfo_regname; }
            set { _creationinfo_regname = value; }
        }
        private string _creationinfo_regtype;
        public string CreationInfo_RegType
        {
            get { return _creationinfo_regtype; }
            set { _creationinfo_regtype = value; }
        }
        private string _creationinfo_regcompname;
        public string CreationInfo_RegCompName
        {
            get { return _creationinfo_regcompname; }
            set { _creationinfo_regcompname = value; }
        }
        private string _creationinfo_sucessdate;
        public string CreationInfo_SucessDate
        {
            get { return _creationinfo_sucessdate; }
            set { _creationinfo_sucessdate = value; }
        }
        private string _creationinfo_finishdate;
        public string CreationInfo_FinishDate
        {
            get { return _creationinfo_finishdate; }
            set { _creationinfo_finishdate = value; }
        }
        private string _creationInfo_publish;

        public string CreationInfo_Publish
        {
            get { return _creationInfo_publish; }
            set { _creationInfo_publish = value; }
        }

        private int _creationInfo_adduserid;

        public int CreationInfo_AddUserID
        {
            get { return _creationInfo_adduserid; }
            set { _creationInfo_adduserid = value; }
        }
    }
}
