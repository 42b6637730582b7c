/*
 * Lets the user change the login names and passwords held in a security file on the option board.
 * The file is read through ServiceTools, parsed into a SecurityInfo record and written back whole
 * after each change, so fields the user did not touch are kept. The user first picks a level and
 * proves the current name and password, which unlocks the new-user panel. The whole panel stays
 * disabled until the linked synchronized value is true. UpdateControlState derives which panel is
 * enabled from the synchronized and currentPasswordValid fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace RsxOBEthernetIPPanel
{
    public partial class RsxOBEthernetIPSecurityPanel : RsxOBFunctionalPanel.RsxOBFunctionalPanel
    {
        /// <summary>
        /// Name of the option board
        /// </summary>
        private const string OPTION_BOARD_NAME = "EthernetIP";

        /// <summary>
        /// Path to 'synchronized' flag used to enable/disable UI
        /// </summary>
        private const string SYNCHRONIZED_PATH = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";

        /// <summary>
        /// UMAS file name holding security data
        /// </summary>
        private const string UMAS_FILE_NAME = "65.5.0.0";

        /// <summary>
        /// Default password for MONITOR and SETUP user
        /// </summary>
        private const string DEFAULT_LOGIN_PASSWORD = "USER";

        /// <summary>
        /// Level ids are compared against cbSecurityLevel.SelectedIndex, so their values must
        /// follow the order of the combo box items.
        /// </summary>
        private const byte ID_ADMIN_LEVEL = 0;
        private const byte ID_MONITOR_LEVEL = 1;
        private const byte ID_SETUP_LEVEL = 2;

        /// <summary>
        /// Record ids written as the first byte of each encoded field; DecodeUmas uses them to tell
        /// fields apart, so they must stay distinct.
        /// </summary>
        private const byte ID_ADMIN_LOGIN = 1;
        private const byte ID_ADMIN_PASSWORD = 2;
        private const byte ID_SETUP_PASSWORD = 4;
        private const byte ID_SETUP_MONITOR_LOGIN = 5;
        private const byte ID_MONITOR_PASSWORD = 6;

        /// <summary>
        /// One decoded security file; a field stays null when the file has no record with its id.
        /// </summary>
        public struct SecurityInfo
        {
            public string adminLogin;
            public string adminPassword;
            public string setupPassword;
            public string setupMonitorLogin;
            public string monitorPassword;
        }

        /// <summary>
        /// Name of the option board
        /// </summary>
        protected override string OptionBoardName
        {
            get { return OPTION_BOARD_NAME; }
        }

        /// <summary>
        /// Synchronized flag used in LinkInterface
        /// </summary>
        object paramSynchronized = new object();

        /// <summary>
        /// Constructor
        /// </summary>
        public RsxOBEthernetIPSecurityPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Link data to UI controls
        /// </summary>
        /// <param name="linkState">
        /// True: link UI controls to data
        /// False; unlink UI controls from data
        /// </param>
        public override void LinkInterface(bool linkState)
        {
            base.LinkInterface(linkState);

            if (linkState)
            {
                SetSystemExtraPath();
            }

            // Linking this value makes the base class report changes through
            // ThreadSafeNotificationLinkedDataHasChanged, which drives the enabled state of the
            // panel.
            this.LinkControl(linkState, this.paramSynchronized, SYNCHRONIZED_PATH);
        }

        /// <summary>
        /// Thread safe notification handler
        /// </summary>
        /// <param name="objectId">
        /// Object Id for which data value has changed
        /// </param>
        /// <param name="newValue">
        /// New value of object data item
        /// </param>
        protected override void ThreadSafeNotificationLinkedDataHasChanged(object objectId, object newValue)
        {
            base.ThreadSafeNotificationLinkedDataHasChanged(objectId, newValue);

            if (objectId == this.paramSynchronized)
            {
                // Convert.ToBoolean turns a null value into false, which disables the panel.
                this.synchronized = Convert.ToBoolean(newValue);

                UpdateControlState();
            }
        }

        /// <summary>
        /// Clearing the check result here means each new layout starts from the current-user step.
        /// </summary>
        protected override void BuildLayout()
        {
            // set initial selection of security level
            this.cbSecurityLevel.SelectedIndex = 0;
            this.currentPasswordValid = false;

            // reset all UI user/password text boxes
            this.tbCurrentName.Clear();
            this.tbCurrentPassword.Clear();
            this.tbNewName.Clear();
            this.tbNewPassword.Clear();
            this.tbConfirmPassword.Clear();

            // update UI control state
            UpdateControlState();
        }

        /// <summary>
        /// Reads one record at currentIndex: an id byte, a length byte, then that many bytes, each
        /// stored as its bitwise complement. currentIndex is passed by ref so the caller can read
        /// the records one after another. Reading stops early at the first byte that complements to
        /// zero.
        /// </summary>
        private string DecodeString(byte[] content, ref int currentIndex, out byte id)
        {
            id = content[currentIndex++];
            byte size = content[currentIndex++];

            StringBuilder sb = new StringBuilder(size);

            for (int i = 0; i < size; i++)
            {
                // decrypt character
                byte c = (byte)~content[currentIndex++];

                // A zero after complementing ends the string before the stored length is reached.
                if (c == 0)
                {
                    break;
                }

                sb.Append((char)c);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Writes the reverse of DecodeString. For example, id 1 with "AB" gives 1, 2, 0xBE, 0xBD:
        /// 'A' (0x41) complements to 0xBE and 'B' (0x42) to 0xBD. Each char and the length are cast
        /// to byte, so only the low 8 bits of each are kept.
        /// </summary>
        private byte[] EncodeString(byte id, string data)
        {
            // A null field gives an empty array, so that field is left out of the file entirely.
            byte[] encoded = new byte[0];

            if (data != null)
            {
                List<byte> encodedBytes = new List<byte>();

                encodedBytes.Add(id);
                encodedBytes.Add((byte)data.Length);

                for (int i = 0; i < data.Length; i++)
                {
                    byte converted = (byte)~data[i];
                    encodedBytes.Add(converted);
                }

                encoded = encodedBytes.ToArray();
            }

            return encoded;
        }

        /// <summary>
        /// Walks the content record by record until the end of the array. Records with an unknown
        /// id are read and dropped. When an id occurs more than once, the last record wins. Null
        /// content gives a record with every field null.
        /// </summary>
        private SecurityInfo DecodeUmas(byte[] content)
        {
            SecurityInfo info = new SecurityInfo();

            if (content != null)
            {
                int currentIndex = 0;
                while (currentIndex < content.Length)
                {
                    byte id;
                    string data = DecodeString(content, ref currentIndex, out id);

                    switch (id)
                    {
                        case ID_ADMIN_LOGIN:
                            info.adminLogin = data;
                            break;

                        case ID_ADMIN_PASSWORD:
                            info.adminPassword = data;
                            break;

                        case ID_SETUP_PASSWORD:
                            info.setupPassword = data;
                            break;

                        case ID_SETUP_MONITOR_LOGIN:
                            info.setupMonitorLogin = data;
                            break;

                        case ID_MONITOR_PASSWORD:
                            info.monitorPassword = data;
                            break;
                    }
                }
            }

            return info;
        }

        /// <summary>
        /// Writes the fields in a fixed order, and null fields add no bytes. DecodeUmas does not
        /// depend on this order because it matches records by id.
        /// </summary>
        private byte[] EncodeUmas(SecurityInfo securityInfo)
        {
            List<byte> encoded = new List<byte>();

            encoded.AddRange(EncodeString(ID_ADMIN_LOGIN, securityInfo.adminLogin));
            encoded.AddRange(EncodeString(ID_ADMIN_PASSWORD, securityInfo.adminPassword));

            encoded.AddRange(EncodeString(ID_SETUP_PASSWORD, securityInfo.setupPassword));

            encoded.AddRange(EncodeString(ID_SETUP_MONITOR_LOGIN, securityInfo.setupMonitorLogin));
            encoded.AddRange(EncodeString(ID_MONITOR_PASSWORD, securityInfo.monitorPassword));

            return encoded.ToArray();
        }

        private SecurityInfo GetSecurityInfo()
        {
            // read contents of UMAS file
            byte[] content = this.ServiceTools.UploadUmasFile(UMAS_FILE_NAME);

            // decrypt the data from the file
            SecurityInfo security = DecodeUmas(content);

            return security;
        }

        /// <summary>
        /// Returns the result of DownloadUmasFile so the caller can show the success or failure
        /// message.
        /// </summary>
        private bool SetSecurityInfo(SecurityInfo securityInfo)
        {
            // encrypt the decoded data
            byte[] content = EncodeUmas(securityInfo);

            return this.ServiceTools.DownloadUmasFile(UMAS_FILE_NAME, content);
        }


        /// <summary>
        /// When not synchronized, only this.Enabled is changed and the inner panels keep their
        /// state. Once synchronized, exactly one of the two panels is enabled, chosen by
        /// currentPasswordValid, and focus moves into that panel.
        /// </summary>
        private void UpdateControlState()
        {
            if (this.synchronized)
            {
                this.Enabled = true;

                if (this.currentPasswordValid)
                {
                    this.panelCurrentUser.Enabled = false;
                    this.panelNewUser.Enabled = true;

                    this.tbNewName.Select();
                }
                else
                {
                    this.panelCurrentUser.Enabled = true;
                    this.panelNewUser.Enabled = false;
                    // Hiding the reset button here means it reappears only after a later admin
                    // check succeeds.
                    this.tbConfirmPassword.Clear();
                    this.btnReset.Visible = false;

                    this.tbCurrentName.Select();
                }
            }
            else
            {
                this.Enabled = false;
            }
        }

        private void btnCheckPassword_Click(object sender, EventArgs e)
        {
            // If either field is empty the click does nothing, and the previous check result is
            // kept.
            if (this.tbCurrentName.Text != String.Empty && this.tbCurrentPassword.Text != String.Empty)
            {
                SecurityInfo securityInfo= GetSecurityInfo();

                // The result is reset before the switch, so any level or credential that does not
                // match leaves the check failed.
                this.currentPasswordValid = false;

                // verify the values contained in the appropriate fields are identical to those obtained from the UMAS file
                switch (this.cbSecurityLevel.SelectedIndex)
                {
                    // An admin match fixes the new name to the current admin login and shows the
                    // reset button. Monitor and setup matches leave the name editable.
                    case ID_ADMIN_LEVEL:
                        if (securityInfo.adminLogin == this.tbCurrentName.Text &&
                            securityInfo.adminPassword == this.tbCurrentPassword.Text)
                        {
                            this.tbNewName.Text = this.tbCurrentName.Text;
                            this.tbNewName.Enabled = false;
                            this.btnReset.Visible = true;
                            this.currentPasswordValid = true;
                        }
                        break;

                    // Monitor and setup share setupMonitorLogin and differ only in which password
                    // is compared.
                    case ID_MONITOR_LEVEL:
                        if (securityInfo.setupMonitorLogin == this.tbCurrentName.Text &&
                            securityInfo.monitorPassword == this.tbCurrentPassword.Text)
                        {
                            this.tbNewName.Enabled = true;
                            this.currentPasswordValid = true;
                        }
                        break;

                    case ID_SETUP_LEVEL:
                        if (securityInfo.setupMonitorLogin == this.tbCurrentName.Text &&
                            securityInfo.setupPassword == this.tbCurrentPassword.Text)
                        {
                            this.tbNewName.Enabled = true;
                            this.currentPasswordValid = true;
                        }
                        break;
                }

                // either move on with the input of the new user levels or erase unmatched values
                if (this.currentPasswordValid)
                {
                    UpdateControlState();
                }
                else
                {
                    ShowInformation(Properties.Resources.SECURITY_PWD_INCORRECT, Properties.Resources.TITLE_ERROR_ACCESS);
                    // On a failed check the fields are not cleared, and focus goes back to the
                    // name box for another try.
                    this.tbCurrentName.Select();
                }
            }
        }

        private void btnSubmitPassword_Click(object sender, EventArgs e)
        {
            if (this.tbNewName.Text != String.Empty
                && this.tbNewPassword.Text != String.Empty
                && this.tbConfirmPassword.Text != String.Empty)
            {
                // The confirmation must equal the new password exactly. If it does not, nothing is
                // read or written.
                if (this.tbNewPassword.Text != this.tbConfirmPassword.Text)
                {
                    ShowInformation(Properties.Resources.SECURITY_CONFIRM, Properties.Resources.TITLE_ERROR_ACCESS);
                    return;
                }

                // The file is read again just before writing, so fields for the other levels keep
                // the values the board currently holds.
                SecurityInfo securityInfo =GetSecurityInfo();

                switch (this.cbSecurityLevel.SelectedIndex)
                {
                    case ID_ADMIN_LEVEL:
                        securityInfo.adminLogin = this.tbNewName.Text;
                        securityInfo.adminPassword = this.tbNewPassword.Text;
                        break;

                    case ID_MONITOR_LEVEL:
                        // Changing the name at the monitor or setup level changes the shared login
                        // for both levels.
                        securityInfo.setupMonitorLogin = this.tbNewName.Text;
                        securityInfo.monitorPassword = this.tbNewPassword.Text;
                        break;

                    case ID_SETUP_LEVEL:
                        securityInfo.setupMonitorLogin = this.tbNewName.Text;
                        securityInfo.setupPassword = this.tbNewPassword.Text;
                        break;
                }

                // change the values in the UMAS file
                if (SetSecurityInfo(securityInfo))
                {
                    ShowInformation(Properties.Resources.SECURITY_SUCCESS, Properties.Resources.TITLE_ERROR_ACCESS);
                }
                else
                {
                    ShowInformation(Properties.Resources.SECURITY_FAIL, Properties.Resources.TITLE_ERROR_ACCESS);
                }

                // currentPasswordValid is still true at this point, so the new-user panel stays
                // enabled for further changes.
                UpdateControlState();
            }
        }

        /// <summary>
        /// Only visible after a successful admin check. It sets the shared monitor/setup login and
        /// both of their passwords to DEFAULT_LOGIN_PASSWORD, and leaves the admin fields as read.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            SecurityInfo securityInfo = GetSecurityInfo();
          
            // only monitor level and setup level are available for the reset button
            securityInfo.setupMonitorLogin = DEFAULT_LOGIN_PASSWORD;
            securityInfo.monitorPassword = DEFAULT_LOGIN_PASSWORD;
            securityInfo.setupPassword = DEFAULT_LOGIN_PASSWORD;

            // The result of the write is not checked, and no message is shown.
            SetSecurityInfo(securityInfo);
        }
    }
}
