namespace CommandProcessor.Command
{
    /// <summary>
    /// Marks a command that the command bus hands to its handler.
    /// </summary>
    public interface ICommand
    {
    }
}
