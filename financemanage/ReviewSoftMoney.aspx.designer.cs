public partial class financemanage_ReviewSoftMoney : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    
    #region CodeBehindDeclarations
    
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    
    protected System.Web.UI.WebControls.TextBox txt_devaddress0;
    
    protected System.Web.UI.HtmlControls.HtmlSelect typenum;
    
    protected System.Web.UI.WebControls.TextBox txt_lirun;
    
    protected System.Web.UI.HtmlControls.HtmlGenericControl sysmoney;
    
    protected System.Web.UI.HtmlControls.HtmlGenericControl name;
    
    protected System.Web.UI.WebControls.TextBox txt_yufujin;
    
    protected System.Web.UI.HtmlControls.HtmlGenericControl vname;
    
    protected System.Web.UI.HtmlControls.HtmlSelect sel_zhanghu;
    
    protected System.Web.UI.WebControls.TextBox txt_yufudate;
    
    protected System.Web.UI.WebControls.TextBox txt_yufushouxu;
    
    protected System.Web.UI.HtmlControls.HtmlGenericControl weikuanjin;
    
    protected System.Web.UI.WebControls.TextBox txt_weikuan;
    
    protected System.Web.UI.HtmlControls.HtmlGenericControl weikuanhu;
    
    protected System.Web.UI.HtmlControls.HtmlSelect sel_zhanghu2;
    
    protected System.Web.UI.WebControls.TextBox txt_weikuandate;
    
    protected System.Web.UI.WebControls.TextBox txt_weikuanfei;
    
    protected System.Web.UI.WebControls.TextBox txt_devaddress3;
    
    protected System.Web.UI.HtmlControls.HtmlInputFile File1;
    
    protected System.Web.UI.HtmlControls.HtmlInputFile File2;
    
    protected System.Web.UI.HtmlControls.HtmlGenericControl img1;
    
    protected System.Web.UI.HtmlControls.HtmlGenericControl img2;
    
    protected System.Web.UI.WebControls.TextBox txt_review;

    protected System.Web.UI.HtmlControls.HtmlSelect lirunyue;

    protected System.Web.UI.HtmlControls.HtmlSelect sel_year;

    protected System.Web.UI.WebControls.TextBox txt_binkdate1;
    
    protected System.Web.UI.HtmlControls.HtmlSelect sel_type1;
    
    protected System.Web.UI.WebControls.TextBox txt_key1;
    
    protected System.Web.UI.WebControls.TextBox txt_Sprice1;
    
    protected System.Web.UI.WebControls.TextBox txt_binkdate2;

    protected System.Web.UI.HtmlControls.HtmlSelect sel_type2;

    protected System.Web.UI.WebControls.TextBox txt_key2;

    protected System.Web.UI.WebControls.TextBox txt_Sprice2;

    protected System.Web.UI.WebControls.TextBox txt_binkdate3;

    protected System.Web.UI.HtmlControls.HtmlSelect sel_type3;

    protected System.Web.UI.WebControls.TextBox txt_key3;

    protected System.Web.UI.WebControls.TextBox txt_Sprice3;

    protected System.Web.UI.WebControls.TextBox txt_binkdate4;

    protected System.Web.UI.HtmlControls.HtmlSelect sel_type4;

    protected System.Web.UI.WebControls.TextBox txt_key4;

    protected System.Web.UI.WebControls.TextBox txt_Sprice4;

    protected System.Web.UI.WebControls.TextBox txt_binkdate5;

    protected System.Web.UI.HtmlControls.HtmlSelect sel_type5;

    protected System.Web.UI.WebControls.TextBox txt_key5;

    protected System.Web.UI.WebControls.TextBox txt_Sprice5;

    protected System.Web.UI.WebControls.TextBox txt_binkdate6;

    protected System.Web.UI.HtmlControls.HtmlSelect sel_type6;

    protected System.Web.UI.WebControls.TextBox txt_key6;

    protected System.Web.UI.WebControls.TextBox txt_Sprice6;

    protected System.Web.UI.WebControls.TextBox txt_binkdate7;

    protected System.Web.UI.HtmlControls.HtmlSelect sel_type7;

    protected System.Web.UI.WebControls.TextBox txt_key7;

    protected System.Web.UI.WebControls.TextBox txt_Sprice7;

    protected System.Web.UI.WebControls.TextBox txt_binkdate8;

    protected System.Web.UI.HtmlControls.HtmlSelect sel_type8;

    protected System.Web.UI.WebControls.TextBox txt_key8;

    protected System.Web.UI.WebControls.TextBox txt_Sprice8;

    protected System.Web.UI.WebControls.TextBox txt_binkdate9;

    protected System.Web.UI.HtmlControls.HtmlSelect sel_type9;

    protected System.Web.UI.WebControls.TextBox txt_key9;

    protected System.Web.UI.WebControls.TextBox txt_Sprice9;
    
    protected System.Web.UI.WebControls.Button Button1;
    
    protected System.Web.UI.WebControls.Button Button2;
    
    protected System.Web.UI.WebControls.Label lab_sernum;
    
    protected System.Web.UI.WebControls.Label lab_url;
    
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    #endregion
}
