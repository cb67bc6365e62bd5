/*
 * Helpers over HttpContext.Current that read the signed-in user and query-string values of the
 * current request.
 */
using System.Web;

namespace WACommon.Web;

public class BasePage : System.Web.UI.Page
{
    public WebUser CurrentUser => new WebUser();
}

public class WebUser
{
    public bool IsAuthenticated => HttpContext.Current.User.Identity.IsAuthenticated;
    public int UserId => int.Parse(HttpContext.Current.User.Identity.Name);
}

public static class QueryHelper
{
    public static decimal QueryDecimal(string name)
    {
        // A missing or unparsable value yields 0.
        decimal.TryParse(HttpContext.Current.Request.QueryString[name], out decimal value);
        return value;
    }
}
