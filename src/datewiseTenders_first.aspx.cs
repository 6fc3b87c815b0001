/*
 * Shows tenders for the one date given by the Udate query-string value. That value is parsed on
 * first load and again on each page change before grvDate is bound to the result of
 * d.DatewiseTenders.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class DatewiseTenders : System.Web.UI.Page
{
    DAL d = new DAL();
    BAL b = new BAL();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A missing Udate makes ToString throw on null, and text that cannot be parsed makes
            // Convert.ToDateTime throw; neither is caught.
            DateTime date = Convert.ToDateTime(Request.QueryString["Udate"].ToString());
            fillgrid(date);
        }
    }
    public void fillgrid(DateTime date)
    {
        
        grvDate.DataSource = d.DatewiseTenders(date);
        grvDate.DataBind();
    }
    protected void grvDate_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvDate.PageIndex = e.NewPageIndex;
        fillgrid(Convert.ToDateTime(Request.QueryString["Udate"].ToString()));
    }
}
