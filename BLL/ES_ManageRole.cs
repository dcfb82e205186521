/*
 * Business-layer access to back-office roles. Every method forwards to one private DAL instance,
 * created with the object, and returns its result unchanged. The two extension queries split the
 * roles for a given user id into those not yet held and those already held.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
using oa_manage.DAL;
namespace oa_manage.BLL
{
    /// <summary>
    /// 后台管理角色表
    /// </summary>
    public class ES_ManageRole
    {
        private readonly oa_manage.DAL.ES_ManageRole dal = new oa_manage.DAL.ES_ManageRole();
        public ES_ManageRole()
        { }
        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_ManageRole model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据（只更新角色名称和描述）
        /// </summary>
        public bool Update(oa_manage.Model.ES_ManageRole model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_ManageRole GetModel(int ManageRole_ID)
        {
            return dal.GetModel(ManageRole_ID);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // The only filter passed is an empty string. The list returned is whatever the DAL's
            // filtered GetList yields when no caller condition is supplied.
            return dal.GetList("");
        }
        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 根据用户ID获取该用户尚未分配的角色
        /// </summary>
        public DataSet GetRoleListByUserID(int userid)
        {
            return dal.GetRoleListByUserID(userid);
        }
        /// <summary>
        /// 根据用户ID获取该用户已有的角色
        /// </summary>
        public DataSet GetUserRoleListByUserID(int userid)
        {
            return dal.GetUserRoleListByUserID(userid);
        }
        #endregion  ExtensionMethod
    }
}
