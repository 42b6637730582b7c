// Stand-in for the host program's kernel (Com.Zallanex.Architecture.Kernel): the domain of the
// device the panels edit and the provider of its parameter models.
using Com.Zallanex.Components;

namespace Com.Zallanex.Architecture
{
    /// <summary>
    /// The host's kernel for one device
    /// </summary>
    public class Kernel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="domainId">Id of the device's domain</param>
        public Kernel(string domainId)
        {
            this.DomainId = domainId;
            this.ElementsProvider = new ElementsProvider();
        }

        /// <summary>
        /// Id of the device's domain; the models' ids start with it
        /// </summary>
        public string DomainId { get; private set; }

        /// <summary>
        /// The elements (parameter models) of the device
        /// </summary>
        public ElementsProvider ElementsProvider { get; private set; }
    }
}
