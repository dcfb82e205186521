namespace oa_manage.Model
{
    public class ES_CreatCopright
    {
        public ES_CreatCopright() { }

        private string _creatcopyright_approvaldate;
        private string _creatcopyright_author;
        private string _creatcopyright_categoriesid;
        private string _creatcopyright_creatname;
        private int _creatcopyright_id;
        private string _creatcopyright_publishedfirstdate;
        private string _creatcopyright_regid;
        private string _creatcopyright_successdate;
        private string _creatcopyright_typename;
        private string _creationInfo_publish;

        public string CreatCopyRight_ApprovalDate
        {
            get { return _creatcopyright_approvaldate; }
            set { _creatcopyright_approvaldate = value; }
        }

        public string CreatCopyRight_Author
        {
            get { return _creatcopyright_author; }
            set { _creatcopyright_author = value; }
        }

        public string CreatCopyRight_CreatName
        {
            get { return _creatcopyright_creatname; }
            set { _creatcopyright_creatname = value; }
        }

        /// <summary>
        /// CreatCopyRight_ID is the only int property and reads 0 on a new instance, while every
        /// string property starts as null.
        /// </summary>
        public int CreatCopyRight_ID
        {
            get { return _creatcopyright_id; }
            set { _creatcopyright_id = value; }
        }

        public string CreatCopyRight_PublishedFirstDate
        {
            get { return _creatcopyright_publishedfirstdate; }
            set { _creatcopyright_publishedfirstdate = value; }
        }

        public string CreatCopyRight_RegID
        {
            get { return _creatcopyright_regid; }
            set { _creatcopyright_regid = value; }
        }

        public string CreatCopyRight_SuccessDate
        {
            get { return _creatcopyright_successdate; }
            set { _creatcopyright_successdate = value; }
        }

        public string CreatCopyRight_TypeName
        {
            get { return _creatcopyright_typename; }
            set { _creatcopyright_typename = value; }
        }

        public string CreationInfo_Publish
        {
            get { return _creationInfo_publish; }
            set { _creationInfo_publish = value; }
        }
    }
}
