// Stand-in for the missing Jalnora.Gam.Common library: the enum text attribute and its reader.
using System;
using System.Reflection;

namespace Jalnora.Gam.Common
{
    [AttributeUsage(AttributeTargets.Field)]
    public class StringValueAttribute : Attribute
    {
        public StringValueAttribute(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }
    }

    public static class StringValueExtensions
    {
        /// <summary>
        /// The text of the field's StringValue attribute, or null when it has none.
        /// </summary>
        public static string GetStringValue(this Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            if (field == null)
            {
                return null;
            }
            var attrs = (StringValueAttribute[])field.GetCustomAttributes(typeof(StringValueAttribute), false);
            return attrs.Length > 0 ? attrs[0].Value : null;
        }
    }
}
