using System;

namespace @enum
{
    /// <summary>
    /// Attaches a text to an enum member; EnumHelpers.EnumExtensions.GetStringValue reads it back.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class StringValue : Attribute
    {
        public StringValue(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }
    }
}
