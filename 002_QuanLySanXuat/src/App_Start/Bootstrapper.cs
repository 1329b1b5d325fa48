using System.Web.Mvc;
using Autofac;
using AutoMapper;
using CommandProcessor.Command;
using CommandProcessor.Dispatcher;
using Data.Infrastructure;
using Data.Repositories;
using Domain.Commands;
using Domain.Handlers;
using QuanLySanXuat.Models;

namespace QuanLySanXuat
{
    /// <summary>
    /// The composition root: the one place that creates the database factory, the unit of work,
    /// the repositories, the command handlers and validators, the command bus and the controllers.
    /// </summary>
    public static class Bootstrapper
    {
        public static void Run()
        {
            DependencyResolver.SetResolver(new RequestScopeDependencyResolver(BuildContainer()));
            Mapper.Initialize(cfg =>
            {
                // An empty form field reaches the command as null, as MVC binds a form model's
                // strings, so the validators' null rule applies to the screens too.
                cfg.ValueTransformers.Add<string>(value => value == string.Empty ? null : value);
                cfg.CreateMap<CategoryFormModels, CreateOrUpdateCategoryCommand>();
                cfg.CreateMap<ContactFormModels, CreateOrUpdateContactCommand>();
                cfg.CreateMap<CurrencyFormModels, CreateOrUpdateCurrencyCommand>();
                cfg.CreateMap<ProductTypeFormModels, CreateOrUpdateProductTypeCommand>();
            });
        }

        /// <summary>
        /// Every lifetime scope (a web request, or a caller's unit of work) gets its own database
        /// factory and so its own context, shared by that scope's repositories and unit of work.
        /// </summary>
        public static IContainer BuildContainer()
        {
            var builder = new ContainerBuilder();
            builder.RegisterType<DatabaseFactory>().As<IDatabaseFactory>().InstancePerLifetimeScope();
            builder.RegisterType<UnitOfWork>().As<IUnitOfWork>().InstancePerLifetimeScope();
            builder.RegisterAssemblyTypes(typeof(CategoryRepository).Assembly)
                .Where(t => t.Name.EndsWith("Repository"))
                .AsImplementedInterfaces().InstancePerLifetimeScope();
            builder.RegisterAssemblyTypes(typeof(CreateOrUpdateCategoryHandler).Assembly)
                .AsClosedTypesOf(typeof(ICommandHandler<>));
            builder.RegisterAssemblyTypes(typeof(CanAddCategory).Assembly)
                .AsClosedTypesOf(typeof(IValidationHandler<>));
            builder.RegisterType<DefaultCommandBus>().As<ICommandBus>().InstancePerLifetimeScope();
            builder.RegisterAssemblyTypes(typeof(Bootstrapper).Assembly)
                .Where(t => typeof(IController).IsAssignableFrom(t));
            return builder.Build();
        }
    }
}
