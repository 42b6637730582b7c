/*
 * Checks the e-mail and web panel against the sample device data. Each test shows the panel's tab
 * and compares its boxes with the EthernetIP model. It then acts on a box by raising its protected
 * OnClick or OnLeave through Host.Raise, or changes the model through Host.Set, and reads the
 * other side back. Enable flags are bits of EWE, event flags are bits of ESP, the server's octets
 * are IPE1 to IPE4, and each address is spread two characters per parameter.
 */
using System;
using System.Windows.Forms;

using IPAddressControlLib;
using Xunit;

namespace RsxOBEthernetIPPanel.Tests
{
    /// <summary>
    /// The e-mail and web panel
    /// </summary>
    public class EmailPanelTests
    {
        /// <summary>
        /// Path of the enable flags
        /// </summary>
        private const string EWE = "PRM#EWE|ATB#Value";

        /// <summary>
        /// The boxes show EWE's bits, a click writes them and the configure box follows
        /// </summary>
        [Fact]
        public void EnableFlagsShowAndWriteEwe()
        {
            using (Host host = new Host())
            {
                RsxOBEthernetIPEmailPanel panel = host.Show<RsxOBEthernetIPEmailPanel>();
                CheckBox email = Host.Find<CheckBox>(panel, "chkEnableEmail");
                // Web starts checked and e-mail clear. Setting EWE to 2 later clears web and
                // checks e-mail, so web is the bit worth 1 and e-mail the bit worth 2.
                Assert.True(Host.Find<CheckBox>(panel, "chkEnableWeb").Checked);
                Assert.False(email.Checked);
                Assert.True(Host.Find<GroupBox>(panel, "gbConfigure").Enabled);

                Host.Raise(email, "OnClick", EventArgs.Empty);

                // Clicking e-mail adds its bit: 1 + 2 = 3, and the configure group is then
                // expected to be disabled.
                Assert.Equal(3, host.Attribute("EthernetIP", EWE).Value);
                Assert.False(Host.Find<GroupBox>(panel, "gbConfigure").Enabled);
            }
        }

        /// <summary>
        /// The event boxes show ESP's bits and a click writes them
        /// </summary>
        [Fact]
        public void EventBoxesShowAndWriteEsp()
        {
            using (Host host = new Host())
            {
                RsxOBEthernetIPEmailPanel panel = host.Show<RsxOBEthernetIPEmailPanel>();
                Assert.True(Host.Find<CheckBox>(panel, "chkFault").Checked);
                Assert.False(Host.Find<CheckBox>(panel, "chkWarning").Checked);
                Assert.True(Host.Find<CheckBox>(panel, "chkEvent").Checked);
                Assert.False(Host.Find<CheckBox>(panel, "chkCard").Checked);

                Host.Raise(Host.Find<CheckBox>(panel, "chkCard"), "OnClick", EventArgs.Empty);

                // 13 is binary 1101: the bits for the fault and event boxes, already set, plus the
                // one bit the card box adds.
                Assert.Equal(13, host.Attribute("EthernetIP", "PRM#ESP|ATB#Value").Value);
            }
        }

        /// <summary>
        /// The server IP and the addresses show their parameters and are written on leaving
        /// </summary>
        [Fact]
        public void ServerIPAndAddressesShowAndWrite()
        {
            using (Host host = new Host())
            {
                RsxOBEthernetIPEmailPanel panel = host.Show<RsxOBEthernetIPEmailPanel>();
                IPAddressControl server = Host.Find<IPAddressControl>(panel, "iacIPAddress");
                TextBox address = Host.Find<TextBox>(panel, "tbEmailAddress");
                Assert.Equal("192.168.1.5", server.Text);
                Assert.Equal("drive@plant.example", address.Text);
                Assert.Equal("alarms@plant.example", Host.Find<TextBox>(panel, "tbEmailAddressVirtual").Text);

                server.Text = "10.0.0.7";
                Host.Raise(server, "OnLeave", EventArgs.Empty);
                address.Text = "ops@a.b";
                Host.Raise(address, "OnLeave", EventArgs.Empty);

                Assert.Equal(10, host.Attribute("EthernetIP", "PRM#IPE1|ATB#Value").Value);
                Assert.Equal(7, host.Attribute("EthernetIP", "PRM#IPE4|ATB#Value").Value);
                // Two characters fill each parameter, the first in the high byte: "op" is 0x6F70
                // and "a." is 0x612E. The lone "b" leaves a zero low byte, 0x6200, and later
                // parameters such as AMD5 are zero.
                Assert.Equal(0x6F70, host.Attribute("EthernetIP", "PRM#AMD1|ATB#Value").Value);
                Assert.Equal(0x612E, host.Attribute("EthernetIP", "PRM#AMD3|ATB#Value").Value);
                Assert.Equal(0x6200, host.Attribute("EthernetIP", "PRM#AMD4|ATB#Value").Value);
                Assert.Equal(0, host.Attribute("EthernetIP", "PRM#AMD5|ATB#Value").Value);
            }
        }

        /// <summary>
        /// A change coming from the model updates the boxes, but not once the panel is unlinked
        /// </summary>
        [Fact]
        public void ModelChangesUpdateTheBoxes()
        {
            using (Host host = new Host())
            {
                RsxOBEthernetIPEmailPanel panel = host.Show<RsxOBEthernetIPEmailPanel>();

                host.Set("EthernetIP", EWE, 2);
                host.Set("EthernetIP", "PRM#IPE2|ATB#Value", 1);
                // 0x4100 holds 'A' followed by a zero byte, so the virtual address box shows just
                // A.
                host.Set("EthernetIP", "PRM#AME1|ATB#Value", 0x4100);

                Assert.False(Host.Find<CheckBox>(panel, "chkEnableWeb").Checked);
                Assert.True(Host.Find<CheckBox>(panel, "chkEnableEmail").Checked);
                Assert.Equal("192.1.1.5", Host.Find<IPAddressControl>(panel, "iacIPAddress").Text);
                Assert.Equal("A", Host.Find<TextBox>(panel, "tbEmailAddressVirtual").Text);

                // EWE is set directly, with no pump, before the panel is unlinked. After pumping,
                // the web box still shows the earlier value, so an unlinked panel no longer takes
                // model changes.
                host.Attribute("EthernetIP", EWE).Value = 1;
                panel.LinkInterface(false);
                Host.Pump();
                Assert.False(Host.Find<CheckBox>(panel, "chkEnableWeb").Checked);
            }
        }
    }
}
