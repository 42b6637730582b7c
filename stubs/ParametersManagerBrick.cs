// Stand-in for the host's parameter manager (ParametersManager.Architecture.ParametersManagerBrick):
// a parameter model of the device, kept in memory.
using System;
using System.Collections.Generic;
using System.Globalization;

using ParametersManager.Framework.AttributeAccess;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;

namespace ParametersManager.Architecture
{
    /// <summary>
    /// A parameter model: parameters and their attributes by path
    /// </summary>
    public class ParametersManagerBrick
    {
        /// <summary>
        /// Separator between a parameter's path and the name of its attribute
        /// </summary>
        private const string ATTRIBUTE_SEPARATOR = "|ATB#";

        /// <summary>
        /// Parameters and attributes by path
        /// </summary>
        private readonly Dictionary<string, object> elements = new Dictionary<string, object>();

        /// <summary>
        /// Add an attribute, and its parameter when the model has none at that path
        /// </summary>
        /// <param name="path">Path of the attribute, such as "PRM#IPC1|ATB#Value"</param>
        /// <param name="value">Its value</param>
        /// <param name="valueLabels">Labels of an enumerated value, or null</param>
        /// <returns>The attribute</returns>
        public IAttribute AddAttribute(string path, object value, string[] valueLabels)
        {
            int separator = path.LastIndexOf(ATTRIBUTE_SEPARATOR, StringComparison.Ordinal);
            string parameterPath = path.Substring(0, separator);

            Parameter parameter = this.GetElement(parameterPath) as Parameter;
            if (parameter == null)
            {
                parameter = new Parameter(parameterPath.Substring(parameterPath.LastIndexOf('#') + 1));
                this.elements[parameterPath] = parameter;
            }

            Attribute attribute = new Attribute(value, valueLabels);
            parameter.Attributes[path.Substring(separator + ATTRIBUTE_SEPARATOR.Length)] = attribute;
            this.elements[path] = attribute;
            return attribute;
        }

        /// <summary>
        /// Get a parameter or an attribute
        /// </summary>
        /// <param name="path">Path of the parameter, or of the attribute ending in "|ATB#Name"</param>
        /// <returns>The IParameter or IAttribute, or null</returns>
        public object GetElement(string path)
        {
            object element;
            this.elements.TryGetValue(path, out element);
            return element;
        }

        /// <summary>
        /// A parameter and its attributes
        /// </summary>
        private class Parameter : IParameter
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="id">Id of the parameter</param>
            public Parameter(string id)
            {
                this.Id = id;
                this.Attributes = new Dictionary<string, IAttribute>();
            }

            /// <summary>
            /// Id of the parameter
            /// </summary>
            public string Id { get; private set; }

            /// <summary>
            /// Attributes by name
            /// </summary>
            public Dictionary<string, IAttribute> Attributes { get; private set; }

            /// <summary>
            /// Get an attribute of the parameter
            /// </summary>
            /// <param name="name">Name of the attribute</param>
            /// <returns>The attribute, or null</returns>
            public object GetAttribute(string name)
            {
                IAttribute attribute;
                this.Attributes.TryGetValue(name, out attribute);
                return attribute;
            }
        }

        /// <summary>
        /// An attribute holding a value of a fixed type
        /// </summary>
        private class Attribute : IAttribute
        {
            /// <summary>
            /// The value
            /// </summary>
            private object value;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="value">Initial value; its type is the attribute's</param>
            /// <param name="valueLabels">Labels of an enumerated value, or null</param>
            public Attribute(object value, string[] valueLabels)
            {
                this.value = value;
                this.ValueLabels = valueLabels;
            }

            /// <summary>
            /// Raised after the value has changed
            /// </summary>
            public event IAttributeValueChangedHandler ValueChanged;

            /// <summary>
            /// Labels of an enumerated value
            /// </summary>
            public string[] ValueLabels { get; private set; }

            /// <summary>
            /// The value; a new value is converted to the attribute's type
            /// </summary>
            public object Value
            {
                get
                {
                    return this.value;
                }

                set
                {
                    object converted = Convert.ChangeType(value, this.value.GetType(), CultureInfo.InvariantCulture);
                    if (!converted.Equals(this.value))
                    {
                        this.value = converted;
                        if (this.ValueChanged != null)
                        {
                            this.ValueChanged(this, this);
                        }
                    }
                }
            }
        }
    }
}
