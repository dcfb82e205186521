/*
 * Holds one file entry linked to a compact record: an int ID, a nullable compact ID, a source info
 * string and a nullable timestamp. Each property only reads or writes its private field, and
 * [Serializable] lets formatters that require the attribute copy the whole object.
 */
using System;

namespace oa_manage.Model
{
        /// <summary>
        /// ES_Compact_File:实体类
        /// </summary>
        [Serializable]
        public class ES_Compact_File
        {
            public ES_Compact_File()
            { }
            #region Model
            private int _es_compact_file_id;
            /// <summary>
            /// CompactID and DateTime are nullable, so on a new instance both are null rather than
            /// 0 or DateTime.MinValue, which lets callers tell a value that was never set from a
            /// real one.
            /// </summary>
            private int? _es_compact_file_compactid;
            private string _es_compact_file_srcinfo;
            private DateTime? _es_compact_file_datetime;
            public int ES_Compact_File_ID
            {
                set { _es_compact_file_id = value; }
                get { return _es_compact_file_id; }
            }
            public int? ES_Compact_File_CompactID
            {
                set { _es_compact_file_compactid = value; }
                get { return _es_compact_file_compactid; }
            }
            public string ES_Compact_File_Srcinfo
            {
                set { _es_compact_file_srcinfo = value; }
                get { return _es_compact_file_srcinfo; }
            }
            public DateTime? ES_Compact_File_DateTime
            {
                set { _es_compact_file_datetime = value; }
                get { return _es_compact_file_datetime; }
            }
            #endregion Model
        }
}
