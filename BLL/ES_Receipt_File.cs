/*
 * Serves receipt file records of seal processing. Add returns the DAL's int, Update, Delete and
 * DeleteList return its bool, and reads, counts and paging forward unchanged. GetModelList sends
 * the DAL's first result table to DataTableToList, which has the DAL map each row and skips null
 * results. UpdateByID sits outside the basic region as a second update path whose column choice is
 * made by the DAL.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
using oa_manage.DAL;
namespace oa_manage.BLL
{
    /// <summary>
    /// 电子印章-印章办理单文件表
    /// </summary>
    public class ES_Receipt_File
    {
        private readonly oa_manage.DAL.ES_Receipt_File dal = new oa_manage.DAL.ES_Receipt_File();
        public ES_Receipt_File()
        { }
        #region  BasicMethod
       
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Receipt_File model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(oa_manage.Model.ES_Receipt_File model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ES_Receipt_FileID)
        {

            return dal.Delete(ES_Receipt_FileID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string ES_Receipt_FileIDlist)
        {
            // The whole id list is passed as one string. How ids are separated is the DAL's rule.
            return dal.DeleteList(ES_Receipt_FileIDlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_Receipt_File GetModel(int ES_Receipt_FileID)
        {

            return dal.GetModel(ES_Receipt_FileID);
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
        public List<oa_manage.Model.ES_Receipt_File> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table is converted. A null DataSet, or one with no tables, throws
            // here.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 从DataTable中获得泛型列表;
        /// </summary>
        public List<oa_manage.Model.ES_Receipt_File> DataTableToList(DataTable dt)
        {
            List<oa_manage.Model.ES_Receipt_File> modelList = new List<oa_manage.Model.ES_Receipt_File>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                oa_manage.Model.ES_Receipt_File model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // A null from the DAL's row mapping is skipped, so fewer models than rows can
                    // come back. Zero rows give an empty list, not null.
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
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Sends an empty condition to GetList, so the DAL decides what a blank filter returns.
            return GetList("");
        }

        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Paging bounds go through unchecked. Their inclusivity and ordering are whatever the
            // DAL applies.
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

        #endregion  BasicMethod
        
		   /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool UpdateByID(oa_manage.Model.ES_Receipt_File model)
        {
            // A separate update from Update. Both take the same model type, and the DAL decides
            // which fields and key each one uses.
            return dal.UpdateByID(model);
        }
    }
}
