/*
 * Business-layer access to image records of received documents. Listing forwards a raw filter
 * string to the DAL. Deleting removes one image record by its id and returns the DAL's success
 * flag unchanged.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
using oa_manage.DAL;
namespace oa_manage.BLL
{
    /// <summary>
    /// 商标收文影印件表
    /// </summary>
    public class ES_ShangBiao_ReciveFile
    {
        private readonly oa_manage.DAL.ES_ShangBiao_ReciveFile dal = new oa_manage.DAL.ES_ShangBiao_ReciveFile();
        public ES_ShangBiao_ReciveFile()
        { }
        #region  BasicMethod

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        #endregion  BasicMethod

        /// <summary>
        /// 删除一张收文图片
        /// </summary>
        public bool DelImgFile(int id)
        {
            return dal.DelImgFile(id);
        }
    }
}
