namespace RsxOBEthernetIPPanel.Properties
{
    /// <summary>
    /// The panels' strings
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Resource manager of the strings
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Resource manager of the strings
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("RsxOBEthernetIPPanel.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Values read from the device.
        /// </summary>
        internal static string DEVICE_VALUES
        {
            get { return ResourceManager.GetString("DEVICE_VALUES"); }
        }

        /// <summary>
        /// Looks up a localized string similar to Error, the new password and its confirmation differ.
        /// </summary>
        internal static string SECURITY_CONFIRM
        {
            get { return ResourceManager.GetString("SECURITY_CONFIRM"); }
        }

        /// <summary>
        /// Looks up a localized string similar to Error, the user/password could not be written to the device.
        /// </summary>
        internal static string SECURITY_FAIL
        {
            get { return ResourceManager.GetString("SECURITY_FAIL"); }
        }

        /// <summary>
        /// Looks up a localized string similar to Error, user/password incorrect.
        /// </summary>
        internal static string SECURITY_PWD_INCORRECT
        {
            get { return ResourceManager.GetString("SECURITY_PWD_INCORRECT"); }
        }

        /// <summary>
        /// Looks up a localized string similar to The user/password has been written to the device.
        /// </summary>
        internal static string SECURITY_SUCCESS
        {
            get { return ResourceManager.GetString("SECURITY_SUCCESS"); }
        }

        /// <summary>
        /// Looks up a localized string similar to Security access
        /// </summary>
        internal static string TITLE_ERROR_ACCESS
        {
            get { return ResourceManager.GetString("TITLE_ERROR_ACCESS"); }
        }

        /// <summary>
        /// Looks up a localized string similar to These settings are managed by the controller.
        /// </summary>
        internal static string ZALLANEXBASEDARCHITECTURE
        {
            get { return ResourceManager.GetString("ZALLANEXBASEDARCHITECTURE"); }
        }
    }
}
