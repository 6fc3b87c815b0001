/*
 * Pages through the rows of d.selectTenderdetail two at a time in a bound list, with first,
 * previous, next and last link buttons. The current page number is held in ViewState as index.
 * Each FillProcess call stores the last page number in ViewState as LP, and the buttons compare
 * against it on the next postback. Every move queries the whole table again and lets
 * PagedDataSource cut out the current page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Tenders : System.Web.UI.Page
{
    

    DAL d = new DAL();
    BAL b = new BAL();


    /// <summary>
    /// Zero-based page number kept in ViewState so it survives postbacks; it is 0 until a button
    /// sets it.
    /// </summary>
    public int index
    {
        get
        {
            if (this.ViewState["index"] == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(this.ViewState["index"].ToString());
            }
        }
        set { this.ViewState["index"] = value; }
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            FillProcess();
        }
    }

    private void FillProcess()
    { 
        DataTable dt = d.selectTenderdetail();
        // With no rows nothing is bound and LP is never written, so LP stays null and
        // Convert.ToInt16 reads it as 0.
        if(dt.Rows.Count>0)
        {
            PagedDataSource ps = new PagedDataSource();
            ps.DataSource=dt.DefaultView;
            ps.AllowPaging = true;
            ps.PageSize= 2;
            ps.CurrentPageIndex = index;

            // Example: 5 rows at 2 per page give PageCount 3, so LP is 2 and valid index values
            // run from 0 to 2.
            this.ViewState["LP"] = ps.PageCount - 1;

            Label1.Text = "Page:" + (ps.CurrentPageIndex + 1);
            TenderList.DataSource = ps;
            TenderList.DataBind();
        }

    }

    protected void lbtnNext_Click(object sender, EventArgs e)
    {
        // With LP at 2, Next on page index 2 only shows the message and does not change index.
        if (index == Convert.ToInt16(this.ViewState["LP"]))
        {
            Label1.Text = "This is Last record";
            return;
        }
        index += 1;
        FillProcess();
    }
    protected void lbtnPrevious_Click(object sender, EventArgs e)
    {
        if (index == 0)
        {
            Label1.Text = "This is First Record";
            return;
        }
        index -= 1;
        FillProcess();
    }
    protected void lbtnLast_Click(object sender, EventArgs e)
    {
        // Jumps to the LP value saved by the most recent bind.
        index = Convert.ToInt16(this.ViewState["LP"]);
        FillProcess();
    }
    protected void lbtnFirst_Click(object sender, EventArgs e)
    {
        index = 0 ;
        FillProcess();
    }
   
    
}
