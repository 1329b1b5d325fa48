namespace Core.Common
{
    /// <summary>
    /// One failed rule: the member it is keyed under and its message.
    /// </summary>
    public class ValidationResult
    {
        public ValidationResult(string memberName, string message)
        {
            MemberName = memberName;
            Message = message;
        }

        public string MemberName { get; }
        public string Message { get; }
    }
}
