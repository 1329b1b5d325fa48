/*
 * A handler takes either one command or a sequence, and reports a single success result either
 * way.
 */
using System.Collections.Generic;

namespace CommandProcessor.Command
{
    public interface ICommandHandler<in TCommand> where TCommand : ICommand
    {
        ICommandResult Execute(TCommand command);
        ICommandResult ExecuteRange(IEnumerable<TCommand> commands);
    }
}
