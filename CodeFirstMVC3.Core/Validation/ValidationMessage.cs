/*
 * Implements the message contract with auto-properties that the constructor fills.
 */
using System;

namespace CodeFirstMVC3.Core.Validation
{
    public class ValidationMessage : IValidationMessage
    {
        public MessageType Type { get; set; }
        public string Message { get; set; }
        public string KeyName { get; set; }
        /// <summary>
        /// The optional fieldName is stored as KeyName, so omitting it leaves KeyName null; the
        /// public setters let callers change any property later.
        /// </summary>
        public ValidationMessage(MessageType type, string message, string fieldName = null)
        {
            this.Type = type;
            this.Message = message;
            this.KeyName = fieldName;
        }
    }
}
