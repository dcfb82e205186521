/*
 * Links one role to one page module and the permission value granted for it, as four get/set
 * properties over private fields with no checks.
 */
using System;
using System.Data.SqlClient;
namespace oa_manage.Model
{
	/// <summary>
	/// 角色系统模块对应表
	/// </summary>
	[Serializable]
	public class ES_Manage_Role_Module_Maping
	{
		public ES_Manage_Role_Module_Maping()
		{}
		#region Model
		private int _manage_role_module_maping_id;
		private int? _managerole_id;
		private string _module_pagecode;
		/// <summary>
		/// Permissions are kept as a single string, so the code that reads it decides how the set
		/// is encoded and parsed.
		/// </summary>
		private string _managepermissions_value;
		/// <summary>
		/// 系统编号
		/// </summary>
		public int Manage_Role_Module_Maping_ID
		{
			set{ _manage_role_module_maping_id=value;}
			get{return _manage_role_module_maping_id;}
		}
		/// <summary>
		/// 角色ID
		/// </summary>
		public int? ManageRole_ID
		{
			set{ _managerole_id=value;}
			get{return _managerole_id;}
		}
		/// <summary>
		/// 模块代码
		/// </summary>
		public string Module_PageCode
		{
			set{ _module_pagecode=value;}
			get{return _module_pagecode;}
		}
		/// <summary>
		/// 权限集合值
		/// </summary>
		public string ManagePermissions_Value
		{
			set{ _managepermissions_value=value;}
			get{return _managepermissions_value;}
		}
		#endregion Model

	}
}
