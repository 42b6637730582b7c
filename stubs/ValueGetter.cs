// Stand-in for the host's parameter manager (ParametersManager.Valorizations.ValueGetter):
// reading an attribute's value as text, label or bytes.
using System;
using System.Globalization;

using ParametersManager.Valorizations.Attributes;

namespace ParametersManager.Valorizations.ValueGetter
{
    /// <summary>
    /// Reads attribute values
    /// </summary>
    public static class AttributeValueGetter
    {
        /// <summary>
        /// The value as text: "YES" or "NO" for a flag, else its invariant text
        /// </summary>
        /// <param name="attribute">The attribute</param>
        /// <returns>The text</returns>
        public static string AsString(this IAttribute attribute)
        {
            if (attribute.Value is bool)
            {
                return (bool)attribute.Value ? "YES" : "NO";
            }

            return Convert.ToString(attribute.Value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The label of an enumerated value, else its text
        /// </summary>
        /// <param name="attribute">The attribute</param>
        /// <returns>The label</returns>
        public static string AsDisplayedValue(this IAttribute attribute)
        {
            if (attribute.ValueLabels == null)
            {
                return attribute.AsString();
            }

            return attribute.ValueLabels[Convert.ToInt32(attribute.Value, CultureInfo.InvariantCulture)];
        }

        /// <summary>
        /// The value's 16 bits, low byte first
        /// </summary>
        /// <param name="attribute">The attribute</param>
        /// <returns>Two bytes</returns>
        public static byte[] AsBytes(this IAttribute attribute)
        {
            return BitConverter.GetBytes(Convert.ToUInt16(attribute.Value, CultureInfo.InvariantCulture));
        }
    }
}
