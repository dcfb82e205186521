/*
 * Software price records are forwarded to a DAL.ES_Manage_SoftPrice instance, and query tables are
 * mapped into models here. Each row's id, name, lowest price and remark columns are read. This
 * class has no count or paging methods.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
using oa_manage.DAL;
namespace oa_manage.BLL
{
	/// <summary>
	///ES_Manage_SoftPrice
	/// </summary>
	public class ES_Manage_SoftPrice
	{
		/// <summary>
		/// A single readonly DAL object is used by every method.
		/// </summary>
		private readonly oa_manage.DAL.ES_Manage_SoftPrice dal=new oa_manage.DAL.ES_Manage_SoftPrice();
		public ES_Manage_SoftPrice()
		{}
		#region  BasicMethod


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(oa_manage.Model.ES_Manage_SoftPrice model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(oa_manage.Model.ES_Manage_SoftPrice model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int SoftPrice_ID)
		{
			
			return dal.Delete(SoftPrice_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string SoftPrice_IDlist)
		{
			return dal.DeleteList(SoftPrice_IDlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_Manage_SoftPrice GetModel(int SoftPrice_ID)
		{
			
			return dal.GetModel(SoftPrice_ID);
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
		public List<oa_manage.Model.ES_Manage_SoftPrice> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the result is mapped.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 把表转化成列表
		/// </summary>
		public List<oa_manage.Model.ES_Manage_SoftPrice> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_Manage_SoftPrice> modelList = new List<oa_manage.Model.ES_Manage_SoftPrice>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_Manage_SoftPrice model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new oa_manage.Model.ES_Manage_SoftPrice();
					// An empty or NULL id is skipped and leaves the default value.
					if(dt.Rows[n]["SoftPrice_ID"].ToString()!="")
					{
						model.SoftPrice_ID=int.Parse(dt.Rows[n]["SoftPrice_ID"].ToString());
					}
					model.SoftPrice_Name= dt.Rows[n]["SoftPrice_Name"].ToString();
					if(dt.Rows[n]["SoftPrice_LowPrice"].ToString()!="")
					{
						// The lowest price is parsed with int.Parse, so decimal text such as
						// "12.5" throws FormatException and stops the whole conversion. An empty
						// value leaves the default.
						model.SoftPrice_LowPrice=int.Parse(dt.Rows[n]["SoftPrice_LowPrice"].ToString());
					}
					model.SoftPrice_Remark= dt.Rows[n]["SoftPrice_Remark"].ToString();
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
			// An empty filter string is passed to the single-argument GetList.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
