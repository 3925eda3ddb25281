using System;
using @enum;

namespace EnumHelpers
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Returns the text of the member's StringValue attribute, or null when it has none.
        /// </summary>
        public static string GetStringValue(this Enum value)
        {
            StringValue[] attributes = (StringValue[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(StringValue), false);
            return attributes.Length > 0 ? attributes[0].Value : null;
        }
    }
}
