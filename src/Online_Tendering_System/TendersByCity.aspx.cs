/*
 * Lets a visitor pick a city from a drop-down filled by DAL.SelectCity and lists that city's
 * tenders in a paged grid. The list is filled only on the first request; searching and paging both
 * read the selected city id and rebind the grid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class TendersByCity : System.Web.UI.Page
{
    DAL d = new DAL();

    BAL b = new BAL();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            fillCity();
        }
    }
    public void fillCity()
    {
        ddlCity.DataSource = d.SelectCity();
        ddlCity.DataTextField = "CityName";
        ddlCity.DataValueField = "CityId";
        ddlCity.DataBind();
        // Added after DataBind so binding keeps it; searching with this placeholder passes 0 to
        // DAL.TendersByCity.
        ddlCity.Items.Insert(0, new ListItem("Select City", "0"));
    }
    public void fillgrid(int Cid)
    {
        grvCity.DataSource = d.TendersByCity(Cid);
        grvCity.DataBind();
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // Convert.ToInt16 caps ids at 32767; a larger CityId throws OverflowException.
        int Cid = Convert.ToInt16(ddlCity.SelectedValue);
        fillgrid(Cid);
    }
    protected void grvCity_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvCity.PageIndex = e.NewPageIndex;
        // Uses the drop-down's current value, so a changed but unsearched selection affects the
        // next page.
        fillgrid(Convert.ToInt16(ddlCity.SelectedValue));
    }
}
