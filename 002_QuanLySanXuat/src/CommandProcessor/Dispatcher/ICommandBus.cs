/*
 * The bus validates a command or submits one or a sequence, each call going to the handler
 * registered for the command's type.
 */
using System.Collections.Generic;
using CommandProcessor.Command;
using Core.Common;

namespace CommandProcessor.Dispatcher
{
    public interface ICommandBus
    {
        IEnumerable<ValidationResult> Validate<TCommand>(TCommand command) where TCommand : ICommand;
        ICommandResult Submit<TCommand>(TCommand command) where TCommand : ICommand;
        ICommandResult SubmitRange<TCommand>(IEnumerable<TCommand> commands) where TCommand : ICommand;
    }
}
