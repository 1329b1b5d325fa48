/*
 * Holds whether a submitted command succeeded, fixed when the result is constructed.
 */
namespace CommandProcessor.Command
{
    public class CommandResult : ICommandResult
    {
        public CommandResult(bool success)
        {
            Success = success;
        }

        public bool Success { get; }
    }
}
