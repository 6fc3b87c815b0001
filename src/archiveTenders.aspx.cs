/*
 * Lists the result of d.ArchieveTenders in a paged grid. It binds on first load and queries again
 * on each page change, because the grid keeps no data source between postbacks.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class ArchieveTenders : System.Web.UI.Page
{
    DAL d = new DAL();
    BAL b = new BAL();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            fillgrid();
        }
    }
    public void fillgrid()
    {
        grvArchieveTenders.DataSource = d.ArchieveTenders();
        grvArchieveTenders.DataBind();
    }
    protected void grvArchieveTenders_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvArchieveTenders.PageIndex = e.NewPageIndex;
        fillgrid();
    }
}
