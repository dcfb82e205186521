/*
 * Holds eighteen values for one record as private fields behind get/set properties that pass
 * values through unchanged. Company_ID is the only non-nullable member and starts at 0; all
 * strings and nullable numbers and dates start null. The four Company_Delivery members are
 * separate strings with no shared structure, so each must be set on its own. [Serializable] lets
 * field-based serializers copy every field.
 */
using System;
namespace oa_manage.Model
{
    /// <summary>
    /// ES_System_Company:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ES_System_Company
    {
        public ES_System_Company()
        { }
        #region Model
        private int _company_id;
        private string _company_name;
        private string _company_abridgename;
        private string _company_address;
        private string _company_legal;
        /// <summary>
        /// decimal? keeps Company_RegCapital exact in base ten. Null means unset, which differs
        /// from 0.
        /// </summary>
        private decimal? _company_regcapital;
        /// <summary>
        /// Company_Establish and Company_AddTime are independent DateTime? values, and no order
        /// between them is enforced.
        /// </summary>
        private DateTime? _company_establish;
        private string _company_regnum;
        /// <summary>
        /// Company_Scanning holds a string only; no file is read or checked here.
        /// </summary>
        private string _company_scanning;
        private string _company_notes;
        /// <summary>
        /// Company_GeneralTaxpayer is an int?, not a bool, so values other than 0 and 1 are
        /// accepted and stored as given.
        /// </summary>
        private int? _company_generaltaxpayer;
        private DateTime? _company_addtime;
        private int? _company_delflag;
        private string _company_delivery_name;
        /// <summary>
        /// Company_Delivery_Tel and Company_Delivery_Phone are separate strings, so each keeps its
        /// own formatting, spaces and dashes included.
        /// </summary>
        private string _company_delivery_tel;
        private string _company_delivery_phone;
        private string _company_delivery_address;
        /// <summary>
        /// Company_ManageUser_ID is an int? number with no object reference, so it links to other
        /// data only by value.
        /// </summary>
        private int? _company_manageuser_id;
        /// <summary>
        /// An unset Company_ID reads 0, so callers cannot tell an unassigned key from a real 0.
        /// </summary>
        public int Company_ID
        {
            set { _company_id = value; }
            get { return _company_id; }
        }
        public string Company_Name
        {
            set { _company_name = value; }
            get { return _company_name; }
        }
        public string Company_AbridgeName
        {
            set { _company_abridgename = value; }
            get { return _company_abridgename; }
        }
        public string Company_Address
        {
            set { _company_address = value; }
            get { return _company_address; }
        }
        public string Company_Legal
        {
            set { _company_legal = value; }
            get { return _company_legal; }
        }
        public decimal? Company_RegCapital
        {
            set { _company_regcapital = value; }
            get { return _company_regcapital; }
        }
        public DateTime? Company_Establish
        {
            set { _company_establish = value; }
            get { return _company_establish; }
        }
        public string Company_RegNum
        {
            set { _company_regnum = value; }
            get { return _company_regnum; }
        }
        public string Company_Scanning
        {
            set { _company_scanning = value; }
            get { return _company_scanning; }
        }
        public string Company_Notes
        {
            set { _company_notes = value; }
            get { return _company_notes; }
        }
        public int? Company_GeneralTaxpayer
        {
            set { _company_generaltaxpayer = value; }
            get { return _company_generaltaxpayer; }
        }
        public DateTime? Company_AddTime
        {
            set { _company_addtime = value; }
            get { return _company_addtime; }
        }
        public int? Company_Delflag
        {
            set { _company_delflag = value; }
            get { return _company_delflag; }
        }
        public string Company_Delivery_Name
        {
            set { _company_delivery_name = value; }
            get { return _company_delivery_name; }
        }
        public string Company_Delivery_Tel
        {
            set { _company_delivery_tel = value; }
            get { return _company_delivery_tel; }
        }
        public string Company_Delivery_Phone
        {
            set { _company_delivery_phone = value; }
            get { return _company_delivery_phone; }
        }
        public string Company_Delivery_Address
        {
            set { _company_delivery_address = value; }
            get { return _company_delivery_address; }
        }
        public int? Company_ManageUser_ID
        {
            set { _company_manageuser_id = value; }
            get { return _company_manageuser_id; }
        }
        #endregion Model
    }
}
