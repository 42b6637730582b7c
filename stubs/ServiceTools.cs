// Stand-in for the host's device services (RsxObPanel.ServiceTools): the device's UMAS files,
// kept in memory, and the host's display of the device's name.
using System.Collections.Generic;

namespace RsxObPanel
{
    /// <summary>
    /// Services of the connected device
    /// </summary>
    public class ServiceTools
    {
        /// <summary>
        /// The device's UMAS files by name
        /// </summary>
        private readonly Dictionary<string, byte[]> umasFiles;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="umasFiles">The device's UMAS files by name</param>
        public ServiceTools(Dictionary<string, byte[]> umasFiles)
        {
            this.umasFiles = umasFiles;
        }

        /// <summary>
        /// The device name the host displays
        /// </summary>
        public string DisplayedName { get; private set; }

        /// <summary>
        /// Read a UMAS file from the device
        /// </summary>
        /// <param name="name">Name of the file</param>
        /// <returns>Its content, or null if the device has no such file</returns>
        public virtual byte[] UploadUmasFile(string name)
        {
            byte[] content;
            this.umasFiles.TryGetValue(name, out content);
            return content;
        }

        /// <summary>
        /// Write a UMAS file to the device
        /// </summary>
        /// <param name="name">Name of the file</param>
        /// <param name="content">Its new content</param>
        /// <returns>False if the device has no such file</returns>
        public virtual bool DownloadUmasFile(string name, byte[] content)
        {
            if (!this.umasFiles.ContainsKey(name))
            {
                return false;
            }

            this.umasFiles[name] = content;
            return true;
        }

        /// <summary>
        /// Show the device's new name in the host
        /// </summary>
        /// <param name="name">The device name</param>
        public virtual void UpdateUMASDisplay(string name)
        {
            this.DisplayedName = name;
        }
    }
}
