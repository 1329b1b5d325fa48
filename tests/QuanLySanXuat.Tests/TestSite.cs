using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using Autofac;
using Xunit;

// The tests share one database file, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuanLySanXuat.Tests
{
    /// <summary>
    /// Starts the program once for the run, as Application_Start does, on a fresh database file.
    /// </summary>
    public static class TestSite
    {
        public static readonly IContainer Container;

        static TestSite()
        {
            var folder = Path.Combine(Path.GetTempPath(), "QuanLySanXuat.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            // Once a request exists, Mono's System.Web reads config as a hosted site's: from the web root.
            var root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../002_QuanLySanXuat/src"));
            AppDomain.CurrentDomain.SetData(".appPath", root);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
            Bootstrapper.Run();
            Container = Bootstrapper.BuildContainer();
        }

        public static int Id(object entity) => (int)entity.GetType().GetProperty("ID").GetValue(entity);

        public static void SetId(object entity, int id) => entity.GetType().GetProperty("ID").SetValue(entity, id);

        /// <summary>One scope of work outside a web request, as a caller of the bus has it.</summary>
        public static T InScope<T>(Func<ILifetimeScope, T> work)
        {
            using (var scope = Container.BeginLifetimeScope()) return work(scope);
        }

        /// <summary>One web request: the controller comes from MVC's DependencyResolver.</summary>
        public static object Request<TController>(Func<TController, object> action) where TController : Controller
        {
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
            try
            {
                return action(DependencyResolver.Current.GetService<TController>());
            }
            finally
            {
                RequestScopeDependencyResolver.EndRequest(HttpContext.Current);
                HttpContext.Current = null;
            }
        }
    }
}
