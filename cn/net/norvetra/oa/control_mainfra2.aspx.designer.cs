namespace cn.net.norvetra.oa
{
    public partial class control_mainfra2
    {
        protected global::System.Web.UI.WebControls.GridView modulelist;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Label Label3;
    }
}
