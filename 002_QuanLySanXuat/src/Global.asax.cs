/*
 * Registers filters, routes and the container at startup, and ends each request's lifetime scope.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace QuanLySanXuat
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            RouteConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            RouteConfig.RegisterRoutes(RouteTable.Routes);
            Bootstrapper.Run();
        }

        protected void Application_EndRequest()
        {
            // Disposes the scope the resolver stored during this request, if one was begun.
            RequestScopeDependencyResolver.EndRequest(Context);
        }
    }
}
