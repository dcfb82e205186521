/*
 * Carries seven values for one record: one int, two int? values and four strings. Each is a
 * private field behind a public get/set property that does no checking, so the value set is the
 * value read back. Marking the class [Serializable] lets field-based serializers copy every
 * private field as it stands, including the two PassWord strings.
 */
using System;
namespace oa_manage.Model
{
    /// <summary>
    /// ES_Company_Account:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ES_Company_Account
    {
        /// <summary>
        /// The empty constructor leaves Company_Account_ID at 0, and every int? and string field at
        /// null, until a caller assigns them.
        /// </summary>
        public ES_Company_Account()
        { }
        #region Model
        private int _company_account_id;
        private string _company_account_govname;
        private string _company_account_govpassword;
        private int? _company_account_delflag;
        private int? _company_id;
        private string _company_account_bjname;
        private string _company_account_bjpassword;
        /// <summary>
        /// Company_Account_ID is a plain int, so an object whose ID was never set reports 0 rather
        /// than null, and callers cannot tell an unassigned key from a real 0.
        /// </summary>
        public int Company_Account_ID
        {
            set { _company_account_id = value; }
            get { return _company_account_id; }
        }
        public string Company_Account_GovName
        {
            set { _company_account_govname = value; }
            get { return _company_account_govname; }
        }
        public string Company_Account_GovPassWord
        {
            set { _company_account_govpassword = value; }
            get { return _company_account_govpassword; }
        }
        public int? Company_Account_Delflag
        {
            set { _company_account_delflag = value; }
            get { return _company_account_delflag; }
        }
        public int? Company_ID
        {
            set { _company_id = value; }
            get { return _company_id; }
        }
        public string Company_Account_BjName
        {
            set { _company_account_bjname = value; }
            get { return _company_account_bjname; }
        }
        public string Company_Account_BjPassWord
        {
            set { _company_account_bjpassword = value; }
            get { return _company_account_bjpassword; }
        }
        #endregion Model
    }
}
