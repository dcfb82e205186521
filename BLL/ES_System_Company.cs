/*
 * Company records are handled by forwarding each call to a DAL.ES_System_Company instance. It
 * covers max-id and existence queries, create, update, single and batch delete, and filtered,
 * counted and paged reads. Two extension methods add a lookup by company name and a filtered query
 * for company contacts. Model lists come from the DAL's DataRowToModel with null results dropped,
 * so any change to column mapping belongs in the DAL.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
using oa_manage.DAL;
namespace oa_manage.BLL
{
    /// <summary>
    ///ES_System_Company
    /// </summary>
    public class ES_System_Company
    {
        /// <summary>
        /// One readonly DAL object per instance, shared by every method.
        /// </summary>
        private readonly oa_manage.DAL.ES_System_Company dal = new oa_manage.DAL.ES_System_Company();
        public ES_System_Company()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Returns whatever the DAL reports as the largest id; nothing is reserved here.
            return dal.GetMaxId();
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int Company_ID)
        {
            return dal.Exists(Company_ID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(oa_manage.Model.ES_System_Company model)
        {
            // Returns a bool here, unlike the int returned by Add in several sibling classes.
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(oa_manage.Model.ES_System_Company model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int Company_ID)
        {

            return dal.Delete(Company_ID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string Company_IDlist)
        {
            // The id-list string goes to the DAL unchanged.
            return dal.DeleteList(Company_IDlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_System_Company GetModel(int Company_ID)
        {

            return dal.GetModel(Company_ID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(Top, strWhere, filedOrder);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<oa_manage.Model.ES_System_Company> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the returned DataSet is converted.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把表转化成列表
        /// </summary>
        public List<oa_manage.Model.ES_System_Company> DataTableToList(DataTable dt)
        {
            List<oa_manage.Model.ES_System_Company> modelList = new List<oa_manage.Model.ES_System_Company>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                oa_manage.Model.ES_System_Company model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // A null mapping drops the row, so the list can be shorter than the table.
                    model = dal.DataRowToModel(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得所有数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Passes an empty filter string to the filtered GetList.
            return GetList("");
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // The paging arguments pass through unchanged.
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

        #endregion  BasicMethod

        #region   ExtensionMethod
        /// <summary>
        /// 根据公司名称检查公司是否存在
        /// </summary>
        /// <param name="name">公司名称</param>
        public int CheckExitByName(string name)
        {
            // The DAL's int result is returned directly, and the meaning of each value is decided
            // there.
            return dal.CheckExitByName(name);
        }
        /// <summary>
        /// 根据条件获得单位联系人信息
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        public DataSet GetListByid(string strWhere)
        {
            // The argument is a filter string passed unchanged, not a numeric id.
            return dal.GetListByid(strWhere);
        }
        #endregion
    }
}
