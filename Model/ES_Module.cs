/*
 * Holds one module entry as a serializable set of properties over private fields. Entries form a
 * hierarchy only when callers follow Module_ParentID to another entry's Module_ID; nothing here
 * walks or checks that link. The flag-like members are int? rather than bool, so any integer or
 * null can be stored in them.
 */
using System;

namespace oa_manage.Model
{
    /// <summary>
    /// ES_Module:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ES_Module
    {
        public ES_Module()
        { }
        #region Model
        private int _module_id;
        private int? _module_parentid;
        private string _module_pagecode;
        private string _module_name;
        private string _module_directory;
        private int? _module_issystem;
        private int? _module_close;
        private int? _module_orderlevel;
        /// <summary>
        /// 模块ID
        /// </summary>
        public int Module_ID
        {
            set { _module_id = value; }
            get { return _module_id; }
        }
        /// <summary>
        /// 上级模块编号
        /// </summary>
        public int? Module_ParentID
        {
            // Nullable, so an entry may carry no parent value. Nothing here rejects a parent ID
            // equal to the entry's own ID or one that matches no entry.
            set { _module_parentid = value; }
            get { return _module_parentid; }
        }
        /// <summary>
        /// 页面编号
        /// </summary>
        public string Module_PageCode
        {
            set { _module_pagecode = value; }
            get { return _module_pagecode; }
        }
        /// <summary>
        /// 模块名称
        /// </summary>
        public string Module_Name
        {
            set { _module_name = value; }
            get { return _module_name; }
        }
        /// <summary>
        /// 页面目录
        /// </summary>
        public string Module_Directory
        {
            set { _module_directory = value; }
            get { return _module_directory; }
        }
        /// <summary>
        /// 系统模块
        /// </summary>
        public int? Module_IsSystem
        {
            // Typed int? instead of bool, so tests should compare against specific values rather
            // than assume only two states, and must also handle null.
            set { _module_issystem = value; }
            get { return _module_issystem; }
        }
        /// <summary>
        /// 是否停用
        /// </summary>
        public int? Module_Close
        {
            set { _module_close = value; }
            get { return _module_close; }
        }
        /// <summary>
        /// 模块级别
        /// </summary>
        public int? Module_OrderLevel
        {
            // The order level is a nullable int, so code sorting by it must decide where entries
            // holding null are placed.
            set { _module_orderlevel = value; }
            get { return _module_orderlevel; }
        }
        #endregion Model
    }
}
