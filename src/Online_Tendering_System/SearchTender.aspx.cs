/*
 * Lists tenders matching the Title query-string value in a paged grid, passing the search to
 * DAL.SearchTender.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
public partial class SearchTender : System.Web.UI.Page
{
    DAL d = new DAL();
    BAL b = new BAL();
    protected void Page_Load(object sender, EventArgs e)
    {
        // The grid is bound only on the first request; postbacks keep its rows until a page change
        // rebinds it.
        if (!IsPostBack)
        {
            String Title = Convert.ToString(Request.QueryString["Title"]);
            fillgrid(Title);

        }
    }
    public void fillgrid(String title)
    {
        grvTitle.DataSource = d.SearchTender(title);
        grvTitle.DataBind();
    }
    protected void grvTitle_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvTitle.PageIndex = e.NewPageIndex;
        // The grid keeps no data source between requests, so each page change reruns the same
        // query-string search after setting the new index.
        fillgrid(Convert.ToString(Request.QueryString["Title"]));
    }

}
