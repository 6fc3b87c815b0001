/*
 * Registers a new company or buyer account and also offers the same login flow as the home page.
 * Registration copies the form fields, an optional .jpg image path and an unblocked flag into a
 * BAL object for DAL.fillUserProfile. The city list depends on the state list: states load on the
 * first request, and each state change reloads the cities for that state. Login checks Admin_Login
 * or User_Profile according to the chosen user type and, for company and buyer accounts, refuses
 * blocked accounts before setting the session and redirecting.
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
using System.IO;
public partial class UserProfile : System.Web.UI.Page
{
    DAL d = new DAL();
    BAL b = new BAL();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // States load only on the first request; rebinding on postback would reset the chosen
            // state and leave the city list out of step.
            selectst();
        }
    }
    private void selectst()
    {
        ddlState.DataSource = d.selectstate();
        ddlState.DataTextField = "StateName";
        ddlState.DataValueField = "StateId";
        ddlState.DataBind();
        ddlState.Items.Insert(0, new ListItem("Select State", "0"));
    }
    protected void ddlState_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Choosing the placeholder passes 0 to DAL.selectcity, and the city list is rebuilt with
        // its own placeholder first.
        int sid = Convert.ToInt16(ddlState.SelectedValue);
        ddlCity.DataSource = d.selectcity(sid);
        ddlCity.DataTextField = "CityName";
        ddlCity.DataValueField = "CityId";
        ddlCity.DataBind();
        ddlCity.Items.Insert(0, new ListItem("Select City", "0"));
    }
    protected void btnUserProfile_Click(object sender, EventArgs e)
    {
        b.Compnm = txtCompanyName.Text;
        b.Fname = txtFname.Text;
        b.Lname = txtLname.Text;
        // rblGender and rbtnUserType need a selection, or SelectedItem is null and this call
        // throws.
        b.gen = rblGender.SelectedItem.ToString();
        b.add = txtAddress.Text;
        b.sid =Convert.ToInt16(ddlState.SelectedValue);
        // If no state was chosen, the city list may hold only its placeholder, so cid becomes 0.
        b.cid =Convert.ToInt16(ddlCity.SelectedValue);
        b.mobno = txtMobileno.Text;
        // A GUID name keeps uploads from overwriting each other. For example, "photo.jpg" becomes
        // "<guid>.jpg", while "photo.JPG" keeps ".JPG".
        string filename = Guid.NewGuid() + Path.GetExtension(fuImage.FileName);
        string ext = Path.GetExtension(filename);
        // The comparison is exact and case-sensitive, so ".JPG", ".jpeg" or no upload at all
        // (empty extension) saves nothing, and UserImage is not assigned here.
        if (ext == ".jpg")
        {
            string path = Server.MapPath("~/UserImage/") + filename;
            fuImage.SaveAs(path);
            // Stores the app-relative path rather than the physical one, so the page can use it as
            // an image URL.
            b.UserImage = "~/UserImage/" + filename;

        }
        b.Eid = txtEmail.Text;
        b.pass = txtPassword.Text;
        b.HQ = ddlHQ.SelectedItem.ToString();
        b.HA = txtHA.Text;
        b.type = rbtnUserType.SelectedItem.ToString();
        // New accounts start unblocked, which is the value the login query's isBlock == false
        // check accepts.
        b.IsBlock = 0;
        int n = d.fillUserProfile(b);
        // A positive return value from the DAL counts as a successful registration.
        if (n > 0)
        {
            Label2.Text = "You are successfully registered";   
        }
        else
        {
            Label2.Text = "You are not registered";   
        }
    }
    
    /// <summary>
    /// Same two-step check as the home page login: match the credentials, then read IsBlock for
    /// company and buyer users, using txtUsername and txtPass instead of the registration fields.
    /// </summary>
    protected void btnLogin_Click(object sender, EventArgs e)
    {
        //Login funcitonality
        string emailid = txtUsername.Text;
        string pass = txtPass.Text;
        string constr = System.Web.Configuration.WebConfigurationManager.ConnectionStrings["cnstr"].ConnectionString;
        using (SqlConnection con = new SqlConnection(constr))
        {
            con.Open();
            if (ddlUserType.SelectedItem.Text == "Admin")
            {
                string q1;
                q1 = "SELECT EmailId,Password FROM Admin_Login WHERE EmailId = @EmailId AND Password = @Password ";
                SqlCommand ad = new SqlCommand(q1, con);
                ad.Parameters.AddWithValue("@EmailId", emailid);
                ad.Parameters.AddWithValue("@Password", pass);
                // Null means no row matched; otherwise the first column, EmailId, comes back.
                string adtype = (string)ad.ExecuteScalar();
                if (adtype != null)
                {
                    Session["UserAuthentication"] = emailid;
                    Session.Timeout = 20;
                    // Response.Redirect ends the request, and the using block still closes the
                    // connection.
                    Response.Redirect("~/Admin/Admin_Homepage.aspx");
                }
                else
                {
                    Session["UserAuthentication"] = "";
                    Label3.Text = "Invalid EmailId and Password";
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
                ad.Parameters.AddWithValue("@Type", ddlUserType.SelectedItem.Text);
                string adtype = (string)ad.ExecuteScalar();
                if (adtype != null)
                {
                    // A new command is needed because the old one already carries the first
                    // query's parameters; the same three filters select the same row.
                    ad = new SqlCommand(q2, con);
                    ad.Parameters.AddWithValue("@EmailId", emailid);
                    ad.Parameters.AddWithValue("@Password", pass);
                    ad.Parameters.AddWithValue("@Type", ddlUserType.SelectedItem.Text);
                    // The cast expects a non-null bit from IsBlock; true blocks login even with
                    // correct credentials.
                    Boolean isBlock = (Boolean)ad.ExecuteScalar();
                    if (isBlock == false)
                    {
                        Session["UserAuthentication"] = emailid;
                        Session.Timeout = 20;
                        Response.Redirect("~/Company/Company_Homepage.aspx");
                    }
                    else
                    {
                       Label3.Text = "Your Account is blocked";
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
                        Label3.Text = "Your Account is blocked";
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
                // Writes ahead of the rendered page and leaves the session untouched.
                Response.Write("Select Valid User Type");
            
            }
        }
    }
    /// <summary>
    /// Clears the registration fields and resets the state and HQ drop-downs to their first items;
    /// the city list, gender, user type and upload are left as they are.
    /// </summary>
    protected void btnUserProfile1_Click(object sender, EventArgs e)
    {

        txtCompanyName.Text = "";
        txtFname.Text = "";
        txtLname.Text = "";
        txtAddress.Text = "";
        txtMobileno.Text = "";
        txtEmail.Text = "";
        txtPassword.Text = "";
        txtHA.Text = "";
        // Item 0 is the "Select State" placeholder inserted in selectst.
        ddlState.SelectedValue = ddlState.Items[0].Value;
        ddlHQ.SelectedValue = ddlHQ.Items[0].Value;
        

    }
}
