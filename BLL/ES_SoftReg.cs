/*
 * Covers filing registration records. GetMaxId, Exists, Add, Update, Delete, GetModel and both
 * GetList overloads forward to a private DAL instance. Update and Delete return void, so failure
 * reaches callers only as an exception from the DAL. DataTableToList maps the wide row in this
 * class: ints, dates and decimals are parsed from text when present, and string columns are
 * copied. The extension methods run raw SQL, a title and type search, a progress query and a
 * date-range search, each as a single DAL call.
 */
using System;
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
using oa_manage.DAL;
namespace oa_manage.BLL
{
    /// <summary>
    /// 电子印章-备案登记表
    /// </summary>
    public class ES_SoftReg
    {
        private readonly oa_manage.DAL.ES_SoftReg dal = new oa_manage.DAL.ES_SoftReg();
        public ES_SoftReg()
        { }
        #region  BasicMethod


        /// <summary>
        /// 获取最大的ID值
        /// </summary>
        public int GetMaxId()
        {
            // Returns whatever the DAL computes. Nothing here reserves that value for a later Add.
            return dal.GetMaxId();
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int SoftReg_ID)
        {
            return dal.Exists(SoftReg_ID);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_SoftReg model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(oa_manage.Model.ES_SoftReg model)
        {
            // The DAL's outcome is discarded. A caller cannot tell a changed row from an unchanged
            // one.
            dal.Update(model);
        }

        /// <summary>
        /// Also void, so deleting a SoftReg_ID that does not exist is not reported here unless the
        /// DAL throws.
        /// </summary>
        public void Delete(int SoftReg_ID)
        {
            dal.Delete(SoftReg_ID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_SoftReg GetModel(int SoftReg_ID)
        {

            return dal.GetModel(SoftReg_ID);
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
        public List<oa_manage.Model.ES_SoftReg> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Maps only Tables[0]. A null DataSet, or one with no tables, throws here.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 从DataTable中获得泛型列表;
        /// </summary>
        public List<oa_manage.Model.ES_SoftReg> DataTableToList(DataTable dt)
        {
            List<oa_manage.Model.ES_SoftReg> modelList = new List<oa_manage.Model.ES_SoftReg>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                oa_manage.Model.ES_SoftReg model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // A new model per row, added with no null check. One parse failure anywhere in
                    // the row aborts the whole list.
                    model = new oa_manage.Model.ES_SoftReg();
                    // NULL reads as an empty string after ToString, so the parse is skipped and
                    // SoftReg_ID keeps its constructed default. Non-numeric text throws
                    // FormatException.
                    if (dt.Rows[n]["SoftReg_ID"].ToString() != "")
                    {
                        model.SoftReg_ID = int.Parse(dt.Rows[n]["SoftReg_ID"].ToString());
                    }
                    // Name and version are copied as text. A NULL becomes an empty string rather
                    // than null.
                    model.SoftReg_Name = dt.Rows[n]["SoftReg_Name"].ToString();
                    model.SoftReg_Version = dt.Rows[n]["SoftReg_Version"].ToString();
                    if (dt.Rows[n]["SoftReg_Language"].ToString() != "")
                    {
                        // Language and registration type are parsed as ints. Text such as "2.0"
                        // throws because int.Parse rejects fractions.
                        model.SoftReg_Language = int.Parse(dt.Rows[n]["SoftReg_Language"].ToString());
                    }
                    if (dt.Rows[n]["SoftReg_RegType"].ToString() != "")
                    {
                        model.SoftReg_RegType = int.Parse(dt.Rows[n]["SoftReg_RegType"].ToString());
                    }
                    // Each date round-trips through text: the column value becomes a string and
                    // DateTime.Parse reads it back. A NULL date leaves the property at its
                    // constructed value, and unparseable text throws FormatException.
                    if (dt.Rows[n]["SoftReg_SignedDate"].ToString() != "")
                    {
                        model.SoftReg_SignedDate = DateTime.Parse(dt.Rows[n]["SoftReg_SignedDate"].ToString());
                    }
                    if (dt.Rows[n]["SoftReg_SubmitDate"].ToString() != "")
                    {
                        model.SoftReg_SubmitDate = DateTime.Parse(dt.Rows[n]["SoftReg_SubmitDate"].ToString());
                    }
                    if (dt.Rows[n]["SoftReg_ReleaseDate"].ToString() != "")
                    {
                        model.SoftReg_ReleaseDate = DateTime.Parse(dt.Rows[n]["SoftReg_ReleaseDate"].ToString());
                    }
                    if (dt.Rows[n]["SoftReg_ExpectedDate"].ToString() != "")
                    {
                        model.SoftReg_ExpectedDate = DateTime.Parse(dt.Rows[n]["SoftReg_ExpectedDate"].ToString());
                    }
                    if (dt.Rows[n]["SoftReg_GovFees"].ToString() != "")
                    {
                        // Fees and price use decimal.Parse so fractions survive; for example, text
                        // "1200.50" becomes 1200.50m.
                        model.SoftReg_GovFees = decimal.Parse(dt.Rows[n]["SoftReg_GovFees"].ToString());
                    }
                    if (dt.Rows[n]["SoftReg_Price"].ToString() != "")
                    {
                        model.SoftReg_Price = decimal.Parse(dt.Rows[n]["SoftReg_Price"].ToString());
                    }
                    if (dt.Rows[n]["SoftReg_Type"].ToString() != "")
                    {
                        // Type and state are parsed as ints. Any meaning of particular values is
                        // not defined in this class.
                        model.SoftReg_Type = int.Parse(dt.Rows[n]["SoftReg_Type"].ToString());
                    }
                    if (dt.Rows[n]["SoftReg_State"].ToString() != "")
                    {
                        model.SoftReg_State = int.Parse(dt.Rows[n]["SoftReg_State"].ToString());
                    }
                    if (dt.Rows[n]["ManageUser_ID"].ToString() != "")
                    {
                        // The user and company foreign keys follow the same rule: NULL leaves the
                        // default, and non-numeric text throws.
                        model.ManageUser_ID = int.Parse(dt.Rows[n]["ManageUser_ID"].ToString());
                    }
                    if (dt.Rows[n]["Company_ID"].ToString() != "")
                    {
                        model.Company_ID = int.Parse(dt.Rows[n]["Company_ID"].ToString());
                    }
                    // The remaining columns, such as number, code, manual, form, receipt and
                    // certificate, are copied as strings. NULLs become empty strings.
                    model.SoftReg_RegNo = dt.Rows[n]["SoftReg_RegNo"].ToString();
                    model.SoftReg_OldCode = dt.Rows[n]["SoftReg_OldCode"].ToString();
                    model.SoftReg_ModifyCode = dt.Rows[n]["SoftReg_ModifyCode"].ToString();
                    model.SoftReg_OldManual = dt.Rows[n]["SoftReg_OldManual"].ToString();
                    model.SoftReg_ModifyManual = dt.Rows[n]["SoftReg_ModifyManual"].ToString();
                    model.SoftReg_AppForm = dt.Rows[n]["SoftReg_AppForm"].ToString();
                    model.SoftReg_Receive = dt.Rows[n]["SoftReg_Receive"].ToString();
                    model.SoftReg_Certificate = dt.Rows[n]["SoftReg_Certificate"].ToString();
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
            // Forwards an empty condition to GetList. The DAL defines the result.
            return GetList("");
        }

        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 绑定查询
        ///</summary>
        public DataSet GetSqlList(string sql)
        {
            // The SQL string is forwarded exactly as the caller built it.
            return dal.GetSqlList(sql);
        }

        public DataSet FindByInfo(string title, string type)
        {
            // Both title and type travel as strings, unchecked, to the DAL search.
            return dal.FindByInfo(title, type);
        }
        /// <summary>
        /// 查询目前速成章的申请进度
        /// </summary>
        public DataSet GetInfoByTime()
        {
            // Takes no arguments, so any time window is fixed inside the DAL.
            return dal.GetInfoByTime();
        }
        /// <summary>
        /// 根据条件查询速成印章列表
        /// </summary>
        public DataSet GetInfoByCondition(string startime,string endtime,int type,int state)
        {
            // startime and endtime are strings whose date format is not checked here. type and
            // state forward as ints.
            return dal.GetInfoByCondition(startime, endtime, type, state);
        }
        #endregion  ExtensionMethod
    }
}
