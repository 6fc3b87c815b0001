/*
 * Searches tenders by the company name typed in a text box and shows the matches in a paged grid;
 * nothing is bound until the search button is pressed.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class TendersByCompany : System.Web.UI.Page
{
    DAL d = new DAL();
    BAL b = new BAL();
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    public void fillgrid(String compnm)
    { 
        grvCompany.DataSource =d.TendersByCompany(compnm);
      grvCompany.DataBind();
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        String compnm = txtCompanyName.Text;
        fillgrid(compnm);
    }
    protected void grvCompany_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvCompany.PageIndex = e.NewPageIndex;
        // Rereads the text box on each page change, so editing the name without searching changes
        // which results are paged.
        fillgrid(txtCompanyName.Text);
    }
}
