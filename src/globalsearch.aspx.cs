/*
 * Searches tenders by a start-date range from two text boxes. The search button parses both boxes
 * and binds grvStartDate to the result of d.TendersBySdate. Paging parses the same boxes again, so
 * edits made to them after a search change the range used for the next page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class TendersByStartingDate : System.Web.UI.Page
{
    DAL d = new DAL();
    BAL b = new BAL();
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    public void fillgrid(DateTime from, DateTime to)
    {
        grvStartDate.DataSource = d.TendersBySdate(from, to);
        grvStartDate.DataBind();
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // Empty or unparseable text makes Convert.ToDateTime throw FormatException, which nothing
        // here catches.
        DateTime f = Convert.ToDateTime(txtStartFrom.Text);
        DateTime t = Convert.ToDateTime(txtStartTo.Text);
        fillgrid(f,t);
    }
    protected void grvStartDate_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvStartDate.PageIndex = e.NewPageIndex;
        fillgrid(Convert.ToDateTime(txtStartFrom.Text), Convert.ToDateTime(txtStartTo.Text) );
      }
}
