/*
 * Serves speed-seal registration records through a private DAL instance. Add returns an int, while
 * Update, UpdateByID, Delete and DeleteList return the DAL's bool. There are two list queries
 * keyed by a condition string, GetList and GetListByid, plus counts and paging. GetModelList feeds
 * the first table from the DAL's GetList into DataTableToList, where the DAL maps each row and
 * null results are dropped.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
using oa_manage.DAL;
namespace oa_manage.BLL
{
    /// <summary>
    /// 电子印章-速成印章登记表
    /// </summary>
    public class ES_SpeedReg
    {
        private readonly oa_manage.DAL.ES_SpeedReg dal = new oa_manage.DAL.ES_SpeedReg();
        public ES_SpeedReg()
        { }
        #region  BasicMethod



        /// <summary>
        /// 获取最大的ID值
        /// </summary>
        public int GetMaxId()
        {
            // Returns the DAL's value unchanged. Nothing at this layer ties it to a following Add.
            return dal.GetMaxId();
        }


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int SpeedReg_ID)
        {
            return dal.Exists(SpeedReg_ID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_SpeedReg model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(oa_manage.Model.ES_SpeedReg model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool UpdateByID(oa_manage.Model.ES_SpeedReg model)
        {
            // A second update path next to Update. Which fields and key it writes is decided by
            // the DAL.
            return dal.UpdateByID(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int SpeedReg_ID)
        {

            return dal.Delete(SpeedReg_ID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string SpeedReg_IDlist)
        {
            // The ids travel as one string, and their format is set by the DAL.
            return dal.DeleteList(SpeedReg_IDlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_SpeedReg GetModel(int SpeedReg_ID)
        {

            return dal.GetModel(SpeedReg_ID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetListByid(string strWhere)
		{
			// Despite its name, this takes a condition string, not an int id, and forwards it
			// unchanged to a separate DAL query.
			return dal.GetListByid(strWhere);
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
        public List<oa_manage.Model.ES_SpeedReg> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is mapped. A null DataSet, or one with no tables, throws here.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 从DataTable中获得泛型列表;
        /// </summary>
        public List<oa_manage.Model.ES_SpeedReg> DataTableToList(DataTable dt)
        {
            List<oa_manage.Model.ES_SpeedReg> modelList = new List<oa_manage.Model.ES_SpeedReg>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                oa_manage.Model.ES_SpeedReg model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Row conversion is the DAL's job. Null models are skipped, so the list may
                    // have fewer items than dt has rows.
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
            // An empty condition string goes to GetList, so the DAL decides what comes back.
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
            // startIndex and endIndex pass through unchecked. Negative or reversed bounds are
            // handled, or not, by the DAL.
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

        #endregion  BasicMethod
    }
}
