/*
 * Plain properties with no checks or defaults of their own: the strings start as null and the ints
 * sid, cid and IsBlock start at 0, which is what DAL writes if a page leaves them unset.
 */
using System;

// What the pages hand to the DAL: a feedback, or a user's profile.
public class BAL
{
    public string name { get; set; }
    public string email { get; set; }
    public string org { get; set; }
    public string feedback { get; set; }
    public string Compnm { get; set; }
    public string Fname { get; set; }
    public string Lname { get; set; }
    public string gen { get; set; }
    public string add { get; set; }
    public int sid { get; set; }
    public int cid { get; set; }
    public string mobno { get; set; }
    public string UserImage { get; set; }
    public string Eid { get; set; }
    public string pass { get; set; }
    public string HQ { get; set; }
    public string HA { get; set; }
    public string type { get; set; }
    public int IsBlock { get; set; }
}
