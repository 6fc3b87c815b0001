/*
 * Copies a visitor's name, email, organisation and feedback text into a BAL object and passes it
 * to DAL.Feedback, then reports the outcome with Response.Write. A second button empties the four
 * text boxes without saving anything.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Feedback : System.Web.UI.Page
{
    DAL d = new DAL();
    BAL b = new BAL();
    protected void Page_Load(object sender, EventArgs e)
    {
       
    }
    protected void btnFeedback_Click(object sender, EventArgs e)
    {
        b.name = txtName.Text;
        b.email = txtEmailId.Text;
        b.org = txtCompany.Text;
        b.feedback = txtFeedback.Text;
        // Any positive return value counts as success; zero or a negative value shows the failure
        // message.
        int n = d.Feedback(b);
        if (n > 0)
           
        {
            Response.Write("Your Feedback is submitted!!! ");
        }
        else
        {
            Response.Write("Your Feedback is not submitted!!!");
        }
    }
    protected void btnClear_Click(object sender, EventArgs e)
    {
        txtCompany.Text = "";
        txtEmailId.Text = "";
        txtFeedback.Text = "";
        txtName.Text = "";
    }
}
