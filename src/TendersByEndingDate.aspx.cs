/*
 * Searches tenders by an end-date range typed into two text boxes. The search button parses both
 * boxes and binds grvEndDate to the result of d.TendersByEdate. Paging parses the same boxes
 * again, so it shows whatever range they currently hold.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class TendersByEndingDate : System.Web.UI.Page
{
    DAL d = new DAL();
    BAL b = new BAL();
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    public void fillgrid(DateTime from,DateTime to)
    {
        grvEndDate.DataSource = d.TendersByEdate(from, to);
        grvEndDate.DataBind();

    }
    protected void grvEndDate_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvEndDate.PageIndex = e.NewPageIndex;
        fillgrid(Convert.ToDateTime(txtEndFrom.Text), Convert.ToDateTime(txtEndTo.Text));
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // Convert.ToDateTime throws FormatException on empty or unparseable text, and this handler
        // does not catch it.
        DateTime f = Convert.ToDateTime(txtEndFrom.Text);
        DateTime t = Convert.ToDateTime(txtEndTo.Text);
        fillgrid(f, t);
    }
}
