/*
 * Reports only whether a command succeeded; the command bus returns it from every submit.
 */
namespace CommandProcessor.Command
{
    public interface ICommandResult
    {
        bool Success { get; }
    }
}
