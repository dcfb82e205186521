using System;

namespace oa_manage.Model
{
        /// <summary>
        /// ES_SoftCopRight:实体类
        /// </summary>
        [Serializable]
        public class ES_SoftCopRight
        {
            public ES_SoftCopRight()
            { }
            #region Model
            private int _softcopyright_id;
            /// <summary>
            /// RegID and CategoriesID are strings, so leading zeros and non-digit characters are
            /// kept. String equality compares them character by character, not as numbers, so "007"
            /// and "7" differ.
            /// </summary>
            private string _softcopyright_regid;
            private string _softcopyright_categoriesid;
            private string _softcopyright_softname;
            private string _softcopyright_shortname;
            private string _softcopyright_version;
            private string _softcopyright_author;
            /// <summary>
            /// PublishedFirstDate and ApprovalDate are strings, so sorting them as text matches
            /// date order only when every value uses the same fixed-width format, such as
            /// yyyy-MM-dd.
            /// </summary>
            private string _softcopyright_publishedfirstdate;
            private string _softcopyright_approvaldate;
            /// <summary>
            /// HtmlPath is stored as a plain string; this class neither resolves it nor checks that
            /// anything exists at that path.
            /// </summary>
            private string _softcopyright_htmlpath;
            public int SoftCopyRight_ID
            {
                set { _softcopyright_id = value; }
                get { return _softcopyright_id; }
            }
            public string SoftCopyRight_RegID
            {
                set { _softcopyright_regid = value; }
                get { return _softcopyright_regid; }
            }
            public string SoftCopyRight_CategoriesID
            {
                set { _softcopyright_categoriesid = value; }
                get { return _softcopyright_categoriesid; }
            }
            public string SoftCopyRight_SoftName
            {
                set { _softcopyright_softname = value; }
                get { return _softcopyright_softname; }
            }
            public string SoftCopyRight_ShortName
            {
                set { _softcopyright_shortname = value; }
                get { return _softcopyright_shortname; }
            }
            public string SoftCopyRight_Version
            {
                set { _softcopyright_version = value; }
                get { return _softcopyright_version; }
            }
            public string SoftCopyRight_Author
            {
                set { _softcopyright_author = value; }
                get { return _softcopyright_author; }
            }
            public string SoftCopyRight_PublishedFirstDate
            {
                set { _softcopyright_publishedfirstdate = value; }
                get { return _softcopyright_publishedfirstdate; }
            }
            public string SoftCopyRight_ApprovalDate
            {
                set { _softcopyright_approvaldate = value; }
                get { return _softcopyright_approvaldate; }
            }
            public string SoftCopyRight_HtmlPath
            {
                set { _softcopyright_htmlpath = value; }
                get { return _softcopyright_htmlpath; }
            }
            #endregion Model
        }
}
