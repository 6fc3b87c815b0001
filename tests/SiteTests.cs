/*
 * Each test drives the running site through its own Browser, whose cookies carry the login session
 * between that test's calls; xUnit builds a new SiteTests for every test, so no test sees
 * another's session. A Post needs the page it answers loaded first, by Get, Login or an earlier
 * Post, because it takes that page's hidden fields and URL. The names, ids and dates asserted are
 * those of the loaded rows.
 */
using Xunit;

// Each job of the site, driven over HTTP on the site that test.sh starts with data.sql.
public class SiteTests
{
    Browser b = new Browser();

    /// <summary>
    /// Returns the page shown after the login postback: the user's home page, or the login page
    /// with its refusal message.
    /// </summary>
    string Login(string type, string email, string password)
    {
        b.Get("OnlineTender_system/Home.aspx");
        return b.Post("txtUsername=" + email, "txtPassword=" + password, "ddlUserType=" + type, "btnLogin=Login");
    }

    [Theory]
    [InlineData("Default.aspx", "Welcome to the Online Tendering System")]
    [InlineData("Home.aspx", "Browse the open tenders")]
    [InlineData("Services.aspx", "We publish tenders online")]
    [InlineData("TermsCondition.aspx", "binds its buyer")]
    [InlineData("privacypolicu.aspx", "never sell them")]
    [InlineData("OnlineTender_system/FAQ.aspx", "How do I take part?")]
    [InlineData("Online_Tendering_System/Aboutus.aspx", "brings buyers and companies together")]
    [InlineData("Online_Tendering_System/Advertise.aspx", "To advertise your tenders")]
    [InlineData("Online_Tendering_System/Contactus.aspx", "help desk")]
    public void ContentPageOpensWithItsTextAndTheMastersLinks(string page, string text)
    {
        string html = b.Get(page);
        Assert.Contains(text, html);
        // A link rendered by the master page, so finding it shows that each content page is
        // wrapped by it.
        Assert.Contains("<a href=\"/Online_Tendering_System/TendersByCompany.aspx\">", html);
    }

    [Fact]
    public void LogoutEndsTheSessionAndRedirectsToHome()
    {
        Login("Admin", "admin@tender.test", "admin123");
        Assert.Contains("<h2>Home</h2>", b.Get("Logout.aspx"));
        // The session cookie is still sent, so the admin page lacking the email shows that the
        // server ended the session.
        Assert.DoesNotContain("admin@tender.test", b.Get("Admin/Admin_Homepage.aspx"));
    }

    [Theory]
    [InlineData("Admin", "admin@tender.test", "admin123", "Admin Home")]
    [InlineData("Company", "acme@tender.test", "acme123", "Company Home")]
    public void LoginReachesTheHomePageOfItsType(string type, string email, string password, string home)
    {
        string html = Login(type, email, password);
        Assert.Contains("<h2>" + home + "</h2>", html);
        Assert.Contains("Signed in as " + email, html);
    }

    [Theory]
    [InlineData("Buyer", "blocked@tender.test", "block123", "Your Account is blocked")]
    [InlineData("Company", "acme@tender.test", "wrong", "Invalid EmailId and Password")]
    [InlineData("Select User Type", "acme@tender.test", "acme123", "Select Valid User Type")]
    public void LoginRefuses(string type, string email, string password, string message)
    {
        Assert.Contains(message, Login(type, email, password));
    }

    [Fact]
    public void TendersPageForwardToTheLastAndBackToTheFirst()
    {
        // Passes if either the first load or a Previous at the first record shows the first-record
        // message.
        Assert.Contains("This is First Record", b.Get("Tenders.aspx") + b.Post("__EVENTTARGET=ctl00$body$lbtnPrevious"));
        // The steps must run in this order, since each postback continues from the position the
        // previous response left: Next shows the second tender, Last jumps to the end, Next past
        // the end gives the last-record message and First returns to the start.
        Assert.Contains("School Building", b.Post("__EVENTTARGET=ctl00$body$lbtnNext"));
        Assert.Contains("Network Cabling", b.Post("__EVENTTARGET=ctl00$body$lbtnLast"));
        Assert.Contains("This is Last record", b.Post("__EVENTTARGET=ctl00$body$lbtnNext"));
        Assert.Contains("Bridge Repair", b.Post("__EVENTTARGET=ctl00$body$lbtnFirst"));
    }

    [Theory]
    [InlineData("TenderDetails.aspx", "School Building", "Bridge Repair")]
    [InlineData("archiveTenders.aspx", "Street Lighting", "School Building")]
    [InlineData("Online_Tendering_System/SearchTender.aspx?Title=pipe", "Water Pipeline", "School Building")]
    [InlineData("datewiseTenders_first.aspx?Udate=2025-06-01", "Office Computers", "Water Pipeline")]
    public void ListingShowsItsTendersOnly(string page, string shown, string hidden)
    {
        // Each row names a tender that must appear and one that must not, so a listing that
        // ignores its filter fails.
        string html = b.Get(page);
        Assert.Contains(shown, html);
        Assert.DoesNotContain(hidden, html);
    }

    [Theory]
    [InlineData("Online_Tendering_System/TendersByCategory.aspx", "Network Cabling", "School Building", "ddlCategory=2")]
    [InlineData("Online_Tendering_System/TendersByCity.aspx", "Office Computers", "Street Lighting", "ddlCity=4")]
    [InlineData("Online_Tendering_System/TendersByState.aspx", "Water Pipeline", "Office Computers", "ddlState=1")]
    [InlineData("Online_Tendering_System/TendersByCompany.aspx", "School Building", "Street Lighting", "txtCompanyName=Acme Infra")]
    [InlineData("globalsearch.aspx", "Office Computers", "Water Pipeline", "txtStartFrom=2025-06-01", "txtStartTo=2025-07-01")]
    [InlineData("TendersByEndingDate.aspx", "Bridge Repair", "Street Lighting", "txtEndFrom=2020-01-01", "txtEndTo=2020-03-01")]
    public void SearchShowsTheChosenTendersOnly(string page, string shown, string hidden, params string[] fields)
    {
        b.Get(page);
        // The criteria are posted together with the search button so the page searches on them;
        // dropdown values such as ddlCity=4 are ids of the loaded rows.
        string html = b.Post(fields.Append("btnSearch=Search").ToArray());
        Assert.Contains(shown, html);
        Assert.DoesNotContain(hidden, html);
    }

    [Fact]
    public void GridShowsItsSecondPage()
    {
        Assert.DoesNotContain("Network Cabling", b.Get("TenderDetails.aspx"));
        // The GridView's paging postback targets the grid with the argument Page$2; Network
        // Cabling is absent from the first page, so finding it here proves the grid moved on.
        Assert.Contains("Network Cabling", b.Post("__EVENTTARGET=ctl00$body$grvActiveTenders", "__EVENTARGUMENT=Page$2"));
    }

    static string[] Photos()
    {
        // Reads every saved .jpg as text, since the tests upload each user's email as the photo's
        // content; the path climbs from the test build folder to the repository's src folder.
        return Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "../../../../src/UserImage"), "*.jpg").Select(File.ReadAllText).ToArray();
    }

    [Fact]
    public void RegisteredCompanyLogsIn()
    {
        // A GUID address keeps each run from clashing with users registered by earlier runs, and
        // the same text becomes the photo's content so the saved file can be traced back.
        string email = b.Photo = Guid.NewGuid().ToString("N") + "@tender.test";
        b.Get("Online_Tendering_System/UserProfile.aspx");
        // Changing the state posts back with the dropdown as event target, which reloads the city
        // list for state 2 only.
        string cities = b.Post("ddlState=2", "__EVENTTARGET=ctl00$body$ddlState");
        Assert.Contains(">Mumbai<", cities);
        Assert.DoesNotContain(">Jaipur<", cities);
        Assert.Contains("You are successfully registered", b.Post("txtCompanyName=New Co", "txtFname=Asha", "txtLname=Patel",
            "rblGender=Female", "txtAddress=1 Main Road", "ddlState=2", "ddlCity=3", "txtMobileno=9800000000", "fuImage=photo.jpg",
            "txtEmail=" + email, "txtPassword=secret1", "ddlHQ=Where were you born?", "txtHA=Pune", "rbtnUserType=Company", "btnUserProfile=Submit"));
        // Posted from the registration's result page without loading Home.aspx, so the login
        // answer is read from b.Html.
        b.Post("txtUsername=" + email, "txtPass=secret1", "ddlUserType=Company", "btnLogin=Login");
        Assert.Contains("Signed in as " + email, b.Html);
        Assert.Contains(email, Photos());
    }

    [Fact]
    public void RegistrationWithoutACityKeepsEachPhotoOfTheSameName()
    {
        // Both users upload a file with the same name, photo.jpg, and choose no state or city;
        // Subset then requires both emails among the saved photos' contents, so a second upload
        // that replaced the first fails.
        string[] emails = { Guid.NewGuid().ToString("N") + "@tender.test", Guid.NewGuid().ToString("N") + "@tender.test" };
        foreach (string email in emails)
        {
            b.Photo = email;
            b.Get("Online_Tendering_System/UserProfile.aspx");
            Assert.Contains("You are successfully registered", b.Post("fuImage=photo.jpg", "txtEmail=" + email, "txtPassword=secret1", "btnUserProfile=Submit"));
        }
        Assert.Subset(Photos().ToHashSet(), emails.ToHashSet());
    }

    [Fact]
    public void FeedbackIsStored()
    {
        b.Get("Online_Tendering_System/Feedback.aspx");
        Assert.Contains("Your Feedback is submitted!!!", b.Post("txtName=Ravi", "txtEmailId=ravi@tender.test", "txtCompany=Acme Infra",
            "txtFeedback=Easy to search.", "btnFeedback=Submit"));
    }

    [Fact]
    public void ForgotPasswordMailsThePassword()
    {
        b.Get("ForgotPassword.aspx");
        Assert.Contains("Your Password Details Sent to your mail", b.Post("txtFP=acme@tender.test", "btnSubmit=Submit"));
        // If MAILDIR is unset, Path.Combine gets null and throws ArgumentNullException.
        string mail = Path.Combine(Environment.GetEnvironmentVariable("MAILDIR"), "new");
        Assert.Contains(Directory.GetFiles(mail), f => File.ReadAllText(f).Contains("Your Password: acme123"));
    }

    [Theory]
    [InlineData("nobody@tender.test", "The Email you entered not exists.")]
    [InlineData("ravi", "Your Password Details could not be sent to your mail")]
    public void ForgotPasswordTellsWhyNoMailWasSent(string email, string message)
    {
        // An address with no account and one that is not a mail address must each give their own
        // refusal.
        b.Get("ForgotPassword.aspx");
        Assert.Contains(message, b.Post("txtFP=" + email, "btnSubmit=Submit"));
    }
}
