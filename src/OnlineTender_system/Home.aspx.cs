/*
 * Logs a user in by checking the entered email and password against the database, with the
 * user-type drop-down choosing the table and rules. Admins are looked up in Admin_Login; Company
 * and Buyer users are looked up in User_Profile, filtered by Type, and a second query then reads
 * their IsBlock flag. On success the email goes into Session["UserAuthentication"] with a
 * 20-minute timeout and the browser is redirected to that role's home page; otherwise Label1 shows
 * the reason.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class Home : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void btnLogin_Click(object sender, EventArgs e)
    {
        //Login funcitonality
        string emailid = txtUsername.Text;
        string pass = txtPassword.Text;
        // A missing "cnstr" entry makes the indexer return null, so this line throws before any
        // query runs.
        string constr = System.Web.Configuration.WebConfigurationManager.ConnectionStrings["cnstr"].ConnectionString;
        using (SqlConnection con = new SqlConnection(constr))
        {
            con.Open();
            // The branch is chosen by the item's display text, so these literals must match the
            // drop-down's item text exactly.
            if (ddlUserType.SelectedItem.Text == "Admin")
            {
                string q1;
                q1 = "SELECT EmailId,Password FROM Admin_Login WHERE EmailId = @EmailId AND Password = @Password ";
                SqlCommand ad = new SqlCommand(q1, con);
                ad.Parameters.AddWithValue("@EmailId", emailid);
                ad.Parameters.AddWithValue("@Password", pass);
                // ExecuteScalar returns the first column of the first matching row, here EmailId,
                // or null when no row matches, so null means the credentials were rejected.
                string adtype = (string)ad.ExecuteScalar();
                if (adtype != null)
                {
                    Session["UserAuthentication"] = emailid;
                    Session.Timeout = 20;
                    // Response.Redirect ends the request here, so nothing after it runs, and the
                    // using block still closes the connection.
                    Response.Redirect("~/Admin/Admin_Homepage.aspx");
                }
                else
                {
                    // Overwrites any value left by an earlier login, so a failed attempt also
                    // signs out whoever was logged in on this session.
                    Session["UserAuthentication"] = "";
                    Label1.Text = "Invalid EmailId or Password";
                }
            }
            else if (ddlUserType.SelectedItem.Text == "Company")
            {
                string q1;
                q1 = "SELECT EmailId,Password FROM User_Profile WHERE EmailId = @EmailId AND Password = @Password AND Type = @Type ";
                string q2 = "Select IsBlock from User_Profile where EmailId = @EmailId AND Password = @Password AND Type = @Type";
                SqlCommand ad = new SqlCommand(q1, con);
                ad.Parameters.AddWithValue("@EmailId", emailid);
                ad.Parameters.AddWithValue("@Password", pass);
                // The selected text doubles as the Type value, so an account matches only when its
                // stored Type is exactly "Company".
                ad.Parameters.AddWithValue("@Type", ddlUserType.SelectedItem.Text);
                string adtype = (string)ad.ExecuteScalar();
                if (adtype != null)
                {
                    // A fresh command is needed because the old one already holds the first
                    // query's parameters; repeating all three filters reads IsBlock from the same
                    // row.
                    ad = new SqlCommand(q2, con);
                    ad.Parameters.AddWithValue("@EmailId", emailid);
                    ad.Parameters.AddWithValue("@Password", pass);
                    ad.Parameters.AddWithValue("@Type", ddlUserType.SelectedItem.Text);
                    // The cast expects a non-null bit; true stops the login even though the
                    // password matched.
                    Boolean isBlock = (Boolean)ad.ExecuteScalar();
                    if (isBlock == false)
                    {
                        Session["UserAuthentication"] = emailid;
                        Session.Timeout = 20;
                        Response.Redirect("~/Company/Company_Homepage.aspx");
                    }
                    else
                    {
                        Label1.Text = "Your Account is blocked";
                    }
                }
                else
                {
                    Session["UserAuthentication"] = "";
                    Label1.Text = "Invalid EmailId and Password";
                }
            }
            else if (ddlUserType.SelectedItem.Text == "Buyer")
            {
                String q1;
                q1 = "SELECT EmailId,Password FROM User_Profile WHERE EmailId = @EmailId AND Password = @Password AND Type = @Type ";
                string q2 = "Select IsBlock from User_Profile where EmailId = @EmailId AND Password = @Password AND Type = @Type";
                SqlCommand ad = new SqlCommand(q1, con);
                ad.Parameters.AddWithValue("@EmailId", emailid);
                ad.Parameters.AddWithValue("@Password", pass);
                ad.Parameters.AddWithValue("@Type", ddlUserType.SelectedItem.Text);
                string adtype = (string)ad.ExecuteScalar();
                if (adtype != null)
                {
                    ad = new SqlCommand(q2, con);
                    ad.Parameters.AddWithValue("@EmailId", emailid);
                    ad.Parameters.AddWithValue("@Password", pass);
                    ad.Parameters.AddWithValue("@Type", ddlUserType.SelectedItem.Text);
                    Boolean isBlock = (Boolean)ad.ExecuteScalar();
                    if (isBlock == false)
                    {
                        Session["UserAuthentication"] = emailid;
                        Session.Timeout = 20;
                        Response.Redirect("~/Buyer/Buyer_Homepage.aspx");
                    }
                    else
                    {
                        Label1.Text = "Your Account is blocked";
                    }
                }
                else
                {
                    Session["UserAuthentication"] = "";
                    Label1.Text = "Invalid EmailId or Password";
                }
            }
            else
            {
                // Writes the message ahead of the rendered page instead of into a label and leaves
                // the session unchanged.
                Response.Write("Select Valid User Type");
            }
        }
    }
}
