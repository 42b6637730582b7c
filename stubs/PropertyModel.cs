// Stand-in for the host's GUI library (GUILibraryInterfaces.Common.PropertyModel): the designer
// files set a widget's property models; nothing in the panels reads them.
namespace GUILibraryInterfaces.Common
{
    /// <summary>
    /// Binds a widget property to a model attribute
    /// </summary>
    public class PropertyModel
    {
        /// <summary>
        /// Operations on the attribute
        /// </summary>
        public enum OperationValue
        {
            /// <summary>
            /// Read the attribute's value
            /// </summary>
            Get_Value
        }

        /// <summary>
        /// Name of the attribute
        /// </summary>
        public string AttributeName { get; set; }

        /// <summary>
        /// Type of the attribute
        /// </summary>
        public string AttributeType { get; set; }

        /// <summary>
        /// Operation on the attribute
        /// </summary>
        public OperationValue Operation { get; set; }
    }
}
