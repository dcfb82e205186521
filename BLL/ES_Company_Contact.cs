/*
 * Company contact records go through a DAL.ES_Company_Contact instance for id lookups, existence
 * checks, inserts, updates, deletes and filtered queries. Unlike several sibling classes, this
 * class maps rows to models itself. GetModelList queries through the DAL, and DataTableToList
 * reads each named column, parsing the numeric ones with int.Parse. Update and Delete return
 * nothing, so callers get no success flag from this layer.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
using oa_manage.DAL;
namespace oa_manage.BLL
{
    /// <summary>
    /// 公司联系
    /// </summary>
    public class ES_Company_Contact
    {
        /// <summary>
        /// This single readonly DAL object is shared by every method of the instance.
        /// </summary>
        private readonly oa_manage.DAL.ES_Company_Contact dal=new oa_manage.DAL.ES_Company_Contact();
        public ES_Company_Contact()
        { }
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
		public bool Exists(int Company_Contact_ID)
		{
			return dal.Exists(Company_Contact_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(oa_manage.Model.ES_Company_Contact model)
		{
			// The DAL's int result is returned unchanged, and its meaning is set there.
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(oa_manage.Model.ES_Company_Contact model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int Company_Contact_ID)
		{			
			dal.Delete(Company_Contact_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_Company_Contact GetModel(int Company_Contact_ID)
		{
			
			return dal.GetModel(Company_Contact_ID);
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
		public List<oa_manage.Model.ES_Company_Contact> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the query result is mapped.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 把表转化成列表
		/// </summary>
		public List<oa_manage.Model.ES_Company_Contact> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_Company_Contact> modelList = new List<oa_manage.Model.ES_Company_Contact>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_Company_Contact model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new oa_manage.Model.ES_Company_Contact();
					// A NULL column becomes "" through ToString, so the parse is skipped and the
					// model keeps its default value. A non-numeric value makes int.Parse throw,
					// which aborts the whole list.
					if(dt.Rows[n]["Company_Contact_ID"].ToString()!="")
					{
						model.Company_Contact_ID=int.Parse(dt.Rows[n]["Company_Contact_ID"].ToString());
					}
					// Text columns are copied without a check, and a NULL value becomes "".
					model.Company_Contact_Name= dt.Rows[n]["Company_Contact_Name"].ToString();
					if(dt.Rows[n]["Company_Contact_Sex"].ToString()!="")
					{
						model.Company_Contact_Sex=int.Parse(dt.Rows[n]["Company_Contact_Sex"].ToString());
					}
					model.Company_Contact_Tel= dt.Rows[n]["Company_Contact_Tel"].ToString();
					model.Company_Contact_Mobile= dt.Rows[n]["Company_Contact_Mobile"].ToString();
					model.Company_Contact_Email= dt.Rows[n]["Company_Contact_Email"].ToString();
					if(dt.Rows[n]["Company_Contact_State"].ToString()!="")
					{
						model.Company_Contact_State=int.Parse(dt.Rows[n]["Company_Contact_State"].ToString());
					}
					// Company_ID follows the same rule: an empty value leaves the default, and
					// non-numeric text throws.
					if(dt.Rows[n]["Company_ID"].ToString()!="")
					{
						model.Company_ID=int.Parse(dt.Rows[n]["Company_ID"].ToString());
					}
					model.Company_Contact_QQ= dt.Rows[n]["Company_Contact_QQ"].ToString();
					model.Company_Contact_MSN= dt.Rows[n]["Company_Contact_MSN"].ToString();
					model.Company_Contact_Notes= dt.Rows[n]["Company_Contact_Notes"].ToString();
					// Every row yields exactly one model, so the list length always equals
					// dt.Rows.Count.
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
			// Passes an empty filter through the single-argument GetList.
			return GetList("");
		}
        /// <summary>
        /// 执行SQL语句，返回记录集
        /// </summary>
        /// <param name="sql">数据库操作字符串</param>
        /// <returns>DataSet结果集</returns>
        public DataSet GetSqlList(string sql)
        {
            // The SQL text is handed to the DAL unchanged.
            return dal.GetSqlList(sql);
        }
		#endregion  BasicMethod

    }
}
