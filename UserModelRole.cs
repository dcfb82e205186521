/*
 * Looks up a web user's page permissions and user type through business-layer objects held as
 * fields. GetPermissionsValue turns a page path into a module name, fetches the user's role IDs,
 * and merges each role's permission value for that module. GetUserTypeValue reads the type column
 * from the user's first info row. The rolmodmap field is overwritten on every role lookup.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

/// <summary>
/// UserModelRole 的摘要说明
/// </summary>
public class UserModelRole
{
    private oa_manage.BLL.ES_Module modbll = new oa_manage.BLL.ES_Module();
    private oa_manage.Model.ES_Module module =new oa_manage.Model.ES_Module();
    private oa_manage.BLL.ES_ManageUser userbll=new oa_manage.BLL.ES_ManageUser();
    private oa_manage.Model.ES_ManageUser user=new oa_manage.Model.ES_ManageUser();
    private oa_manage.BLL.ES_Manage_Role_Module_Maping rolmodmapbll = new oa_manage.BLL.ES_Manage_Role_Module_Maping();
    private oa_manage.Model.ES_Manage_Role_Module_Maping rolmodmap = new oa_manage.Model.ES_Manage_Role_Module_Maping();
    
    public UserModelRole()
	{
	}
    /// <summary>
    /// 获取访问网页权限
    /// </summary>
    /// <param name="ModelPath"></param>
    /// <param name="UserName"></param>
    /// <returns></returns>
    public int GetPermissionsValue(string ModelPath, string UserName)
    {
        int permission = 0;
        //网页路径名称
        string PagePath = "../" + oa_manage.DBUtility.StringHelper.GetPagePathName(ModelPath);
        // The pattern has no special regex characters, so the match only checks that this literal
        // text is present, and Replace then strips every occurrence.
        string ReplaceStr = "Josn";
        System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(ReplaceStr);
        System.Text.RegularExpressions.Match m = r.Match(PagePath);
        if (m.Success)
        {
            PagePath = PagePath.Replace(ReplaceStr, "");
        }
        //获取模块名称
        string ModeName = modbll.GetClassListByModulePath(PagePath);
        //根据用户名称获取该用户下的角色ID
        DataSet roledt = userbll.GetUserRoleIdByName(UserName);
        // Each row's first column is taken as a role ID; a user with no roles gets 0.
        for (int i = 0; i < roledt.Tables[0].Rows.Count;i++ )
        {
            //根据角色 模块 获取对应的权限
            rolmodmap= rolmodmapbll.GetModelByRoleModCode(Convert.ToInt32(roledt.Tables[0].Rows[i][0]), ModeName);
            if (rolmodmap!= null)
            { 
                // Bitwise OR merges the roles' flags: for example, role values 1 and 4 give 5.
                permission |= Convert.ToInt32(rolmodmap.ManagePermissions_Value);
            }
        }
        return permission;
    }

    /// <summary>
    /// 获取会员类型
    /// </summary>
    /// <param name="UserName"></param>
    /// <returns></returns>
    public int GetUserTypeValue(string UserName)
    {
        DataSet userinfodt = userbll.GetUserInfoByUserName(UserName);
        // Throws if the user has no info row.
        int  userType = Convert.ToInt32(userinfodt.Tables[0].Rows[0]["ManageUser_Type"].ToString());
        return userType;
    }

}
