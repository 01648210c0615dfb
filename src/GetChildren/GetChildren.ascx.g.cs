namespace GetSubSites.GetChildren
{
    using System.ComponentModel;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;

    public partial class GetChildren
    {
        protected HtmlGenericControl wp_Body;

        public static implicit operator TemplateControl(GetChildren target)
        {
            return target == null ? null : target.TemplateControl;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        private HtmlGenericControl BuildBodyControl()
        {
            HtmlGenericControl body = new HtmlGenericControl("div");
            wp_Body = body;
            body.ID = "wp_Body";
            ((IAttributeAccessor)body).SetAttribute("class", "cstm_body");
            IParserAccessor bodyParser = body;
            bodyParser.AddParsedSubObject(new LiteralControl("\r\n\r\n    "));
            return body;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        private void BuildControlTree(GetChildren control)
        {
            IParserAccessor parser = control;
            parser.AddParsedSubObject(new LiteralControl("\r\n<div class=\"cstm_Main\">\r\n    "));
            parser.AddParsedSubObject(BuildBodyControl());
            parser.AddParsedSubObject(new LiteralControl("\r\n</div>"));
        }

        private void InitializeControl()
        {
            BuildControlTree(this);
            this.Load += new System.EventHandler(Page_Load);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual object Eval(string expression)
        {
            return DataBinder.Eval(this.Page.GetDataItem(), expression);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual string Eval(string expression, string format)
        {
            return DataBinder.Eval(this.Page.GetDataItem(), expression, format);
        }
    }
}
