// Stand-in for the host program's element registry (Com.Zallanex.Components.ElementsProvider).
using System.Collections.Generic;

namespace Com.Zallanex.Components
{
    /// <summary>
    /// Holds the kernel's elements by id
    /// </summary>
    public class ElementsProvider
    {
        /// <summary>
        /// Elements by id
        /// </summary>
        private readonly Dictionary<string, object> elements = new Dictionary<string, object>();

        /// <summary>
        /// Add an element, replacing the one with the same id
        /// </summary>
        /// <param name="id">Id of the element</param>
        /// <param name="element">The element</param>
        public void AddElement(string id, object element)
        {
            this.elements[id] = element;
        }

        /// <summary>
        /// Get an element
        /// </summary>
        /// <param name="id">Id of the element</param>
        /// <returns>The element, or null if there is none with that id</returns>
        public object GetElement(string id)
        {
            object element;
            this.elements.TryGetValue(id, out element);
            return element;
        }
    }
}
