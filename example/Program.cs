using System;
using System.Windows.Forms;

using RsxOBEthernetIPPanel;

namespace Example
{
    /// <summary>
    /// The host's part: shows the three panels on the device data files named on the command line
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Start
        /// </summary>
        /// <param name="args">Device data files</param>
        [STAThread]
        public static void Main(string[] args)
        {
            Device device = new Device(Console.Out);
            foreach (string path in args)
            {
                device.Load(path);
            }

            Application.Run(CreateWindow(device, new DeviceServices(device.UmasFiles, Console.Out)));
        }

        /// <summary>
        /// Create the window with a tab for each panel, hand the kernel and the services to the
        /// panels and link them; on closing, destroy their layout and unlink them
        /// </summary>
        /// <param name="device">The device</param>
        /// <param name="services">The device services</param>
        /// <returns>The window</returns>
        public static Form CreateWindow(Device device, DeviceServices services)
        {
            Form window = new Form();
            window.Text = "EtherNet/IP option board";
            window.ClientSize = new System.Drawing.Size(580, 390);
            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            window.Controls.Add(tabs);

            RsxOBFunctionalPanel.RsxOBFunctionalPanel[] panels = new RsxOBFunctionalPanel.RsxOBFunctionalPanel[]
            {
                new RsxOBEthernetIPEmailPanel(), new RsxOBEthernetIPSecurityPanel(), new RsxOBEthernetIPTCPIPConfPanel()
            };
            string[] titles = new string[] { "E-mail and Web", "Security", "TCP/IP" };

            for (int index = 0; index < panels.Length; index++)
            {
                TabPage page = new TabPage(titles[index]);
                page.Controls.Add(panels[index]);
                tabs.TabPages.Add(page);
                panels[index].SetHostServices(device.Kernel, services);
                panels[index].LinkInterface(true);
            }

            window.FormClosing += delegate
            {
                foreach (RsxOBFunctionalPanel.RsxOBFunctionalPanel panel in panels)
                {
                    panel.DestroyLayout();
                    panel.LinkInterface(false);
                }
            };
            return window;
        }
    }
}
