using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
using oa_manage.DAL;
namespace oa_manage.BLL
{
	/// <summary>
	///ES_SoftCopRight
	/// </summary>
	public class ES_SoftCopRight
	{
		/// <summary>
		/// One readonly DAL object per instance, used by all methods.
		/// </summary>
		private readonly oa_manage.DAL.ES_SoftCopRight dal=new oa_manage.DAL.ES_SoftCopRight();
		public ES_SoftCopRight()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return dal.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string SoftCopyRight_RegID)
		{
			// The key here is the registration id string, not the numeric row id used by GetModel
			// and Delete.
			return dal.Exists(SoftCopyRight_RegID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(oa_manage.Model.ES_SoftCopRight model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(oa_manage.Model.ES_SoftCopRight model)
		{
			// Update and Delete return nothing, so this layer gives no sign of whether a row
			// changed.
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int SoftCopyRight_ID)
		{			
			dal.Delete(SoftCopyRight_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_SoftCopRight GetModel(int SoftCopyRight_ID)
		{
			
			return dal.GetModel(SoftCopyRight_ID);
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
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<oa_manage.Model.ES_SoftCopRight> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the query result is mapped.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 把表转化成列表
		/// </summary>
		public List<oa_manage.Model.ES_SoftCopRight> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_SoftCopRight> modelList = new List<oa_manage.Model.ES_SoftCopRight>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_SoftCopRight model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new oa_manage.Model.ES_SoftCopRight();
					// An empty or NULL id is skipped and leaves the default value, while
					// non-numeric text makes int.Parse throw.
					if(dt.Rows[n]["SoftCopyRight_ID"].ToString()!="")
					{
						model.SoftCopyRight_ID=int.Parse(dt.Rows[n]["SoftCopyRight_ID"].ToString());
					}
					model.SoftCopyRight_RegID= dt.Rows[n]["SoftCopyRight_RegID"].ToString();
					model.SoftCopyRight_CategoriesID= dt.Rows[n]["SoftCopyRight_CategoriesID"].ToString();
					model.SoftCopyRight_SoftName= dt.Rows[n]["SoftCopyRight_SoftName"].ToString();
					model.SoftCopyRight_ShortName= dt.Rows[n]["SoftCopyRight_ShortName"].ToString();
					model.SoftCopyRight_Version= dt.Rows[n]["SoftCopyRight_Version"].ToString();
					model.SoftCopyRight_Author= dt.Rows[n]["SoftCopyRight_Author"].ToString();
					// Date columns are copied as text, so no date parse can fail here, and a NULL
					// value becomes "".
					model.SoftCopyRight_PublishedFirstDate= dt.Rows[n]["SoftCopyRight_PublishedFirstDate"].ToString();
					model.SoftCopyRight_ApprovalDate= dt.Rows[n]["SoftCopyRight_ApprovalDate"].ToString();
					model.SoftCopyRight_HtmlPath= dt.Rows[n]["SoftCopyRight_HtmlPath"].ToString();
					// Each row adds exactly one model.
					modelList.Add(model);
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
        /// 根据分类ID得到信息列表
        /// </summary>
        /// <param name="classid">分类的ID</param>
        /// <param name="num">条数</param>
        public DataSet GetNewsByClass(string classid, string num,string stime,string etime)
        {
            // All four arguments, including the row count num, are strings that go to the DAL
            // unparsed and unchecked.
            return dal.GetNewsByClass(classid, num,stime,etime);
        }
		#endregion  BasicMethod
	}
}
