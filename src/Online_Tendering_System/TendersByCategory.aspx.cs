/*
 * Lets a visitor pick a category from a drop-down filled by DAL.selectcat and lists that
 * category's tenders in a paged grid. The list is filled only on the first request; both searching
 * and paging read the currently selected category id and rebind the grid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class TendersByCategory : System.Web.UI.Page
{
    DAL d = new DAL();
    
    BAL b = new BAL();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            fillCategory();
        }
    }
    public void fillCategory()
    {
        ddlCategory.DataSource = d.selectcat();
        ddlCategory.DataTextField = "CategoryName";
        ddlCategory.DataValueField = "CategoryId";
        ddlCategory.DataBind();
        // Inserted after DataBind so binding doesn't remove it; its value "0" is what a search
        // sends when no category is chosen.
        ddlCategory.Items.Insert(0, new ListItem("Select Category", "0"));
    }
    public void fillgrid(int Catid)
    {
        grvCategory.DataSource = d.TendersByCategory(Catid);
        grvCategory.DataBind();
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // Convert.ToInt16 caps ids at 32767; a larger CategoryId throws OverflowException before
        // the search runs.
        int Catid = Convert.ToInt16(ddlCategory.SelectedValue);
        fillgrid(Catid);
    }
    protected void grvCategory_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvCategory.PageIndex = e.NewPageIndex;
        // Paging rebinds from the drop-down's current value, so changing the selection without
        // searching changes what the next page shows.
        fillgrid(Convert.ToInt16(ddlCategory.SelectedValue));
    }
}
