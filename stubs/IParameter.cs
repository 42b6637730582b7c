// Stand-in for the host's parameter manager (ParametersManager): a parameter of a model.
namespace ParametersManager.Valorizations.Parameters
{
    /// <summary>
    /// A parameter of a parameter model
    /// </summary>
    public interface IParameter
    {
        /// <summary>
        /// Id of the parameter, such as "IPC1"
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Get an attribute of the parameter
        /// </summary>
        /// <param name="name">Name of the attribute, such as "Value"</param>
        /// <returns>The attribute, or null</returns>
        object GetAttribute(string name);
    }
}
