/*
 * Business-layer access to customer call records. Each public method passes its arguments
 * unchanged to the matching method of one private DAL object and returns that result as is. Filter
 * strings, row counts and success flags therefore all come from the DAL, and nothing is validated
 * or cached here.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
using oa_manage.DAL;
namespace oa_manage.BLL
{
    /// <summary>
    /// 客户通话记录表
    /// </summary>
    public class ES_CustomerInformation_Call
    {
        /// <summary>
        /// Created once per BLL object and used by every method. The BLL keeps no other state.
        /// </summary>
        private readonly oa_manage.DAL.ES_CustomerInformation_Call dal = new oa_manage.DAL.ES_CustomerInformation_Call();
        public ES_CustomerInformation_Call()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_CustomerInformation_Call model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 获得前几行数据（Top 为 0 时返回全部）
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(Top, strWhere, filedOrder);
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        #endregion  BasicMethod

        /// <summary>
        /// 标记通话记录已回访（flag 回访状态，updatetime 回访时间）
        /// </summary>
        public bool Updatebyid(int flag, string updatetime, int id)
        {
            return dal.Updatebyid(flag, updatetime, id);
        }
    }
}
