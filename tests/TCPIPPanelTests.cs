/*
 * Drives the TCP/IP configuration panel through a test Host: each test shows the panel, changes
 * drive attributes with host.Set or acts on a control, then reads back either the control or the
 * attribute the panel wrote through host.Attribute. The panel writes only on committed user
 * actions, so tests call the protected On… handlers through Host.Raise instead of relying on
 * property setters.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using IPAddressControlLib;
using Xunit;

namespace RsxOBEthernetIPPanel.Tests
{
    /// <summary>
    /// The TCP/IP panel
    /// </summary>
    public class TCPIPPanelTests
    {
        /// <summary>
        /// Path of the rate and duplex setting
        /// </summary>
        private const string RDS = "PRM#RDS|ATB#Value";

        /// <summary>
        /// RDS selects rate and duplex, 0 auto-detect; the user's choice writes it
        /// </summary>
        [Fact]
        public void RateAndDuplexMapToRds()
        {
            using (Host host = new Host())
            {
                // Each Host.Find looks up a child control by its designer name, so renaming a
                // control in the panel breaks these lookups.
                RsxOBEthernetIPTCPIPConfPanel panel = host.Show<RsxOBEthernetIPTCPIPConfPanel>();
                ComboBox rate = Host.Find<ComboBox>(panel, "cbDataRate");
                ComboBox duplex = Host.Find<ComboBox>(panel, "cbDuplexMode");
                CheckBox autoDetect = Host.Find<CheckBox>(panel, "chkAutoDetect");
                Assert.Equal("100 Mbps", rate.Text);
                Assert.Equal("Full duplex", duplex.Text);

                // Two cases fix the mapping: RDS 2 shows rate index 0 with duplex index 1, and
                // picking rate 1 with duplex 0 below writes RDS 3.
                host.Set("EthernetIP", RDS, 2);
                Assert.Equal(0, rate.SelectedIndex);
                Assert.Equal(1, duplex.SelectedIndex);

                rate.SelectedIndex = 1;
                duplex.SelectedIndex = 0;
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted in
                // WinForms, so the commit handler is invoked directly; without it nothing would be
                // written.
                Host.Raise(duplex, "OnSelectionChangeCommitted", EventArgs.Empty);
                Assert.Equal(3, host.Attribute("EthernetIP", RDS).Value);

                // Clicking auto-detect writes RDS 0 and disables both lists, so rate and duplex
                // cannot be changed while detection is on.
                Host.Raise(autoDetect, "OnClick", EventArgs.Empty);
                Assert.Equal(0, host.Attribute("EthernetIP", RDS).Value);
                Assert.True(autoDetect.Checked);
                Assert.False(rate.Enabled);
                Assert.False(duplex.Enabled);
            }
        }

        /// <summary>
        /// The IP mode list shows IPM; the fixed mode enables the address boxes, linked to
        /// the drive, and DHCP disables them
        /// </summary>
        [Fact]
        public void IPModeAndFixedAddress()
        {
            using (Host host = new Host())
            {
                RsxOBEthernetIPTCPIPConfPanel panel = host.Show<RsxOBEthernetIPTCPIPConfPanel>();
                ComboBox mode = Host.Find<ComboBox>(panel, "cbIPMode");
                IPAddressControl address = Host.Find<IPAddressControl>(panel, "iacIPAddress");
                // The three modes are listed in IPM order, so the DHCP mode selected below at
                // index 2 is written as IPM 2.
                Assert.Equal(new object[] { "Fixed", "BOOTP", "DHCP" }, mode.Items.Cast<object>());
                Assert.Equal("Fixed", mode.Text);
                Assert.True(address.Enabled);
                Assert.Equal("192.168.1.20", address.Text);
                Assert.Equal("255.255.255.0", Host.Find<IPAddressControl>(panel, "iacSubnetMask").Text);

                address.Text = "10.1.2.3";
                Host.Raise(address, "OnLeave", EventArgs.Empty);
                Assert.Equal(10, host.Attribute("Drive", "PRM#IPC1|ATB#Value").Value);
                Assert.Equal(3, host.Attribute("Drive", "PRM#IPC4|ATB#Value").Value);

                mode.SelectedIndex = 2;
                Host.Raise(mode, "OnSelectionChangeCommitted", EventArgs.Empty);
                Assert.Equal(2, host.Attribute("EthernetIP", "PRM#IPM|ATB#Value").Value);
                Assert.False(address.Enabled);
                Assert.False(Host.Find<IPAddressControl>(panel, "iacGatewayAddress").Enabled);
            }
        }

        /// <summary>
        /// An option board without the IP mode leaves its list empty and links the other settings
        /// </summary>
        [Fact]
        public void NoIPModeLeavesTheListEmpty()
        {
            // The Host is built from device.txt with every line for IPM removed. This shows that a
            // missing parameter empties its list while the other settings, such as the address,
            // still link.
            using (Host host = new Host(File.ReadAllLines("device.txt").Where(line => !line.StartsWith("EthernetIP PRM#IPM|"))))
            {
                RsxOBEthernetIPTCPIPConfPanel panel = host.Show<RsxOBEthernetIPTCPIPConfPanel>();
                Assert.Empty(Host.Find<ComboBox>(panel, "cbIPMode").Items);
                Assert.Equal("192.168.1.20", Host.Find<IPAddressControl>(panel, "iacIPAddress").Text);
            }
        }

        /// <summary>
        /// The services number shows EWE and writes it
        /// </summary>
        [Fact]
        public void ServicesShowAndWriteEwe()
        {
            using (Host host = new Host())
            {
                RsxOBEthernetIPTCPIPConfPanel panel = host.Show<RsxOBEthernetIPTCPIPConfPanel>();
                NumericUpDown services = Host.Find<NumericUpDown>(panel, "nudServices");
                Assert.Equal(1m, services.Value);

                services.Value = 3;
                // The EWE write is checked only after pumping messages, so the test does not
                // depend on the write happening inside the Value setter.
                Host.Pump();

                Assert.Equal(3, host.Attribute("EthernetIP", "PRM#EWE|ATB#Value").Value);
            }
        }

        /// <summary>
        /// The MAC address is shown read-only
        /// </summary>
        [Fact]
        public void MacAddressShown()
        {
            using (Host host = new Host())
            {
                RsxOBEthernetIPTCPIPConfPanel panel = host.Show<RsxOBEthernetIPTCPIPConfPanel>();
                TextBox mac = Host.Find<TextBox>(panel, "tbMacAddress");

                // The MAC text is rebuilt from the six MAC parameters as hex pairs joined by
                // dashes. Setting MAC6 to 255 turns the last group into FF.
                host.Set("EthernetIP", "PRM#MAC6|ATB#Value", 255);

                Assert.Equal("00-80-F4-1A-2B-FF", mac.Text);
                Assert.True(mac.ReadOnly);
            }
        }

        /// <summary>
        /// The device name shows PAN0-7; Enter writes an odd-length name and hands it to
        /// the UMAS display; it shows again after unlinking and linking
        /// </summary>
        [Fact]
        public void DeviceNameShowsAndWritesPan()
        {
            using (Host host = new Host())
            {
                RsxOBEthernetIPTCPIPConfPanel panel = host.Show<RsxOBEthernetIPTCPIPConfPanel>();
                TextBox name = Host.Find<TextBox>(panel, "tbDHCPDeviceName");
                Assert.Equal("drive-01", name.Text);

                name.Text = "abc";
                // Enter, sent as a carriage return, is the only trigger for writing the name.
                Host.Raise(name, "OnKeyPress", new KeyPressEventArgs('\r'));

                // The name is packed two characters per word with the first character in the high
                // byte: "ab" gives 0x6162. The odd "c" gives 0x6300, padded with zero, and unused
                // words such as PAN4 are zero.
                Assert.Equal(0x6162, host.Attribute("Drive", "PRM#PAN0|ATB#Value").Value);
                Assert.Equal(0x6300, host.Attribute("Drive", "PRM#PAN1|ATB#Value").Value);
                Assert.Equal(0, host.Attribute("Drive", "PRM#PAN4|ATB#Value").Value);
                Assert.Equal("abc", host.Services.DisplayedName);

                // After unlinking, clearing the box and relinking, the name is shown again from
                // the drive and not from the cleared text.
                panel.LinkInterface(false);
                name.Text = string.Empty;
                panel.LinkInterface(true);
                Host.Pump();
                Assert.Equal("abc", name.Text);
            }
        }

        /// <summary>
        /// The panel is disabled when the drive communicates by CANopen
        /// </summary>
        [Fact]
        public void CANopenDisablesThePanel()
        {
            // The constructor line sets the current communication protocol state, and with that
            // value the panel comes up disabled.
            using (Host host = new Host("System MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#CurrentCommProtocol 5acf9421-8950-4d76-845d-0dba019a4944"))
            {
                Assert.False(host.Show<RsxOBEthernetIPTCPIPConfPanel>().Enabled);
            }
        }
    }
}
