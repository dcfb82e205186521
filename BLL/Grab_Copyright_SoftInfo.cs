using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
namespace oa_manage.BLL
{
	/// <summary>
	/// Grab_Copyright_SoftInfo
	/// </summary>
	public class Grab_Copyright_SoftInfo
	{
		/// <summary>
		/// Sole field; all methods share it.
		/// </summary>
		private readonly oa_manage.DAL.Grab_Copyright_SoftInfo dal=new oa_manage.DAL.Grab_Copyright_SoftInfo();
		public Grab_Copyright_SoftInfo()
		{}
		#region  BasicMethod
        /// <summary>
        /// 是否存在该记录通过著作权登记号判断
        /// </summary>
        public bool Exists(string SoftInfo_RegID)
        {
            // Keyed by a string registration number, not the numeric ID used by GetModel and
            // Delete(int).
            return dal.Exists(SoftInfo_RegID);
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(oa_manage.Model.Grab_Copyright_SoftInfo model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(oa_manage.Model.Grab_Copyright_SoftInfo model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int SoftInfo_ID)
		{
			
			return dal.Delete(SoftInfo_ID);
		}
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string SoftInfo_RegID)
        {
            // The overload is chosen by argument type: a string goes here, an int goes to the
            // ID-based Delete above.
            return dal.Delete(SoftInfo_RegID);
        }
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.Grab_Copyright_SoftInfo GetModel(int SoftInfo_ID)
		{
			
			return dal.GetModel(SoftInfo_ID);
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
		public List<oa_manage.Model.Grab_Copyright_SoftInfo> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table is read; a DataSet without tables throws here.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获得数据实体
		/// </summary>
		public List<oa_manage.Model.Grab_Copyright_SoftInfo> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.Grab_Copyright_SoftInfo> modelList = new List<oa_manage.Model.Grab_Copyright_SoftInfo>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.Grab_Copyright_SoftInfo model;
				for (int n = 0; n < rowsCount; n++)
				{
                    // A null model is skipped, so the list never contains null entries.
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
			// The page bounds and sort order are passed on unchanged.
			return dal.GetListByPage(strWhere,orderby,startIndex,endIndex);
		}

		#endregion  BasicMethod
	}
}
