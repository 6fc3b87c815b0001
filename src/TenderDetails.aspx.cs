/*
 * Shows the result of d.ActiveTenders for today's date in a paged grid, binding on first load and
 * again on every page change.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class ActiveTenders : System.Web.UI.Page
{
    DAL d = new DAL();
    BAL b = new BAL();
    /// <summary>
    /// DateTime.ToString uses the current culture and includes the midnight time part, so the query
    /// receives text such as a date followed by 00:00:00.
    /// </summary>
    string date =DateTime.Today.ToString();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            fillgrid(date);
            
        }

    }
    public void fillgrid(string d1)
    {
        grvActiveTenders.DataSource = d.ActiveTenders(d1);
        grvActiveTenders.DataBind();
    }

    protected void grvActiveTenders_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvActiveTenders.PageIndex = e.NewPageIndex;
        // The grid keeps no data source across postbacks, so after the new page index is set it
        // must be queried and bound again.
        fillgrid(DateTime.Today.ToString());
    }
}
