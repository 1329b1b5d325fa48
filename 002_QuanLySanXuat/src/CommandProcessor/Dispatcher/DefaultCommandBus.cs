using System.Collections.Generic;
using Autofac;
using CommandProcessor.Command;
using Core.Common;

namespace CommandProcessor.Dispatcher
{
    /// <summary>
    /// Hands each command to the handler registered for its type, taken from the lifetime scope the
    /// bus lives in, so the handler shares that scope's context and unit of work.
    /// </summary>
    public class DefaultCommandBus : ICommandBus
    {
        private readonly ILifetimeScope scope;

        public DefaultCommandBus(ILifetimeScope scope)
        {
            this.scope = scope;
        }

        public IEnumerable<ValidationResult> Validate<TCommand>(TCommand command) where TCommand : ICommand
        {
            return scope.Resolve<IValidationHandler<TCommand>>().Validate(command);
        }

        public ICommandResult Submit<TCommand>(TCommand command) where TCommand : ICommand
        {
            return scope.Resolve<ICommandHandler<TCommand>>().Execute(command);
        }

        public ICommandResult SubmitRange<TCommand>(IEnumerable<TCommand> commands) where TCommand : ICommand
        {
            return scope.Resolve<ICommandHandler<TCommand>>().ExecuteRange(commands);
        }
    }
}
