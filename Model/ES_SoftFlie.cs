/*
 * Holds nine values for one record as private fields behind get/set properties that do no checks.
 * SoftFlie_AddTime and SoftFlie_ChangeTime are independent DateTime? members, so changing other
 * properties never updates SoftFlie_ChangeTime. [Serializable] lets field-based serializers copy
 * all nine fields.
 */
using System;
namespace oa_manage.Model
{
    /// <summary>
    /// ES_SoftFlie:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ES_SoftFlie
    {
        public ES_SoftFlie()
        { }
        #region Model
        private int _softflie_id;
        private string _softflie_name;
        /// <summary>
        /// SoftFlie_Path, SoftFlie_Name and SoftFlie_Type are separate strings; nothing keeps them
        /// consistent with each other or with a real file.
        /// </summary>
        private string _softflie_path;
        private string _softflie_type;
        /// <summary>
        /// SoftFlie_Size is an int?, so it cannot exceed int.MaxValue (2,147,483,647). A larger
        /// count cannot be held without overflow.
        /// </summary>
        private int? _softflie_size;
        private DateTime? _softflie_addtime;
        private DateTime? _softflie_changetime;
        private int? _softflie_delflag;
        /// <summary>
        /// SoftReg_ID uses a different prefix from the SoftFlie members and is an int? with no
        /// object reference.
        /// </summary>
        private int? _softreg_id;
        public int SoftFlie_ID
        {
            set { _softflie_id = value; }
            get { return _softflie_id; }
        }
        public string SoftFlie_Name
        {
            set { _softflie_name = value; }
            get { return _softflie_name; }
        }
        public string SoftFlie_Path
        {
            set { _softflie_path = value; }
            get { return _softflie_path; }
        }
        public string SoftFlie_Type
        {
            set { _softflie_type = value; }
            get { return _softflie_type; }
        }
        public int? SoftFlie_Size
        {
            set { _softflie_size = value; }
            get { return _softflie_size; }
        }
        public DateTime? SoftFlie_AddTime
        {
            set { _softflie_addtime = value; }
            get { return _softflie_addtime; }
        }
        public DateTime? SoftFlie_ChangeTime
        {
            set { _softflie_changetime = value; }
            get { return _softflie_changetime; }
        }
        public int? SoftFlie_Delflag
        {
            set { _softflie_delflag = value; }
            get { return _softflie_delflag; }
        }
        public int? SoftReg_ID
        {
            set { _softreg_id = value; }
            get { return _softreg_id; }
        }
        #endregion Model
    }
}
