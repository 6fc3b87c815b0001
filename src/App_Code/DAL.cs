/*
 * Each public method builds a parameterized SqlCommand and passes it to fill for a query, which
 * returns a DataTable, or to execute for an insert, which returns the count of rows written. No
 * connection is kept between calls: every command gets a new SqlConnection from cn, disposed
 * before the method returns. The tender listings all share the tender SELECT and differ only in
 * the clause appended to it.
 */
using System;
using System.Data;
using System.Data.SqlClient;

// The site's data access: each method runs one command on the "cnstr" database.
public class DAL
{
    /// <summary>
    /// Read when a DAL is constructed; if the configuration has no "cnstr" entry the indexer gives
    /// null and the constructor throws a NullReferenceException.
    /// </summary>
    string cn = System.Web.Configuration.WebConfigurationManager.ConnectionStrings["cnstr"].ConnectionString;
    /// <summary>
    /// Ends with a space so the appended clause joins cleanly. The joins are inner, so a tender
    /// whose category, city or city's state has no row is left out, and a tender reaches its state
    /// only through its city.
    /// </summary>
    const string tender = "SELECT t.Title, t.CompanyName, c.CategoryName, ci.CityName, s.StateName, t.StartDate, t.EndDate FROM Tender t "
        + "JOIN Category c ON c.CategoryId = t.CategoryId JOIN City ci ON ci.CityId = t.CityId JOIN State s ON s.StateId = ci.StateId ";

    /// <summary>
    /// SqlDataAdapter.Fill opens the closed connection itself and closes it afterwards, so no Open
    /// call is needed here.
    /// </summary>
    DataTable fill(SqlCommand cmd)
    {
        DataTable dt = new DataTable();
        using (SqlConnection con = new SqlConnection(cn))
        {
            cmd.Connection = con;
            new SqlDataAdapter(cmd).Fill(dt);
        }
        return dt;
    }

    int execute(SqlCommand cmd)
    {
        using (SqlConnection con = new SqlConnection(cn))
        {
            cmd.Connection = con;
            // Unlike the adapter, ExecuteNonQuery needs an open connection; returning inside the
            // using block still disposes it.
            con.Open();
            return cmd.ExecuteNonQuery();
        }
    }

    public int Feedback(BAL b)
    {
        SqlCommand cmd = new SqlCommand("INSERT INTO Feedback (Name, EmailId, Company, Feedback) VALUES (@Name, @EmailId, @Company, @Feedback)");
        cmd.Parameters.AddWithValue("@Name", b.name);
        cmd.Parameters.AddWithValue("@EmailId", b.email);
        cmd.Parameters.AddWithValue("@Company", b.org);
        cmd.Parameters.AddWithValue("@Feedback", b.feedback);
        return execute(cmd);
    }

    public int fillUserProfile(BAL b)
    {
        SqlCommand cmd = new SqlCommand("INSERT INTO User_Profile (CompanyName, FirstName, LastName, Gender, Address, StateId, CityId, MobileNo, UserImage, "
            + "EmailId, Password, HintQuestion, HintAnswer, Type, IsBlock) VALUES (@CompanyName, @FirstName, @LastName, @Gender, @Address, @StateId, "
            + "@CityId, @MobileNo, @UserImage, @EmailId, @Password, @HintQuestion, @HintAnswer, @Type, @IsBlock)");
        cmd.Parameters.AddWithValue("@CompanyName", b.Compnm);
        cmd.Parameters.AddWithValue("@FirstName", b.Fname);
        cmd.Parameters.AddWithValue("@LastName", b.Lname);
        cmd.Parameters.AddWithValue("@Gender", b.gen);
        cmd.Parameters.AddWithValue("@Address", b.add);
        // State and city ids that a page never set arrive as 0, not NULL.
        cmd.Parameters.AddWithValue("@StateId", b.sid);
        cmd.Parameters.AddWithValue("@CityId", b.cid);
        cmd.Parameters.AddWithValue("@MobileNo", b.mobno);
        // Only the image is mapped to DBNull; a null in any other string property leaves its
        // parameter without a value, which SqlClient rejects as a parameter that was not supplied.
        cmd.Parameters.AddWithValue("@UserImage", (object)b.UserImage ?? DBNull.Value);
        cmd.Parameters.AddWithValue("@EmailId", b.Eid);
        cmd.Parameters.AddWithValue("@Password", b.pass);
        cmd.Parameters.AddWithValue("@HintQuestion", b.HQ);
        cmd.Parameters.AddWithValue("@HintAnswer", b.HA);
        cmd.Parameters.AddWithValue("@Type", b.type);
        cmd.Parameters.AddWithValue("@IsBlock", b.IsBlock);
        return execute(cmd);
    }

    /// <summary>
    /// Lookup lists for the dropdowns; with no ORDER BY the rows come back in whatever order the
    /// database gives.
    /// </summary>
    public DataTable selectstate()
    {
        return fill(new SqlCommand("SELECT StateId, StateName FROM State"));
    }

    public DataTable selectcity(int sid)
    {
        SqlCommand cmd = new SqlCommand("SELECT CityId, CityName FROM City WHERE StateId = @StateId");
        cmd.Parameters.AddWithValue("@StateId", sid);
        return fill(cmd);
    }

    /// <summary>
    /// Differs from selectcity only in the case of its name: this one returns every city of every
    /// state.
    /// </summary>
    public DataTable SelectCity()
    {
        return fill(new SqlCommand("SELECT CityId, CityName FROM City"));
    }

    public DataTable selectcat()
    {
        return fill(new SqlCommand("SELECT CategoryId, CategoryName FROM Category"));
    }

    public DataTable selectTenderdetail()
    {
        return fill(new SqlCommand(tender + "ORDER BY t.StartDate"));
    }

    public DataTable ActiveTenders(string date)
    {
        SqlCommand cmd = new SqlCommand(tender + "WHERE t.EndDate >= @Date");
        // Parsed in the current culture, and a malformed string throws FormatException; a tender
        // ending on or after that moment counts as active.
        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
        return fill(cmd);
    }

    public DataTable ArchieveTenders()
    {
        SqlCommand cmd = new SqlCommand(tender + "WHERE t.EndDate < @Date");
        // The strict < makes this the complement of ActiveTenders(today): a tender ending today is
        // still active and not archived.
        cmd.Parameters.AddWithValue("@Date", DateTime.Today);
        return fill(cmd);
    }

    public DataTable TendersByCategory(int catid)
    {
        SqlCommand cmd = new SqlCommand(tender + "WHERE t.CategoryId = @CategoryId");
        cmd.Parameters.AddWithValue("@CategoryId", catid);
        return fill(cmd);
    }

    public DataTable TendersByCity(int cid)
    {
        SqlCommand cmd = new SqlCommand(tender + "WHERE t.CityId = @CityId");
        cmd.Parameters.AddWithValue("@CityId", cid);
        return fill(cmd);
    }

    public DataTable TendersByState(int sid)
    {
        // Filtered on the joined city's StateId, because the tender itself links only to a city.
        SqlCommand cmd = new SqlCommand(tender + "WHERE ci.StateId = @StateId");
        cmd.Parameters.AddWithValue("@StateId", sid);
        return fill(cmd);
    }

    public DataTable TendersByCompany(string compnm)
    {
        // Exact match, so part of a company name finds nothing.
        SqlCommand cmd = new SqlCommand(tender + "WHERE t.CompanyName = @CompanyName");
        cmd.Parameters.AddWithValue("@CompanyName", compnm);
        return fill(cmd);
    }

    public DataTable SearchTender(string title)
    {
        SqlCommand cmd = new SqlCommand(tender + "WHERE t.Title LIKE @Title");
        // Wrapped in % so the text may sit anywhere in the title: "pipe" becomes "%pipe%". A % or
        // _ typed by the user acts as a wildcard, and a null title gives "%%", which matches every
        // title.
        cmd.Parameters.AddWithValue("@Title", "%" + title + "%");
        return fill(cmd);
    }

    public DataTable TendersBySdate(DateTime from, DateTime to)
    {
        // BETWEEN includes both ends, and a from later than to matches nothing.
        SqlCommand cmd = new SqlCommand(tender + "WHERE t.StartDate BETWEEN @From AND @To");
        cmd.Parameters.AddWithValue("@From", from);
        cmd.Parameters.AddWithValue("@To", to);
        return fill(cmd);
    }

    public DataTable TendersByEdate(DateTime from, DateTime to)
    {
        SqlCommand cmd = new SqlCommand(tender + "WHERE t.EndDate BETWEEN @From AND @To");
        cmd.Parameters.AddWithValue("@From", from);
        cmd.Parameters.AddWithValue("@To", to);
        return fill(cmd);
    }

    public DataTable DatewiseTenders(DateTime date)
    {
        // Half-open range over one whole day, whatever the time part of date: 2025-06-01 14:30
        // becomes from 2025-06-01 00:00 up to, but not including, 2025-06-02 00:00.
        SqlCommand cmd = new SqlCommand(tender + "WHERE t.StartDate >= @Date AND t.StartDate < @Next");
        cmd.Parameters.AddWithValue("@Date", date.Date);
        cmd.Parameters.AddWithValue("@Next", date.Date.AddDays(1));
        return fill(cmd);
    }
}
