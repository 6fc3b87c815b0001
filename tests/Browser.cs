using System.Net;
using System.Text.RegularExpressions;

// Drives the started site as a browser does: keeps its cookies and posts a page back with its hidden fields.
class Browser
{
    HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
    public string Html;
    public string Photo = "";
    Uri url;

    public string Get(string path)
    {
        return Load(http.GetAsync("http://127.0.0.1:8080/" + path).Result);
    }

    // fields are "id=value" of the page's controls, or "__EVENTTARGET=..." and the like; fuImage=name uploads Photo as a photo of that name.
    public string Post(params string[] fields)
    {
        var form = new Dictionary<string, string>();
        // Only hidden inputs written with name, id and value in that order are picked up. Their
        // values are HTML-decoded because the page escapes them.
        foreach (Match m in Regex.Matches(Html, "type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
        foreach (string f in fields)
        {
            string[] kv = f.Split('=', 2);
            // Names without a leading __ get the master page prefix: "txtName=x" posts
            // ctl00$body$txtName. The split keeps any further '=' inside the value.
            form[kv[0].StartsWith("__") ? kv[0] : "ctl00$body$" + kv[0]] = kv[1];
        }
        var content = new MultipartFormDataContent();
        foreach (var kv in form)
            if (kv.Key.EndsWith("fuImage"))
                content.Add(new StringContent(Photo), kv.Key, kv.Value);
            else
                content.Add(new StringContent(kv.Value), kv.Key);
        return Load(http.PostAsync(url, content).Result);
    }

    string Load(HttpResponseMessage response)
    {
        // Keeps the final URI after redirects, so the next Post goes to the page actually shown.
        url = response.RequestMessage.RequestUri;
        return Html = response.Content.ReadAsStringAsync().Result;
    }
}
