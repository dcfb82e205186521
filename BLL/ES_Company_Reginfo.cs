/*
 * Business-layer front for project registration records. Nearly every public method forwards its
 * arguments, in the same order, to the identically named method on one private data-access object
 * and returns that result untouched. Filtering, updating and statistics therefore all happen below
 * this layer. Queries return a DataSet, while GetModelList turns the first table into typed models
 * by handing each row to the data-access object's DataRowToModel. The class holds no state apart
 * from that object.
 */
using System;
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
namespace oa_manage.BLL
{
	/// <summary>
	/// ES_Company_Reginfo
	/// </summary>
	public class ES_Company_Reginfo
	{
		/// <summary>
		/// Shared by every method of the instance; no other field exists.
		/// </summary>
		private readonly oa_manage.DAL.ES_Company_Reginfo dal=new oa_manage.DAL.ES_Company_Reginfo();
		public ES_Company_Reginfo()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ES_Reginfo_ID)
		{
			return dal.Exists(ES_Reginfo_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(oa_manage.Model.ES_Company_Reginfo model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(oa_manage.Model.ES_Company_Reginfo model)
		{
			// The boolean comes straight from the data-access layer; this layer adds no check
			// before or after the write.
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ES_Reginfo_ID)
		{
			
			return dal.Delete(ES_Reginfo_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string ES_Reginfo_IDlist )
		{
			// The ID list travels as one string and is neither parsed nor validated here, so its
			// format is set by the data-access layer.
			return dal.DeleteList(ES_Reginfo_IDlist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_Company_Reginfo GetModel(int ES_Reginfo_ID)
		{
			
			// One of two GetModel overloads; the other also takes a user ID and forwards both.
			return dal.GetModel(ES_Reginfo_ID);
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
            // Top, filter and sort order reach the data-access layer unchanged; Top is not bounded
            // here.
            return dal.GetList(Top, strWhere, filedOrder);
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<oa_manage.Model.ES_Company_Reginfo> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Maps only Tables[0] of the result; a DataSet with no tables makes the indexer throw.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获得数据实体
		/// </summary>
		public List<oa_manage.Model.ES_Company_Reginfo> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_Company_Reginfo> modelList = new List<oa_manage.Model.ES_Company_Reginfo>();
			int rowsCount = dt.Rows.Count;
			// With zero rows the loop is skipped and an empty list is returned, never null.
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_Company_Reginfo model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Column names and parsing rules live in the data-access object. A null result
					// drops that row instead of adding a null entry, so three rows with the second
					// mapping to null give a two-item list.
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
			// Takes the same filter string form as GetList and GetListByPage, so one filter can
			// drive both a count and a page.
			return dal.GetRecordCount(strWhere);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			// startIndex and endIndex pass through untouched; their base and inclusiveness are
			// defined by the data-access layer.
			return dal.GetListByPage(strWhere,orderby,startIndex,endIndex);
		}

        /// <summary>
        /// 根据用户ID，用户类型获取相关项目信息
        /// </summary>
        public DataSet GetListByUserIdType(int userid, int regtype)
        {
            return dal.GetListByUserIdType(userid, regtype);
        }
        /// <summary>
        /// 根据用户ID，公司ID获取相关项目信息
        /// </summary>
        public DataSet GetListByUserID(int userid, int compid)
        {
            return dal.GetListByUserID(userid, compid);
        }
        /// <summary>
        /// 获取未提交的(补办)软件项目信息
        /// </summary>
        public DataSet GetListsoftInfo()
        {
            // Takes no arguments, so the selection criteria are fixed in the data-access layer.
            return dal.GetListsoftInfo();
        }

		/// <summary>
		/// 执行SQL获得数据列表
		/// </summary>
		public DataSet GetSqlList(string sql)
		{
			// The SQL text is handed over exactly as written; this layer neither builds nor alters
			// it.
			return dal.GetSqlList(sql);
		}

        /// <summary>
        /// 根据公司ID获取公司所有项目信息
        /// </summary>
        public DataSet GetCompInfoById(int compid)
        {
            return dal.GetCompInfoById(compid);
        }

        /// <summary>
        /// 根据流水号获取公司项目信息
        /// </summary>
        public DataSet GetCompInfoBySernum(string sernum)
        {
            return dal.GetCompInfoBySernum(sernum);
        }
        /// <summary>
        /// 根据相关条件获取相关项目信息
        /// </summary>
        public DataSet FindByInfo(string title, string liushui, int userid, int rewinfo, int payinfo, int certype, string stardate, string enddate)
        {
            // All eight filters pass straight through in declaration order; how empty or zero
            // filters are treated is decided by the data-access layer.
            return dal.FindByInfo(title, liushui, userid, rewinfo, payinfo, certype, stardate, enddate);
        }
        /// <summary>
        /// 根据相关条件获取相关项目信息
        /// </summary>
        public DataSet FindByInfoByTijiao(string title, string liushui, int userid, int rewinfo, int feeflg, int stateflag, string pagerole, string cerdate, string getcerdate)
        {
            // Argument order must match the data-access method exactly; swapping two of the string
            // parameters would still compile and silently change the query.
            return dal.FindByInfoByTijiao(title, liushui, userid, rewinfo, feeflg, stateflag, pagerole, cerdate, getcerdate);
        }
        /// <summary>
        /// 根据相关条件获取相关项目信息 (财务)
        /// </summary>
        public DataSet FinanceFindByInfo(string title, string liushui, int userid, int rewinfo, int payinfo, int certype, string stardate, string enddate)
        {
            // Same signature as FindByInfo but routed to a separate data-access query.
            return dal.FinanceFindByInfo(title, liushui, userid, rewinfo, payinfo, certype, stardate, enddate);
        }
        /// <summary>
        /// 根据相关条件获取管理人员香相关项目信息 (财务)
        /// </summary>
        public DataSet FinanceFindByReceiptInfo(string title, string liushui, int userid, int rewinfo, int payinfo, int certype, string stardate, string enddate)
        {
            return dal.FinanceFindByReceiptInfo(title, liushui, userid, rewinfo, payinfo, certype, stardate, enddate);
        }

        /// <summary>
        /// 根据相关条件获取管理人员香相关项目信息
        /// </summary>
        public DataSet FindByInfoInUser(string title, string softname, string liushui, int userid, int rewinfo, int payinfo, int certype, string stardate, string enddate, int compid, string cerdate, string getcerdate)
        {
            // Twelve parameters, several of them adjacent strings; the compiler cannot catch
            // swapped dates or names, so callers must keep the exact order.
            return dal.FindByInfoInUser(title, softname, liushui, userid, rewinfo, payinfo, certype, stardate, enddate, compid, cerdate, getcerdate);
        }

        /// <summary>
        /// 根据相关条件修改相关项目信息
        /// </summary>
        public bool UpdateByID(int id,oa_manage.Model.ES_Company_Reginfo model)
        {
            return dal.UpdateByID(id, model);
        }

        /// <summary>
        /// 根据相关条件修改相关项目信息
        /// </summary>
        public bool RewUpdateByID(int id, oa_manage.Model.ES_Company_Reginfo model)
        {
            // Shares UpdateByID's signature but calls a different data-access update, so the two
            // are not interchangeable.
            return dal.RewUpdateByID(id, model);
        }
        /// <summary>
        /// 根据ID获取相关项目信息
        /// </summary>
        public DataSet GetModelByid(int ES_Reginfo_ID)
        {
            return dal.GetModelByid(ES_Reginfo_ID);
        }

        /// <summary>
        /// 修改项目缴费标志
        /// </summary>
        public bool UpdateMoneyFlag(int id, int rew)
        {
            // This overload passes an explicit flag value; the single-argument UpdateMoneyFlag
            // further down passes only the record id.
            return dal.UpdateMoneyFlag(id, rew);
        }
        /// <summary>
        /// 更新或添加登记表相关信息
        /// </summary>
        public bool UpdateCertificateFlag(oa_manage.Model.ES_Company_Reginfo model)
        {
            return dal.UpdateCertificateFlag(model);
        }
        /// <summary>
        /// 修改项目办理状态
        /// </summary>
        public bool UpdateStateFlag(string sernum, int stateflag)
        {
            return dal.UpdateStateFlag(sernum, stateflag);
        }
        /// <summary>
        /// 根据用户获取介绍费统计信息
        /// </summary>
        public DataSet GetReferInfoByUser(int sname, string stardate, string enddate, string getcersta, string getcerend, int shenhe)
        {
            // Date strings are not parsed here, so their format is whatever the data-access query
            // accepts.
            return dal.GetReferInfoByUser(sname, stardate, enddate, getcersta, getcerend, shenhe);
        }
        /// <summary>
        /// 根据用户获取业务软件信息
        /// </summary>
        public DataSet GetBusineSoftInfoByUser(int sname, string stardate, string enddate, int dmonth, int shenhe, int dmoney, string dyear)
        {
            // dyear is a string while dmonth is an int; both reach the data-access layer without
            // conversion.
            return dal.GetBusineSoftInfoByUser(sname, stardate, enddate, dmonth, shenhe, dmoney, dyear);
        }
        /// <summary>
        /// 根据用户获取软件信息
        /// </summary>
        public DataSet GetSoftInfoByUser(string serunm, int sname, string stardate, string enddate, int dmonth, int shenhe, int dmoney)
        {
            return dal.GetSoftInfoByUser(serunm, sname, stardate, enddate, dmonth, shenhe, dmoney);
        }
        /// <summary>
        /// 根据流水号获取未作废的软件信息
        /// </summary>
        public DataSet GetSoftInfoBySernum(int userid, string sernum)
        {
            return dal.GetSoftInfoBySernum(userid, sernum);
        }
        /// <summary>
        /// 根据流水号获取未作废的软件信息On提交页
        /// </summary>
        public DataSet GetSoftInfoBySernumOnTijiao(string sernum)
        {
            // Unlike GetSoftInfoBySernum, this variant takes no user ID.
            return dal.GetSoftInfoBySernumOnTijiao(sernum);
        }

        /// <summary>
        /// 根据流水号获取未作废的软件信息
        /// </summary>
        public DataSet GetSoftInfoAndFinceBySernum(int userid, string sernum)
        {
            return dal.GetSoftInfoAndFinceBySernum(userid, sernum);
        }

        /// <summary>
        /// 获取软件项目当前进度状态
        /// </summary>
        public DataSet GetModelByInfoSpeed()
        {
            return dal.GetModelByInfoSpeed();
        }
        /// <summary>
        /// 获取未提取证书的软件信息
        /// </summary>
        public DataSet NotGetZhengShuInfo()
        {
            return dal.NotGetZhengShuInfo();
        }
        /// <summary>
        /// 获取需要查询的软件信息
        /// </summary>
        public DataSet GetReginoInfoBySel(string compname, string regname, string regnum)
        {
            return dal.GetReginoInfoBySel(compname, regname, regnum);
        }

        /// <summary>
        /// 修改项目的介绍费缴费标志
        /// </summary>
        public bool UpdateRewFlag(int regid)
        {
            // Only the record id is supplied; the value the flag gets is chosen inside the
            // data-access layer.
            return dal.UpdateRewFlag(regid);
        }

        /// <summary>
        /// 修改项目的缴费标志
        /// </summary>
        public bool UpdateMoneyFlag(int regid)
        {
            return dal.UpdateMoneyFlag(regid);
        }
        /// <summary>
        /// 修改项目的关联的公司ID
        /// </summary>
        public bool UpdateSoftCompID(int regid, int compid)
        {
            return dal.UpdateSoftCompID(regid, compid);
        }
        /// <summary>
        /// 通过流水号修改受理、领证日期
        /// </summary>
        public bool UpdateDateBySernum(string sernum, string subdate, string cardate)
        {
            // Both dates travel as strings and are not parsed or checked at this layer.
            return dal.UpdateDateBySernum(sernum, subdate, cardate);
        }

        /// <summary>
        /// 根据相关条件获取相关项目信息
        /// </summary>
        public DataSet GetRegStatisticalInfo(string sernum, int regtype, int speedtype, string stardate, string enddate)
        {
            return dal.GetRegStatisticalInfo(sernum, regtype, speedtype, stardate, enddate);
        }

        /// <summary>
        /// 根据相关条件获取相关项目信息
        /// </summary>
        public DataSet FindAllSoftByInfo(string title, string liushui, int userid, int rewinfo, int payinfo, int certype, string stardate, string enddate)
        {
            return dal.FindAllSoftByInfo(title, liushui, userid, rewinfo, payinfo, certype, stardate, enddate);
        }

        /// <summary>
        /// 获取外部录入，已经获取证书的公司信息
        /// </summary>
        public DataSet GetOuerCompInfo(int cusmid, int userid, string stardate, string enddate)
        {
            return dal.GetOuerCompInfo(cusmid, userid, stardate, enddate);
        }

        /// <summary>
        /// 获取当日软著、淞软系统录入所有数据信息
        /// </summary>
        public DataSet GetNowDataInfoBy(string storedProcName, IDataParameter[] parameters, string tableName)
        {
            // The procedure name, parameter array and table name are handed on as given; the same
            // array reference goes to the data-access layer.
            return dal.GetNowDataInfoBy(storedProcName, parameters, tableName);
        }
        /// <summary>
        /// 根据用户ID查询当日项目名称
        /// </summary>
        public DataSet GetDayRegNameByUserid(int userid)
        {
            return dal.GetDayRegNameByUserid(userid);
        }
        /// <summary>
        /// 修改项目费用标记
        /// </summary>
        public bool UpdateFeeMoneyFlag(string sernum)
        {
            return dal.UpdateFeeMoneyFlag(sernum);
        }
        /// <summary>
        /// 修改费用信息
        /// </summary>
        public bool UpdateFeeMoneyBySernum(string sernum, int price, string govbill, string subdate)
        {
            // price is an int, so any fractional amount has to be handled by the caller before
            // this call.
            return dal.UpdateFeeMoneyBySernum(sernum, price, govbill, subdate);
        }
        /// <summary>
        /// 修改提交时间
        /// </summary>
        public bool UpdateSystemDtime(int regid, string newDtime)
        {
            return dal.UpdateSystemDtime(regid, newDtime);
        }
        /// <summary>
        /// 接受申报材料
        /// </summary>
        public bool UpdateRevUserFlag(string sernum, int userid, DateTime revdate)
        {
            // revdate is a DateTime here, while most other dates in this class are passed as
            // strings.
            return dal.UpdateRevUserFlag(sernum, userid, revdate);
        }
        /// <summary>
        /// 修改受理编号
        /// </summary>
        public bool UpdateShangBiaoInfo(int serid, int userid, string revnum, string tmzhuangtai)
        {
            // Keyed by the numeric serid, unlike the neighbouring updates that take a
            // serial-number string.
            return dal.UpdateShangBiaoInfo(serid, userid, revnum, tmzhuangtai);
        }
        /// <summary>
        /// 修改证书类型
        /// </summary>
        public bool UpdateSoftCerBySernum(string sernum, int certype, string uptime)
        {
            return dal.UpdateSoftCerBySernum(sernum, certype, uptime);
        }
        /// <summary>
        /// 根据id查询对应信息
        /// </summary>
        public oa_manage.Model.ES_Company_Reginfo GetModel(int ES_Reginfo_ID, int userid)
        {
            // Also forwards a user ID and returns a typed model rather than a DataSet.
            return dal.GetModel(ES_Reginfo_ID, userid);
        }
        /// <summary>
        /// 根据userid查询项目年份
        /// </summary>
        public DataSet GetRegDisYear(int userid, int compid)
        {
            return dal.GetRegDisYear(userid, compid);
        }
        /// <summary>
        /// 根据条件查询公司名称
        /// </summary>
        public DataSet GetCompDisName(string strWhere)
        {
            return dal.GetCompDisName(strWhere);
        }

        /// <summary>
        /// 根据相关条件获取资料信息
        /// </summary>
        public DataSet FindByFileType(string softname, string sernum, int userid, int rectype, int dlshenhe, string ddlname, string statedate, string enddate)
        {
            return dal.FindByFileType(softname, sernum, userid, rectype, dlshenhe, ddlname, statedate, enddate);
        }
        /// <summary>
        /// 修改资料的缴费标记
        /// </summary>
        public bool UpdateFileRewFlagBySernum(string sernum)
        {
            // Updates by serial number alone; the boolean result comes from the data-access layer.
            return dal.UpdateFileRewFlagBySernum(sernum);
        }
		#endregion  BasicMethod
	}
}
