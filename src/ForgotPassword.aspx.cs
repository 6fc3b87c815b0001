/*
 * Sends a password reminder: on submit it looks up the entered email in User_Profile and, when a
 * row matches, emails that row's stored username and password to the same address. The lookup
 * fills a DataSet through a parameterized query on a connection that the using block opens and
 * disposes. The mail is built as HTML and sent by a parameterless SmtpClient, so its host settings
 * come from configuration. A label reports whether the mail was sent, the email was not found, or
 * the attempt failed.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class ForgotPassword : System.Web.UI.Page
{
    DAL d = new DAL();
    BAL b = new BAL();
    /// <summary>
    /// Read when the page object is built; if there is no cnstr entry, the null result's
    /// ConnectionString access throws before any handler runs.
    /// </summary>
    string cn = System.Web.Configuration.WebConfigurationManager.ConnectionStrings["cnstr"].ConnectionString;
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    protected void btnSubmit_Click(object sender, EventArgs e)
    {

        try
        {
            DataSet ds = new DataSet();
            using (System.Data.SqlClient.SqlConnection sqlCon = new System.Data.SqlClient.SqlConnection(cn))
            {
                sqlCon.Open();
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELECT EmailId,Password FROM User_Profile Where EmailId= @EmailId", sqlCon);
                // The query uses the trimmed text, but the mail addresses below use txtFP.Text as
                // typed.
                cmd.Parameters.AddWithValue("@EmailId", txtFP.Text.Trim());
                System.Data.SqlClient.SqlDataAdapter sda = new System.Data.SqlClient.SqlDataAdapter(cmd);
                sda.Fill(ds);

                sqlCon.Close();
            }
            // If several rows share the email, only the first row's details are mailed.
            if (ds.Tables[0].Rows.Count > 0)
            {

                System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();
                message.From = new System.Net.Mail.MailAddress(txtFP.Text);
                message.To.Add(txtFP.Text);
                message.Subject = "Your Password Details";
                message.Body = "Hi, <br/>Please check your Login Detailss" + "<br/><br/>Your Username: " + ds.Tables[0].Rows[0]["EmailId"] + "<br/><br/>Your Password: " + ds.Tables[0].Rows[0]["Password"] + "<br/><br/>";
                message.IsBodyHtml = true;

                System.Net.Mail.SmtpClient scl = new System.Net.Mail.SmtpClient();
                scl.Send(message);
                lbltxt.Text = "Your Password Details Sent to your mail";
                txtFP.Text = "";
            }
            else
            {
                lbltxt.Text = "The Email you entered not exists.";
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine("{0} Exception caught.", ex);
            // A failure in the query, in address parsing or in sending all end here, and the user
            // sees this one message.
            lbltxt.Text = "Your Password Details could not be sent to your mail";
        }




    }
}
