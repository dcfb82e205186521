/*
 * Serves page-function (module) records. GetMaxId, Exists, Add, Update, Delete, GetModel and both
 * GetList overloads forward to a private DAL instance. Update and Delete return void, so callers
 * get no success flag from them. DataTableToList maps rows in this class, parsing the id, parent
 * id, flag and order columns as ints. The extension methods pass path, class-kind and update
 * arguments straight to DAL queries.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
using oa_manage.DAL;
namespace oa_manage.BLL
{
    /// <summary>
    /// 电子印章-页面功能表
    /// </summary>
    public class ES_Module
    {
        private readonly oa_manage.DAL.ES_Module dal = new oa_manage.DAL.ES_Module();
        public ES_Module()
        { }
        #region  BasicMethod
        /// <summary>
        /// 获取最大的ID值
        /// </summary>
        public int GetMaxId()
        {
            // Returns the DAL's value as is. Nothing at this layer connects it to a later Add.
            return dal.GetMaxId();
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int Module_ID)
        {
            return dal.Exists(Module_ID);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Module model)
        {
           return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(oa_manage.Model.ES_Module model)
        {
            // The DAL's outcome is not passed back. A caller learns of failure only if the DAL
            // throws.
            dal.Update(model);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int Module_ID)
        {
            // Like Update, this gives no result, so a missing Module_ID is silent here unless the
            // DAL throws.
            dal.Delete(Module_ID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_Module GetModel(int Module_ID)
        {
            return dal.GetModel(Module_ID);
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
        public List<oa_manage.Model.ES_Module> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table is mapped. A null DataSet, or no tables, throws here.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 从DataTable中获得泛型列表;
        /// </summary>
        public List<oa_manage.Model.ES_Module> DataTableToList(DataTable dt)
        {
            List<oa_manage.Model.ES_Module> modelList = new List<oa_manage.Model.ES_Module>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                oa_manage.Model.ES_Module model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // A new model for each row, added without a null check, so the list length
                    // matches the row count.
                    model = new oa_manage.Model.ES_Module();
                    // An empty string, which is how a NULL column reads after ToString, skips the
                    // parse and leaves the model's default. Any other non-numeric text throws
                    // FormatException.
                    if (dt.Rows[n]["Module_ID"].ToString() != "")
                    {
                        model.Module_ID = int.Parse(dt.Rows[n]["Module_ID"].ToString());
                    }
                    if (dt.Rows[n]["Module_ParentID"].ToString() != "")
                    {
                        // The parent id is parsed the same way. A NULL parent leaves the property
                        // at its constructed value, which callers must not confuse with a real id.
                        model.Module_ParentID = int.Parse(dt.Rows[n]["Module_ParentID"].ToString());
                    }
                    // Text columns are copied directly. NULL becomes an empty string.
                    model.Module_PageCode = dt.Rows[n]["Module_PageCode"].ToString();
                    model.Module_Name = dt.Rows[n]["Module_Name"].ToString();
                    model.Module_Directory = dt.Rows[n]["Module_Directory"].ToString();
                    // Module_IsSystem, Module_Close and Module_OrderLevel are read as ints. Text
                    // such as "true" or "1.0" would make int.Parse throw.
                    if (dt.Rows[n]["Module_IsSystem"].ToString() != "")
                    {
                        model.Module_IsSystem = int.Parse(dt.Rows[n]["Module_IsSystem"].ToString());
                    }
                    if (dt.Rows[n]["Module_Close"].ToString() != "")
                    {
                        model.Module_Close = int.Parse(dt.Rows[n]["Module_Close"].ToString());
                    }
                    if (dt.Rows[n]["Module_OrderLevel"].ToString() != "")
                    {
                        model.Module_OrderLevel = int.Parse(dt.Rows[n]["Module_OrderLevel"].ToString());
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Forwards an empty condition string to GetList. The DAL defines what that returns.
            return GetList("");
        }

        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// Passes the path to the DAL and returns its string result unchanged.
        /// </summary>
        public string GetClassListByModulePath(string Module_Path)
        {
            return dal.GetClassListByModulePath(Module_Path);
        }
        /// <summary>
        /// 根据工作类型取分和其下的分类
        /// </summary>
        public DataSet GetClassList(int ClassKind)
        {
            // ClassKind is forwarded as an int. Its meaning lives in the DAL's query.
            return dal.GetClassList(ClassKind);
        }
        /// <summary>
        /// Despite the name, this returns the DataSet the DAL produces. The four arguments are
        /// passed in the order received, including iscolse under that name.
        /// </summary>
        public DataSet UpdateInfo(string name, string columnpath, int iscolse, int moduleid)
        {
            return dal.UpdateInfo(name, columnpath, iscolse, moduleid);
        }
        #endregion  ExtensionMethod
    }
}
