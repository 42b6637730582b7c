using System;
using System.Collections.Generic;
using System.IO;

using RsxObPanel;

namespace Example
{
    /// <summary>
    /// The device services, printing each file and name the panels send to the device
    /// </summary>
    public class DeviceServices : ServiceTools
    {
        /// <summary>
        /// Where each file and name is printed
        /// </summary>
        private readonly TextWriter log;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="umasFiles">The device's UMAS files by name</param>
        /// <param name="log">Where each file and name is printed</param>
        public DeviceServices(Dictionary<string, byte[]> umasFiles, TextWriter log)
            : base(umasFiles)
        {
            this.log = log;
        }

        /// <summary>
        /// Write a UMAS file to the device and print it
        /// </summary>
        /// <param name="name">Name of the file</param>
        /// <param name="content">Its new content</param>
        /// <returns>False if the device has no such file</returns>
        public override bool DownloadUmasFile(string name, byte[] content)
        {
            bool written = base.DownloadUmasFile(name, content);
            this.log.WriteLine("file {0} = {1}{2}", name, BitConverter.ToString(content).Replace('-', ' '), written ? string.Empty : " (refused)");
            return written;
        }

        /// <summary>
        /// Show the device's new name and print it
        /// </summary>
        /// <param name="name">The device name</param>
        public override void UpdateUMASDisplay(string name)
        {
            base.UpdateUMASDisplay(name);
            this.log.WriteLine("device name = {0}", name);
        }
    }
}
