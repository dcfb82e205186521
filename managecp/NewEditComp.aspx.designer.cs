#pragma warning disable 1591

/// <summary>
///managecp_NewEditComp 的类。
///</summary>
/// <remarks>
/// 自动生成的字段。
/// 若要进行修改，请将声明从设计器文件移动到代码隐藏文件。
/// </remarks>
public partial class managecp_NewEditComp {
    
    /// <summary>
    ///txt_cnote 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段定义。
    ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox txt_cnote;
    
    /// <summary>
    ///txt_user 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段定义。
    ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox txt_user;
    
    /// <summary>
    ///txt_date 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段定义。
    ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox txt_date;
    
    /// <summary>
    ///Button1 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段定义。
    ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    ///</remarks>
    protected global::System.Web.UI.WebControls.Button Button1;
    
    /// <summary>
    ///Button2 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段定义。
    ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    ///</remarks>
    protected global::System.Web.UI.WebControls.Button Button2;
    
    /// <summary>
    ///form1 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段定义。
    ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
