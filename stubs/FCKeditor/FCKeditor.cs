// Stand-in for FredCK.FCKeditorV2.FCKeditor, the third-party FCKeditor rich-text control (FredCK.FCKeditorV2.dll),
// which no package registry serves. It keeps only what the site calls: a server control whose Value is the text
// of a posted text area (the editor's HTML), kept in view state between postbacks.
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;

namespace FredCK.FCKeditorV2
{
    [ValidationProperty("Value")]
    public class FCKeditor : Control, IPostBackDataHandler
    {
        public string Value
        {
            get { return (string)ViewState["Value"] ?? ""; }
            set { ViewState["Value"] = value; }
        }

        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);
            if (Page != null) Page.RegisterRequiresPostBack(this);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<textarea name=\"" + UniqueID + "\" id=\"" + ClientID + "\" rows=\"12\" cols=\"80\">"
                + HttpUtility.HtmlEncode(Value) + "</textarea>");
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null || posted == Value) return false;
            Value = posted;
            return true;
        }

        public void RaisePostDataChangedEvent() { }
    }
}
