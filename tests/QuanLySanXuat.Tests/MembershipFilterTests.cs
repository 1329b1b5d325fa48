/*
 * Checks that the membership filter, found among the registered global MVC filters, leaves a
 * UserProfile table with exactly the columns UserId and UserName once it has run before an action.
 */
using System.Linq;
using System.Web.Mvc;
using Autofac;
using Data.Infrastructure;
using QuanLySanXuat.Filters;
using Xunit;
using static QuanLySanXuat.Tests.TestSite;

namespace QuanLySanXuat.Tests
{
    public class MembershipFilterTests
    {
        [Fact]
        public void Filter_leaves_the_user_table_in_the_database()
        {
            using (var scope = Container.BeginLifetimeScope())
            {
                var filters = new GlobalFilterCollection();
                RouteConfig.RegisterGlobalFilters(filters);
                var filter = filters.Select(f => f.Instance).OfType<InitializeSimpleMembershipAttribute>().Single();
                filter.OnActionExecuting(new ActionExecutingContext());
                var columns = scope.Resolve<IDatabaseFactory>().Get().Database
                    .SqlQuery<string>("SELECT name FROM pragma_table_info(@p0)", "UserProfile").ToList();
                Assert.Equal(new[] { "UserId", "UserName" }, columns);
            }
        }
    }
}
