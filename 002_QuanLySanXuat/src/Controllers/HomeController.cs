/*
 * Renders three static pages, Index, About and Contact, each putting a short message in ViewBag
 * and returning the view named after its action.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace QuanLySanXuat.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            ViewBag.Message = "Modify this template to jump-start your ASP.NET MVC application.";

            return View();
        }

        public ActionResult About()
        {
            ViewBag.Message = "Your app description page.";

            return View();
        }

        public ActionResult Contact()
        {
            ViewBag.Message = "Your contact page.";

            return View();
        }
    }
}
