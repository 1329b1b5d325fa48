/*
 * Prepares SimpleMembership storage before a decorated action runs. OnActionExecuting has
 * LazyInitializer build a single SimpleMembershipInitializer, whose constructor creates the user
 * database if it is absent and then connects WebSecurity to it. The three static fields hold that
 * instance, its done flag and the lock shared by concurrent requests.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Threading;
using System.Web.Mvc;
using System.Web.Security;
using QuanLySanXuat.Models;
using WebMatrix.WebData;

namespace QuanLySanXuat.Filters
{
    /// <summary>
    /// May decorate a controller or an action, only once per target, and is inherited by derived
    /// controllers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class InitializeSimpleMembershipAttribute : ActionFilterAttribute
    {
        private static SimpleMembershipInitializer _initializer;
        private static object _initializerLock = new object();
        private static bool _isInitialized;

        /// <summary>
        /// If the initializer's constructor throws, the done flag stays false, so the next
        /// decorated action tries again.
        /// </summary>
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // Ensure ASP.NET Simple Membership is initialized only once per app start
            LazyInitializer.EnsureInitialized(ref _initializer, ref _isInitialized, ref _initializerLock);
        }

        private class SimpleMembershipInitializer
        {
            public SimpleMembershipInitializer()
            {
                // Passing null turns off Entity Framework's initializer for UsersContext, so the
                // context never creates or checks the schema itself and creation is left to the
                // explicit check below.
                Database.SetInitializer<UsersContext>(null);

                try
                {
                    using (var context = new UsersContext())
                    {
                        if (!context.Database.Exists())
                        {
                            // Create the SimpleMembership database without Entity Framework migration schema
                            ((IObjectContextAdapter)context).ObjectContext.CreateDatabase();
                        }
                    }

                    // Points WebSecurity at the DefaultConnection connection string, with user
                    // rows in UserProfile keyed by UserId and named by UserName; autoCreateTables
                    // adds any missing membership tables.
                    WebSecurity.InitializeDatabaseConnection("DefaultConnection", "UserProfile", "UserId", "UserName", autoCreateTables: true);
                }
                catch (Exception ex)
                {
                    // A failure in either step is rethrown as InvalidOperationException, with the
                    // original exception kept as the inner one.
                    throw new InvalidOperationException("The ASP.NET Simple Membership database could not be initialized. For more information, please see http://go.microsoft.com/fwlink/?LinkId=256588", ex);
                }
            }
        }
    }
}
