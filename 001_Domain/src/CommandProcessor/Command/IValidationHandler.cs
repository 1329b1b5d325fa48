/*
 * A validator returns the failed rules, as member-keyed messages, for one command or for a
 * sequence of them.
 */
using System.Collections.Generic;
using Core.Common;

namespace CommandProcessor.Command
{
    public interface IValidationHandler<in TCommand> where TCommand : ICommand
    {
        IEnumerable<ValidationResult> Validate(TCommand command);
        IEnumerable<ValidationResult> ValidateRange(IEnumerable<TCommand> commands);
    }
}
