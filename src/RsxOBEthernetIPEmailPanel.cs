using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace RsxOBEthernetIPPanel
{
    public partial class RsxOBEthernetIPEmailPanel : RsxOBFunctionalPanel.RsxOBFunctionalPanel
    {
        #region Constants

        /// <summary>
        /// The name of the option board
        /// </summary>
        private const string OPTION_BOARD_NAME = "EthernetIP";

        /// <summary>
        /// Path to command configuration for Enable Web and Email flags
        /// </summary>
        private const string ENABLE_WEB_EMAIL_PATH = "PRM#EWE|ATB#Value";

        /// <summary>
        /// Web enabling mask
        /// </summary>
        private const int ENABLE_WEB_MASK = 0x1;

        /// <summary>
        /// Email enabling mask
        /// </summary>
        private const int ENABLE_EMAIL_MASK = 0x2;

        /// <summary>
        /// Path to command configuration for e-mail settings
        /// </summary>
        private const string EMAIL_SETTING_PATH = "PRM#ESP|ATB#Value";

        /// <summary>
        /// Fault mask
        /// </summary>
        private const int FAULT_MASK = 0x1;

        /// <summary>
        /// Warning mask
        /// </summary>
        private const int WARNING_MASK = 0x2;

        /// <summary>
        /// Event mask
        /// </summary>
        private const int EVENT_MASK = 0x4;

        /// <summary>
        /// Card mask
        /// </summary>
        private const int CARD_MASK = 0x8;

        /// <summary>
        /// Path to command configuration for IP addresses
        /// </summary>
        private const string IP_ADDRESS_PATH = "PRM#IPE{0}|ATB#Value";

        /// <summary>
        /// Path to command configuration for email addresses
        /// </summary>
        private const string EMAIL_ADDRESS_PATH = "PRM#AMD{0}|ATB#Value";

        /// <summary>
        /// Path to command configuration for virtual email addresses
        /// </summary>
        private const string EMAIL_ADDRESS_VIRTUAL_PATH = "PRM#AME{0}|ATB#Value";

        #endregion Constants

        /// <summary>
        /// Name of the option board
        /// </summary>
        protected override string OptionBoardName
        {
            get { return OPTION_BOARD_NAME; }
        }

        /// <summary>
        /// e-mail setting
        /// </summary>
        object emailSetting = new object();

        /// <summary>
        /// Enable Web and email flags
        /// </summary>
        object enableWebEmail = new object();

        /// <summary>
        /// Constructor
        /// </summary>
        public RsxOBEthernetIPEmailPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Link data to UI controls
        /// </summary>
        /// <param name="linkState">
        /// True: link UI controls to data
        /// False: unlink UI controls from data</param>
        public override void LinkInterface(bool linkState)
        {
            base.LinkInterface(linkState);

            // Both tokens must be linked here for notifications to reach the handler below, since
            // it recognises them only by reference.
            LinkControl(linkState, this.enableWebEmail, ENABLE_WEB_EMAIL_PATH);
            LinkControl(linkState, this.emailSetting, EMAIL_SETTING_PATH);
            LinkIPAddressControlLib(linkState, this.iacIPAddress, IP_ADDRESS_PATH);
            LinkTextBox(linkState, this.tbEmailAddress, EMAIL_ADDRESS_PATH);
            LinkTextBox(linkState, this.tbEmailAddressVirtual, EMAIL_ADDRESS_VIRTUAL_PATH);
        }

        /// <summary>
        /// Thread safe notification
        /// </summary>
        /// <param name="objectId">
        /// Object Id
        /// </param>
        /// <param name="newValue">
        /// New value
        /// </param>
        protected override void ThreadSafeNotificationLinkedDataHasChanged(object objectId, object newValue)
        {
            base.ThreadSafeNotificationLinkedDataHasChanged(objectId, newValue);

            // Convert.ToInt32 turns a null value into 0, which clears both boxes; a non-numeric
            // value throws. Setting Checked here does not raise Click, so the new value is not
            // written back to the model.
            if (objectId == this.enableWebEmail)
            {
                BitVector32 settingValues = new BitVector32(Convert.ToInt32(newValue));
                this.chkEnableWeb.Checked = settingValues[ENABLE_WEB_MASK];
                this.chkEnableEmail.Checked = settingValues[ENABLE_EMAIL_MASK];

                // Only the web/email value changes the configure group state, so the e-mail
                // setting branch does not call this.
                UpdateConfigureState();
            }

            if (objectId == this.emailSetting)
            {                   
                // Each mask is one bit, so a check box is set only when that bit is set; for
                // example 5 checks Fault and Event.
                BitVector32 settingValues = new BitVector32(Convert.ToInt32(newValue));
                this.chkFault.Checked = settingValues[FAULT_MASK];
                this.chkWarning.Checked = settingValues[WARNING_MASK];
                this.chkEvent.Checked = settingValues[EVENT_MASK];
                this.chkCard.Checked = settingValues[CARD_MASK];
            }
        }

        /// <summary>
        /// Update configure state based on state of Enable Email flag
        /// </summary>
        private void UpdateConfigureState()
        {
            if (this.chkEnableEmail.Checked)
            {
                this.gbConfigure.Enabled = false;
            }
            else
            {
                this.gbConfigure.Enabled = true;
            }
        }

        #region Control Event Handlers

        /// <summary>
        /// Hanldle Click events for Enable Web and Email checkboxes
        /// </summary>
        /// <param name="sender">
        /// Object originating the event; in this case, one of Enable Web or
        /// Email checkboxes
        /// </param>
        /// <param name="e">
        /// Event details
        /// </param>
        private void enableWebEmail_Click(object sender, EventArgs e)
        {
            // Shared by both check boxes, so the value is rebuilt from both states on every click.
            // Bits outside the two masks are always written as 0.
            BitVector32 settingValues = new BitVector32();
            settingValues[ENABLE_WEB_MASK] = this.chkEnableWeb.Checked;
            settingValues[ENABLE_EMAIL_MASK] = this.chkEnableEmail.Checked;
            // Example: both boxes checked gives 0x1 | 0x2 = 3.
            ChangeModelData(this.enableWebEmail, settingValues.Data);
        }

        /// <summary>
        /// Handle Click events for email setting checkboxes
        /// </summary>
        /// <param name="sender">
        /// Object originating the event; one of the e-mail setting checkboxes
        /// </param>
        /// <param name="e">
        /// Event details
        /// </param>
        private void emailSetting_Click(object sender, EventArgs e)
        {
            // Rebuilt from all four boxes on every click, so bits outside these masks are always
            // written as 0; for example Warning and Card gives 0x2 | 0x8 = 10.
            BitVector32 settingValues = new BitVector32();
            settingValues[FAULT_MASK] = this.chkFault.Checked;
            settingValues[WARNING_MASK] = this.chkWarning.Checked;
            settingValues[EVENT_MASK] = this.chkEvent.Checked;
            settingValues[CARD_MASK] = this.chkCard.Checked;
            ChangeModelData(this.emailSetting, settingValues.Data);
        }

        #endregion Control Event Handlers
    }
}
