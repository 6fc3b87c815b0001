/*
 * Lets a visitor pick a state from a drop-down filled by DAL.selectstate and lists that state's
 * tenders in a paged grid. The list is filled only on the first request; searching and paging both
 * read the selected state id and rebind the grid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class TendersByState : System.Web.UI.Page
{
    DAL d = new DAL();
    BAL b = new BAL();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            fillState();
        }
    }
    public void fillState()
    {
        ddlState.DataSource = d.selectstate();
        ddlState.DataTextField = "StateName";
        ddlState.DataValueField = "StateId";
        ddlState.DataBind();
        // Added after DataBind so binding keeps it; searching with this placeholder passes 0 to
        // DAL.TendersByState.
        ddlState.Items.Insert(0, new ListItem("Select State", "0"));
    }
    public void fillgrid(int sid)
    {
        grvState.DataSource = d.TendersByState(sid);
        grvState.DataBind();
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // Convert.ToInt16 caps ids at 32767; a larger StateId throws OverflowException.
        int sid = Convert.ToInt16(ddlState.SelectedValue);
        fillgrid(sid);
    }
    protected void grvState_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvState.PageIndex = e.NewPageIndex;
        // Uses the drop-down's current value, so a changed but unsearched selection affects the
        // next page.
        fillgrid(Convert.ToInt16(ddlState.SelectedValue));
    }
}
