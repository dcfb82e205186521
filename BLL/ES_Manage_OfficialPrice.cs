/*
 * Holds the official seal price settings. Add, Update, Delete, DeleteList and GetModel take keys
 * or models and forward them to a private DAL instance, returning its int or bool untouched.
 * GetModelList takes the DAL's first result table and maps it in DataTableToList. That method
 * parses columns by name in this class, so the mapping must be kept in step with the table's
 * columns.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
using oa_manage.DAL;
namespace oa_manage.BLL
{
    /// <summary>
    /// 电子印章-基础设置印章官价表
    /// </summary>
    public class ES_Manage_OfficialPrice
    {
        private readonly oa_manage.DAL.ES_Manage_OfficialPrice dal = new oa_manage.DAL.ES_Manage_OfficialPrice();
        public ES_Manage_OfficialPrice()
        { }
        #region  BasicMethod
       
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Manage_OfficialPrice model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(oa_manage.Model.ES_Manage_OfficialPrice model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int officialPrice_ID)
        {

            return dal.Delete(officialPrice_ID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string officialPrice_IDlist)
        {
            // The ids arrive as one string and go to the DAL unchanged. How they are separated is
            // the DAL's rule.
            return dal.DeleteList(officialPrice_IDlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_Manage_OfficialPrice GetModel(int officialPrice_ID)
        {

            return dal.GetModel(officialPrice_ID);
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
        public List<oa_manage.Model.ES_Manage_OfficialPrice> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Maps Tables[0] only. A null DataSet, or one with no tables, throws here.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 从DataTable中获得泛型列表;
        /// </summary>
        public List<oa_manage.Model.ES_Manage_OfficialPrice> DataTableToList(DataTable dt)
        {
            List<oa_manage.Model.ES_Manage_OfficialPrice> modelList = new List<oa_manage.Model.ES_Manage_OfficialPrice>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                oa_manage.Model.ES_Manage_OfficialPrice model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // A new model is created per row, and each is added unconditionally, so every
                    // row produces one list item unless a parse throws.
                    model = new oa_manage.Model.ES_Manage_OfficialPrice();
                    // DBNull becomes an empty string via ToString, so the parse is skipped and
                    // officialPrice_ID keeps its constructed default. Non-numeric text throws
                    // FormatException and ends the whole conversion.
                    if (dt.Rows[n]["officialPrice_ID"].ToString() != "")
                    {
                        model.officialPrice_ID = int.Parse(dt.Rows[n]["officialPrice_ID"].ToString());
                    }
                    // A NULL name or remark is stored as an empty string rather than null.
                    model.officialPrice_Name = dt.Rows[n]["officialPrice_Name"].ToString();
                    if (dt.Rows[n]["officialPrice_Money"].ToString() != "")
                    {
                        // The money column goes through int.Parse, so text with a fraction such as
                        // "300.50" throws instead of being rounded.
                        model.officialPrice_Money = int.Parse(dt.Rows[n]["officialPrice_Money"].ToString());
                    }
                    if (dt.Rows[n]["officialPrice_Type"].ToString() != "")
                    {
                        model.officialPrice_Type = int.Parse(dt.Rows[n]["officialPrice_Type"].ToString());
                    }
                    model.officialPrice_Remark = dt.Rows[n]["officialPrice_Remark"].ToString();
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
            // Sends an empty condition string to GetList, so the DAL alone decides what comes
            // back.
            return GetList("");
        }

        #endregion  BasicMethod
    }
}
