/*
 * Groups one field's error details: tag, field text, error type and message.
 */
namespace TorteDex
{
    public struct FieldErrorInformation
    {
        public string Tag { get; set; }
        public string FieldText { get; set; }
        public FieldErrorType ErrorType { get; set; }
        public string Message { get; set; }
    }
}
