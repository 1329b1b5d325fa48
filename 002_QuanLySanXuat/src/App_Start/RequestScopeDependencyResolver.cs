/*
 * Each service is resolved from a lifetime scope that the first resolution in a request begins, so
 * the request's repositories, unit of work and command bus share one database factory. Outside a
 * request the root container is used directly.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using Autofac;

namespace QuanLySanXuat
{
    /// <summary>
    /// MVC's resolver over the container: one lifetime scope per web request, kept in the
    /// request's items and disposed at its end, with its context.
    /// </summary>
    public class RequestScopeDependencyResolver : IDependencyResolver
    {
        private const string ScopeKey = "QuanLySanXuat.RequestScope";
        private readonly ILifetimeScope container;

        public RequestScopeDependencyResolver(ILifetimeScope container)
        {
            this.container = container;
        }

        private ILifetimeScope RequestScope
        {
            get
            {
                var context = HttpContext.Current;
                // With no current request, such as during startup, the root container answers and
                // no per-request scope is created.
                if (context == null) return container;
                var scope = (ILifetimeScope)context.Items[ScopeKey];
                // Only the first resolution in a request begins the scope; later ones find it in
                // Items and reuse it.
                if (scope == null) context.Items[ScopeKey] = scope = container.BeginLifetimeScope();
                return scope;
            }
        }

        public object GetService(Type serviceType)
        {
            // ResolveOptional gives null for an unregistered type, which tells MVC to fall back to
            // its own default.
            return RequestScope.ResolveOptional(serviceType);
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            // Resolving IEnumerable of the type yields every registration, or an empty sequence
            // when there are none.
            return (IEnumerable<object>)RequestScope.Resolve(typeof(IEnumerable<>).MakeGenericType(serviceType));
        }

        /// <summary>
        /// If nothing was resolved during the request, no scope was stored and nothing is disposed.
        /// </summary>
        public static void EndRequest(HttpContext context)
        {
            (context.Items[ScopeKey] as IDisposable)?.Dispose();
        }
    }
}
