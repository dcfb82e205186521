/*
 * Manages the annual-fee effect settings. Keyed Add, Update, Delete, DeleteList, GetModel and both
 * GetList overloads forward to a private DAL instance. DataTableToList builds each model in this
 * class rather than asking the DAL. It reads columns by name and parses the numeric ones, so any
 * change to the table's column names or types must be mirrored there. GetModelList feeds the DAL's
 * first result table into that mapping.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
using oa_manage.DAL;
namespace oa_manage.BLL
{
    /// <summary>
    /// 电子印章-基础设置备案效果年费表
    /// </summary>
    public class ES_Manage_Effects
    {
        private readonly oa_manage.DAL.ES_Manage_Effects dal = new oa_manage.DAL.ES_Manage_Effects();
        public ES_Manage_Effects()
        { }
        #region  BasicMethod
       
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Manage_Effects model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(oa_manage.Model.ES_Manage_Effects model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int effects_ID)
        {

            return dal.Delete(effects_ID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string effects_IDlist)
        {
            // The whole id list travels as one string to the DAL, unchanged. Its expected format
            // is set by the DAL.
            return dal.DeleteList(effects_IDlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_Manage_Effects GetModel(int effects_ID)
        {

            return dal.GetModel(effects_ID);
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
        public List<oa_manage.Model.ES_Manage_Effects> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is mapped. A null DataSet, or one without tables, throws here.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 从DataTable中获得泛型列表;
        /// </summary>
        public List<oa_manage.Model.ES_Manage_Effects> DataTableToList(DataTable dt)
        {
            List<oa_manage.Model.ES_Manage_Effects> modelList = new List<oa_manage.Model.ES_Manage_Effects>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                oa_manage.Model.ES_Manage_Effects model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // A new model is made for every row, and every row is added without a null
                    // check. The list length equals the row count unless a parse throws partway
                    // and aborts the whole call.
                    model = new oa_manage.Model.ES_Manage_Effects();
                    // A NULL column turns into an empty string through ToString, so the parse is
                    // skipped and the property keeps the value the model was constructed with.
                    // Non-numeric text makes int.Parse throw FormatException.
                    if (dt.Rows[n]["effects_ID"].ToString() != "")
                    {
                        model.effects_ID = int.Parse(dt.Rows[n]["effects_ID"].ToString());
                    }
                    model.effects_Grade = dt.Rows[n]["effects_Grade"].ToString();
                    if (dt.Rows[n]["effects_LeastProfit"].ToString() != "")
                    {
                        // int.Parse accepts whole numbers only. Text such as "1500.00" throws
                        // here, whereas the decimal parse used for effects_Rate would accept it.
                        model.effects_LeastProfit = int.Parse(dt.Rows[n]["effects_LeastProfit"].ToString());
                    }
                    if (dt.Rows[n]["effects_MaxProfit"].ToString() != "")
                    {
                        model.effects_MaxProfit = int.Parse(dt.Rows[n]["effects_MaxProfit"].ToString());
                    }
                    if (dt.Rows[n]["effects_Rate"].ToString() != "")
                    {
                        // Parsed as decimal so the fraction survives; for example, text "0.15"
                        // becomes 0.15m.
                        model.effects_Rate = decimal.Parse(dt.Rows[n]["effects_Rate"].ToString());
                    }
                    // String columns are copied with no emptiness check. A NULL becomes an empty
                    // string, not null.
                    model.effects_Remark = dt.Rows[n]["effects_Remark"].ToString();
                    if (dt.Rows[n]["effects_Pay"].ToString() != "")
                    {
                        model.effects_Pay = int.Parse(dt.Rows[n]["effects_Pay"].ToString());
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
            // Passes an empty condition to GetList, so the DAL decides what a blank filter
            // returns.
            return GetList("");
        }

        #endregion  BasicMethod
    }
}
