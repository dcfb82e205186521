/*
 * Handles the incoming-payment bank records of the filing module. Keyed CRUD, batch delete, counts
 * and paging forward to a private DAL instance with results returned unchanged. GetModelList
 * passes the first table of the DAL's GetList to DataTableToList, which has the DAL convert each
 * row and drops nulls. The extension region adds raw-SQL queries, lookup by number and date, and
 * several targeted updates. Each of these is a single pass-through, so the rules they keep are set
 * in the DAL.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
using oa_manage.DAL;
namespace oa_manage.BLL
{
    /// <summary>
    /// 电子印章-备案管理进账表
    /// </summary>
    public class ES_PlayMoney_Bank
    {
        private readonly oa_manage.DAL.ES_PlayMoney_Bank dal = new oa_manage.DAL.ES_PlayMoney_Bank();
        public ES_PlayMoney_Bank()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ES_PlayMoney_BankID)
        {
            return dal.Exists(ES_PlayMoney_BankID);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_PlayMoney_Bank model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(oa_manage.Model.ES_PlayMoney_Bank model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ES_PlayMoney_BankID)
        {

            return dal.Delete(ES_PlayMoney_BankID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string ES_PlayMoney_BankIDlist)
        {
            // The id list is one string handed to the DAL as is. Its separator and format are the
            // DAL's concern.
            return dal.DeleteList(ES_PlayMoney_BankIDlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_PlayMoney_Bank GetModel(int ES_PlayMoney_BankID)
        {

            return dal.GetModel(ES_PlayMoney_BankID);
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
        public List<oa_manage.Model.ES_PlayMoney_Bank> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Reads Tables[0] only. A null DataSet, or one with no tables, throws here.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 从DataTable中获得泛型列表;
        /// </summary>
        public List<oa_manage.Model.ES_PlayMoney_Bank> DataTableToList(DataTable dt)
        {
            List<oa_manage.Model.ES_PlayMoney_Bank> modelList = new List<oa_manage.Model.ES_PlayMoney_Bank>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                oa_manage.Model.ES_PlayMoney_Bank model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Conversion is left to the DAL, and null models are skipped, so the list may
                    // be shorter than the row count. An empty table gives an empty list.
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
            // Uses an empty condition string, leaving the meaning of a blank filter to the DAL.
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
            // The start and end indexes reach the DAL unvalidated. Negative or reversed values are
            // not caught at this layer.
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 绑定查询
        ///</summary>
        public DataSet GetSqlList(string sql)
        {
            // Forwards caller-built SQL text without any change or inspection.
            return dal.GetSqlList(sql);
        }
        /// <summary>
        /// 查询备案编号和收费日期
        /// </summary>
        public DataSet FindByInfo(string binknum, string binkdate, int flag, int binktype)
        {
            // binknum and binkdate stay strings, so their format is not checked here. flag and
            // binktype are plain ints whose meanings are defined by the DAL.
            return dal.FindByInfo(binknum, binkdate, flag, binktype);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool UpdateBinkInfo(oa_manage.Model.ES_PlayMoney_Bank model)
        {
            // A second update path beside Update. Which columns each one writes is decided in the
            // DAL, so pick between them by that.
            return dal.UpdateBinkInfo(model);
        }
        /// <summary>
        /// 修改未入账收费进账单的Regid
        /// </summary>
        public bool UpdateBinkRegid(string binkid)
        {
            // Takes the id as a string rather than an int and forwards it untouched.
            return dal.UpdateBinkRegid(binkid);
        }
        /// <summary>
        /// 根据regid更改备案状态
        /// </summary>
        public bool UpdateRewidByRegid(int rewid)
        {
            // Forwards rewid to the DAL and returns its bool unchanged.
            return dal.UpdateRewidByRegid(rewid);
        }
        #endregion  ExtensionMethod
    }
}
