/*
 * Defines a message contract with settable kind, text and key name, plus a three-value enum of
 * message kinds.
 */
using System;

namespace CodeFirstMVC3.Core.Validation
{
    public interface IValidationMessage
    {
        MessageType Type { get; set; }
        string Message { get; set; }
        string KeyName { get; set; }
    }
    public enum MessageType
    {
        Warning = 0,
        Error = 1,
        Success = 2
    }
}
