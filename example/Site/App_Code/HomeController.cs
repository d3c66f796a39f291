using System.Web.Mvc;

/// <summary>
/// Serves the example's one page.
/// </summary>
public class HomeController : Controller
{
    public ActionResult Index()
    {
        return View();
    }
}
