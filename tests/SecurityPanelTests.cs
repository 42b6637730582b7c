using System;
using System.Windows.Forms;

using Xunit;

namespace RsxOBEthernetIPPanel.Tests
{
    /// <summary>
    /// The security panel and UMAS file 65.5.0.0
    /// </summary>
    public class SecurityPanelTests
    {
        /// <summary>
        /// The sample's file: admin ADMIN/ADMIN, monitor and setup USER/USER
        /// </summary>
        private const string SAMPLE_FILE = "01-05-BE-BB-B2-B6-B1-02-05-BE-BB-B2-B6-B1-04-04-AA-AC-BA-AD-05-04-AA-AC-BA-AD-06-04-AA-AC-BA-AD";

        /// <summary>
        /// A file with admin ADMIN/ADMIN, user USER, setup password SET and monitor password MON
        /// </summary>
        private const string OTHER_FILE = "01 05 BE BB B2 B6 B1 02 05 BE BB B2 B6 B1 04 03 AC BA AB 05 04 AA AC BA AD 06 03 B2 B0 B1";

        /// <summary>
        /// Choose a level, enter the current user and password and check them
        /// </summary>
        /// <param name="panel">The panel</param>
        /// <param name="level">Index of the level</param>
        /// <param name="name">Current user</param>
        /// <param name="password">Current password</param>
        /// <returns>The message shown, or null</returns>
        private static string Check(Control panel, int level, string name, string password)
        {
            // Level indices, as the tests use them: 0 administrator, 1 monitor, 2 setup.
            Host.Find<ComboBox>(panel, "cbSecurityLevel").SelectedIndex = level;
            Host.Find<TextBox>(panel, "tbCurrentName").Text = name;
            Host.Find<TextBox>(panel, "tbCurrentPassword").Text = password;
            // PerformClick is passed as the action, so any box it shows is closed and its text
            // returned.
            return Host.Message(Host.Find<Button>(panel, "btnCheckPassword").PerformClick);
        }

        /// <summary>
        /// Enter a new user, password and confirmation and submit them
        /// </summary>
        /// <param name="panel">The panel</param>
        /// <param name="name">New user</param>
        /// <param name="password">New password</param>
        /// <param name="confirmation">Confirmation</param>
        /// <returns>The message shown</returns>
        private static string Submit(Control panel, string name, string password, string confirmation)
        {
            Host.Find<TextBox>(panel, "tbNewName").Text = name;
            Host.Find<TextBox>(panel, "tbNewPassword").Text = password;
            Host.Find<TextBox>(panel, "tbConfirmPassword").Text = confirmation;
            return Host.Message(Host.Find<Button>(panel, "btnSubmitPassword").PerformClick);
        }

        /// <summary>
        /// The file on the device
        /// </summary>
        /// <param name="host">The host</param>
        /// <returns>Its bytes in hex</returns>
        private static string File(Host host)
        {
            // BitConverter.ToString gives dash-separated upper-case hex, the format of
            // SAMPLE_FILE.
            return BitConverter.ToString(host.Device.UmasFiles["65.5.0.0"]);
        }

        /// <summary>
        /// A right pair opens the new-user part, a wrong one shows the error, an empty field does nothing
        /// </summary>
        [Fact]
        public void CheckComparesWithTheDeviceFile()
        {
            using (Host host = new Host())
            {
                RsxOBEthernetIPSecurityPanel panel = host.Show<RsxOBEthernetIPSecurityPanel>();
                Assert.True(panel.Enabled);
                Assert.False(Host.Find<Panel>(panel, "panelNewUser").Enabled);

                // An empty password shows no message and opens nothing.
                Assert.Null(Check(panel, 0, "ADMIN", string.Empty));
                Assert.Equal(Properties.Resources.SECURITY_PWD_INCORRECT, Check(panel, 0, "ADMIN", "USER"));
                Assert.False(Host.Find<Panel>(panel, "panelNewUser").Enabled);

                Assert.Null(Check(panel, 0, "ADMIN", "ADMIN"));
                Assert.True(Host.Find<Panel>(panel, "panelNewUser").Enabled);
                Assert.False(Host.Find<Panel>(panel, "panelCurrentUser").Enabled);
                // The new-user part starts with the checked user's name and locks it, so only the
                // password can change.
                Assert.Equal("ADMIN", Host.Find<TextBox>(panel, "tbNewName").Text);
                Assert.False(Host.Find<TextBox>(panel, "tbNewName").Enabled);
                Assert.True(Host.Find<Button>(panel, "btnReset").Visible);
            }
        }

        /// <summary>
        /// A level checks only its own password; the file's line may double or end with a space
        /// </summary>
        [Fact]
        public void LevelChecksOnlyItsOwnPassword()
        {
            // The extra space inside the bytes and the trailing space check that the file line is
            // split leniently.
            using (Host host = new Host("file 65.5.0.0 " + OTHER_FILE.Replace("04 03", "04  03") + " "))
            {
                RsxOBEthernetIPSecurityPanel panel = host.Show<RsxOBEthernetIPSecurityPanel>();
                // MON is the monitor password, so it fails at level 2, setup.
                Assert.Equal(Properties.Resources.SECURITY_PWD_INCORRECT, Check(panel, 2, "USER", "MON"));
                // The administrator's pair is refused at the monitor level, so a level never
                // accepts another level's pair.
                Assert.Equal(Properties.Resources.SECURITY_PWD_INCORRECT, Check(panel, 1, "ADMIN", "ADMIN"));
                Assert.Null(Check(panel, 1, "USER", "MON"));
            }
        }

        /// <summary>
        /// A new user and password are written back for the level, and read back as written
        /// </summary>
        [Fact]
        public void SubmitWritesTheLevelsUserAndPassword()
        {
            using (Host host = new Host())
            {
                RsxOBEthernetIPSecurityPanel panel = host.Show<RsxOBEthernetIPSecurityPanel>();
                // USER/USER is the sample's setup pair; its result is ignored because the check
                // only opens the new-user part.
                Check(panel, 2, "USER", "USER");

                Assert.Equal(Properties.Resources.SECURITY_CONFIRM, Submit(panel, "OPS", "abc", "abd"));
                // A mismatched confirmation shows a message and leaves the file untouched.
                Assert.Equal(SAMPLE_FILE, File(host));

                Assert.Equal(Properties.Resources.SECURITY_SUCCESS, Submit(panel, "OPS", "abc", "abc"));
                // The exact bytes pin the file's encoding. The check after Reopen shows the panel
                // reads back what it wrote.
                Assert.Equal(
                    "01-05-BE-BB-B2-B6-B1-02-05-BE-BB-B2-B6-B1-04-03-9E-9D-9C-05-03-B0-AF-AC-06-04-AA-AC-BA-AD",
                    File(host));

                host.Reopen();
                // A fresh panel rereads the file from the device rather than keeping the values it
                // wrote.
                panel = host.Show<RsxOBEthernetIPSecurityPanel>();
                Assert.Null(Check(panel, 2, "OPS", "abc"));
            }
        }

        /// <summary>
        /// A device that refuses the file shows the failure
        /// </summary>
        [Fact]
        public void RefusedFileShowsFailure()
        {
            using (Host host = new Host())
            {
                RsxOBEthernetIPSecurityPanel panel = host.Show<RsxOBEthernetIPSecurityPanel>();
                Check(panel, 1, "USER", "USER");
                // The file is removed after the check, so the check itself still reads it; only
                // the submit's write finds no file.
                host.Device.UmasFiles.Remove("65.5.0.0");

                Assert.Equal(Properties.Resources.SECURITY_FAIL, Submit(panel, "OPS", "abc", "abc"));
            }
        }

        /// <summary>
        /// After an administrator check, Reset sets monitor and setup back to USER
        /// </summary>
        [Fact]
        public void ResetSetsMonitorAndSetupToUser()
        {
            using (Host host = new Host("file 65.5.0.0 " + OTHER_FILE))
            {
                RsxOBEthernetIPSecurityPanel panel = host.Show<RsxOBEthernetIPSecurityPanel>();
                Check(panel, 0, "ADMIN", "ADMIN");

                // This is called without Message. If Reset showed a box, nothing would close it
                // and this call would not return.
                Host.Find<Button>(panel, "btnReset").PerformClick();

                // Setup and monitor return to USER/USER and the administrator pair is unchanged,
                // so the result is the sample file byte for byte.
                Assert.Equal(SAMPLE_FILE, File(host));
            }
        }

        /// <summary>
        /// The panel is enabled only while the drive is synchronized
        /// </summary>
        [Fact]
        public void UnsynchronizedDriveDisablesThePanel()
        {
            const string SYNCHRONIZED = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
            // This line sets the flag to false in the System model, after the sample's lines.
            using (Host host = new Host("System " + SYNCHRONIZED + " false"))
            {
                RsxOBEthernetIPSecurityPanel panel = host.Show<RsxOBEthernetIPSecurityPanel>();
                Assert.False(panel.Enabled);

                // Set pumps messages, so the panel's enabled state must follow the flag's change
                // event.
                host.Set("System", SYNCHRONIZED, true);

                Assert.True(panel.Enabled);
            }
        }
    }
}
