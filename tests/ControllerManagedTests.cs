/*
 * Checks the TCP/IP panel when a controller manages the device's settings, loading the sample data
 * plus the lines of managed.txt into a Host. Each test shows the panel's tab and reads its
 * controls by name. The first test then rewrites the controller's parameters through the model.
 * The others first edit the second line of managed.txt, which holds the controller's parameter
 * elements, to drop one setting or to switch the mode.
 */
using System.IO;
using System.Windows.Forms;

using IPAddressControlLib;
using ParametersManager.Valorizations.ValueGetter;
using Xunit;

namespace RsxOBEthernetIPPanel.Tests
{
    /// <summary>
    /// The TCP/IP settings managed by the controller
    /// </summary>
    public class ControllerManagedTests
    {
        /// <summary>
        /// Path of the controller's parameters
        /// </summary>
        private const string CONTROL_PARAMETERS = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ControlParameters";

        /// <summary>
        /// The controller's values are shown and locked as it says, the device's beside them,
        /// and a change of the controller's parameters refreshes the panel
        /// </summary>
        [Fact]
        public void ShowsControllerAndDeviceValues()
        {
            using (Host host = new Host(File.ReadAllLines("managed.txt")))
            {
                RsxOBEthernetIPTCPIPConfPanel panel = host.Show<RsxOBEthernetIPTCPIPConfPanel>();
                TextBox name = Host.Find<TextBox>(panel, "tbDHCPDeviceName");
                IPAddressControl address = Host.Find<IPAddressControl>(panel, "iacIPAddress");
                IPAddressControl mask = Host.Find<IPAddressControl>(panel, "iacSubnetMask");
                // The controller's values fill the editable boxes. Locked ones, such as the name
                // and the address, are disabled, while the mask, not locked here, stays enabled.
                Assert.Equal(Properties.Resources.ZALLANEXBASEDARCHITECTURE, Host.Find<Label>(panel, "lblMasterUpdateMessage").Text);
                Assert.Equal("line3-drive", name.Text);
                Assert.False(name.Enabled);
                Assert.Equal("Fixed", Host.Find<ComboBox>(panel, "cbIPMode").Text);
                Assert.Equal("192.168.1.30", address.Text);
                Assert.False(address.Enabled);
                Assert.True(mask.Enabled);

                Assert.True(Host.Find<GroupBox>(panel, "grpSettingParamGroupFromDevice").Visible);
                Assert.Equal(Properties.Resources.DEVICE_VALUES, Host.Find<Label>(panel, "lblIPAddressUpdateMessage").Text);
                Assert.Equal("Fixed", Host.Find<TextBox>(panel, "txtBoxIPModeDevice").Text);
                Assert.Equal("drive-01", Host.Find<TextBox>(panel, "txtBoxDeviceNameDevice").Text);
                Assert.Equal("192.168.1.20", Host.Find<TextBox>(panel, "txtIpAddress").Text);
                Assert.Equal("192.168.1.1", Host.Find<TextBox>(panel, "txtGateway").Text);

                // The controller's parameters are read back as text and only the name inside them
                // is changed, so every other setting stays as loaded. Set then pumps the
                // notification so the panel can refresh its name box.
                string renamed = host.Attribute("System", CONTROL_PARAMETERS).AsString().Replace("line3-drive", "line4-drive");
                host.Set("System", CONTROL_PARAMETERS, renamed);

                Assert.Equal("line4-drive", name.Text);
            }
        }

        /// <summary>
        /// A setting the controller's parameters leave out is not locked
        /// </summary>
        [Fact]
        public void LeftOutSettingIsNotLocked()
        {
            string[] lines = File.ReadAllLines("managed.txt");
            // Removing the DeviceName element leaves the name out of the controller's parameters
            // while the address stays locked, so only the name box is expected to turn enabled.
            lines[1] = lines[1].Replace("<Parameter id=\"DeviceName\" value=\"line3-drive\" lockedForChanges=\"true\" />", string.Empty);
            using (Host host = new Host(lines))
            {
                RsxOBEthernetIPTCPIPConfPanel panel = host.Show<RsxOBEthernetIPTCPIPConfPanel>();

                Assert.True(Host.Find<TextBox>(panel, "tbDHCPDeviceName").Enabled);
                Assert.False(Host.Find<IPAddressControl>(panel, "iacIPAddress").Enabled);
            }
        }

        /// <summary>
        /// In DHCP mode the address boxes are disabled, even those the controller leaves unlocked
        /// </summary>
        [Fact]
        public void DhcpModeDisablesAddressBoxes()
        {
            string[] lines = File.ReadAllLines("managed.txt");
            // Every quoted Fixed on that line becomes DHCP. The mask is enabled in the fixed case
            // above, so its being disabled here comes from the mode alone.
            lines[1] = lines[1].Replace("\"Fixed\"", "\"DHCP\"");
            using (Host host = new Host(lines))
            {
                RsxOBEthernetIPTCPIPConfPanel panel = host.Show<RsxOBEthernetIPTCPIPConfPanel>();

                Assert.Equal("DHCP", Host.Find<ComboBox>(panel, "cbIPMode").Text);
                Assert.False(Host.Find<IPAddressControl>(panel, "iacSubnetMask").Enabled);
                Assert.False(Host.Find<IPAddressControl>(panel, "iacGatewayAddress").Enabled);
            }
        }
    }
}
