/*
 * Holds one received-file record: a serial number, an image source string, an upload date and
 * uploader, a flag, a reviewer with a review date, and a count string. Every property passes
 * straight through to its private field, so no link between the upload values and the review
 * values is enforced. The class is [Serializable].
 */
using System;

namespace oa_manage.Model
{
        /// <summary>
        /// ES_ShangBiao_ReciveFile:实体类
        /// </summary>
        [Serializable]
        public class ES_ShangBiao_ReciveFile
        {
            public ES_ShangBiao_ReciveFile()
            { }
            #region Model
            private int _es_shangbiao_recivefile_id;
            private string _es_shangbiao_recivefile_serialnum;
            private string _es_shangbiao_recivefile_imgsrc;
            private DateTime? _es_shangbiao_recivefile_update;
            /// <summary>
            /// UpUserName is an int?, so it stores a number, not a name, and assigning a string to
            /// it won't compile.
            /// </summary>
            private int? _es_shangbiao_recivefile_upusername;
            /// <summary>
            /// Flag accepts any int or null. No states or transitions are defined here, so whatever
            /// changes a record's state sets this value directly.
            /// </summary>
            private int? _es_shangbiao_recivefile_flag;
            private int? _es_shangbiao_recivefile_reviewuser;
            private DateTime? _es_shangbiao_recivefile_reviewdate;
            /// <summary>
            /// Count is stored as a string. Reading it as a number needs int.Parse or TryParse, and
            /// Parse throws on null or empty text.
            /// </summary>
            private string _es_shangbiao_recivefile_count;
            public int ES_ShangBiao_ReciveFile_ID
            {
                set { _es_shangbiao_recivefile_id = value; }
                get { return _es_shangbiao_recivefile_id; }
            }
            public string ES_ShangBiao_ReciveFile_SerialNum
            {
                set { _es_shangbiao_recivefile_serialnum = value; }
                get { return _es_shangbiao_recivefile_serialnum; }
            }
            public string ES_ShangBiao_ReciveFile_Imgsrc
            {
                set { _es_shangbiao_recivefile_imgsrc = value; }
                get { return _es_shangbiao_recivefile_imgsrc; }
            }
            public DateTime? ES_ShangBiao_ReciveFile_UpDate
            {
                set { _es_shangbiao_recivefile_update = value; }
                get { return _es_shangbiao_recivefile_update; }
            }
            public int? ES_ShangBiao_ReciveFile_UpUserName
            {
                set { _es_shangbiao_recivefile_upusername = value; }
                get { return _es_shangbiao_recivefile_upusername; }
            }
            public int? ES_ShangBiao_ReciveFile_Flag
            {
                set { _es_shangbiao_recivefile_flag = value; }
                get { return _es_shangbiao_recivefile_flag; }
            }
            public int? ES_ShangBiao_ReciveFile_ReviewUser
            {
                set { _es_shangbiao_recivefile_reviewuser = value; }
                get { return _es_shangbiao_recivefile_reviewuser; }
            }
            public DateTime? ES_ShangBiao_ReciveFile_ReviewDate
            {
                set { _es_shangbiao_recivefile_reviewdate = value; }
                get { return _es_shangbiao_recivefile_reviewdate; }
            }
            public string ES_ShangBiao_ReciveFile_Count
            {
                set { _es_shangbiao_recivefile_count = value; }
                get { return _es_shangbiao_recivefile_count; }
            }
            #endregion Model
        }
}
