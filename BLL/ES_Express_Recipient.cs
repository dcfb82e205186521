/*
 * Serves recipient records of express waybills by forwarding keyed calls to a private DAL
 * instance. Add returns the DAL's int, while Update and Delete return its bool. GetModelList runs
 * the DAL's GetList and feeds the first table into DataTableToList, which asks the DAL to convert
 * each row and skips nulls. GetSqlList hands a caller-built SQL string to the DAL untouched, so
 * the caller is responsible for its contents.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
using oa_manage.DAL;
namespace oa_manage.BLL
{
    /// <summary>
    /// 电子印章-快递单收货人表
    /// </summary>
    public class ES_Express_Recipient
    {
        private readonly oa_manage.DAL.ES_Express_Recipient dal = new oa_manage.DAL.ES_Express_Recipient();
        public ES_Express_Recipient()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Express_Recipient model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(oa_manage.Model.ES_Express_Recipient model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int Recipients_ID)
        {

            return dal.Delete(Recipients_ID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_Express_Recipient GetModel(int Recipients_ID)
        {

            return dal.GetModel(Recipients_ID);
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
        public List<oa_manage.Model.ES_Express_Recipient> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table is read. A null DataSet, or an empty Tables collection, throws
            // at this point.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 从DataTable中获得泛型列表;
        /// </summary>
        public List<oa_manage.Model.ES_Express_Recipient> DataTableToList(DataTable dt)
        {
            List<oa_manage.Model.ES_Express_Recipient> modelList = new List<oa_manage.Model.ES_Express_Recipient>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                oa_manage.Model.ES_Express_Recipient model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // A row that the DAL maps to null is left out, so the result may hold fewer
                    // items than dt has rows. Zero rows give an empty list.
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
            // Forwards an empty condition through GetList, leaving the meaning of a blank filter
            // to the DAL.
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
            // startIndex and endIndex go to the DAL as given. Nothing here checks their range or
            // whether startIndex comes before endIndex.
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

        #endregion  BasicMethod
        /// <summary>
       /// 绑定查询
       ///</summary>
        public DataSet GetSqlList(string sql)
        {
            // The SQL text reaches the DAL exactly as passed. This layer neither builds nor
            // inspects it.
            return dal.GetSqlList(sql);
        }
  
        
    }
}
