// Stand-in for the host's parameter manager (ParametersManager): an attribute of a parameter,
// such as its value, and the handler of its changes.
using ParametersManager.Valorizations.Attributes;

namespace ParametersManager.Valorizations.Attributes
{
    /// <summary>
    /// An attribute of a parameter
    /// </summary>
    public interface IAttribute
    {
        /// <summary>
        /// The value; setting it raises ValueChanged when it really changes
        /// </summary>
        object Value { get; set; }

        /// <summary>
        /// Labels of an enumerated value, by value; null for other values
        /// </summary>
        string[] ValueLabels { get; }

        /// <summary>
        /// Raised after the value has changed
        /// </summary>
        event ParametersManager.Framework.AttributeAccess.IAttributeValueChangedHandler ValueChanged;
    }
}

namespace ParametersManager.Framework.AttributeAccess
{
    /// <summary>
    /// Handles the change of an attribute's value
    /// </summary>
    /// <param name="sender">The attribute</param>
    /// <param name="attribute">The attribute</param>
    public delegate void IAttributeValueChangedHandler(object sender, IAttribute attribute);
}
