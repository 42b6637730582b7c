/*
 * Implements a WinForms panel that edits and shows an option board's TCP/IP settings: rate and
 * duplex, IP mode, fixed address, mask and gateway, a services number, a read-only MAC address and
 * a device name. LinkInterface registers each control, or a per-element Identifier, against a
 * parameter path in the base panel. Device changes come back through
 * ThreadSafeNotificationLinkedDataHasChanged, which routes them to the RDS, IP-mode, MAC and
 * device-name updaters; user edits go out through ChangeModelData. BuildLayout looks up three
 * environment attributes, and when a non-empty XML control-parameters document exists, fills and
 * locks the fields from it and subscribes to its changes. The inThePanel and deviceNameValidating
 * flags gate refreshes between BuildLayout/DestroyLayout and during a device-name write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Com.Zallanex.Architecture;
using Com.Zallanex.Components;

using ParametersManager.Architecture;
using ParametersManager.Framework.AttributeAccess;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.ValueGetter;

using RsxObPanel;
using RsxOBEthernetIPPanel.Properties;

using System.Xml;
using RsxOBFunctionalPanel;

namespace RsxOBEthernetIPPanel
{
    public class RsxOBEthernetIPTCPIPConfPanel : RsxOBFunctionalPanel.RsxOBFunctionalPanel
    {
        /// <summary>
        /// Returned by OptionBoardName and passed to UpdatefromRAMToEtherNETIP whenever the
        /// control-parameters XML is re-read.
        /// </summary>
        private const string OPTION_BOARD_NAME = "EthernetIP";

        // Parameter path definitions
        const string RATE_DUPLEX_SETTING_PATH = "PRM#RDS|ATB#Value";
        const string IP_MODE_PATH = "PRM#IPM|ATB#Value";
        /// <summary>
        /// The {0} in these paths is filled with an element index by the link helpers, so one
        /// constant names a whole run of parameters.
        /// </summary>
        const string EEPROM_IP_ADDRESS_PATH = "PRM#IPC{0}|ATB#Value";
        const string EEPROM_IP_MASK_PATH = "PRM#IPM{0}|ATB#Value";
        const string EEPROM_IP_GATEWAY_PATH = "PRM#IPG{0}|ATB#Value";
        const string SERVICES_EWE_PATH = "PRM#EWE|ATB#Value";
        /// <summary>
        /// Indexed from 0 by LinkDeviceName, giving PAN0 to PAN7 for the eight name parameters.
        /// </summary>
        const string DHCP_DEVICE_NAME_PATH = "PRM#PAN{0}|ATB#Value";
        /// <summary>
        /// Indexed from 1 by LinkMacAddress, giving MAC1 to MAC6, while the Identifier keeps the
        /// 0-based byte index.
        /// </summary>
        const string MAC_ADDRESS_PATH = "PRM#MAC{0}|ATB#Value";

        /// <summary>
        /// Set true at the start of BuildLayout and false in DestroyLayout; the sync handler
        /// refreshes device values only while it is true.
        /// </summary>
        private bool inThePanel;

        /// <summary>
        /// These three attributes come from CheckForControlParameterAttribute in BuildLayout and
        /// stay null when the parameter model or the path is not found.
        /// </summary>
        private IAttribute currentCommProtocolAttribute;
        private IAttribute controlParametersAttribute;
        private IAttribute syncParameterAttribute;

        const int _NbBytesForMacAddress = 6;    // 6 bytes wide IP MAC Address
        /// <summary>
        /// Each of the eight parameters carries two ASCII characters, so ApplyDeviceName handles at
        /// most 16 bytes; a longer name makes its CopyTo throw.
        /// </summary>
        const int _NbParamsForDeviceName = 8;   // 8 parameters store the Device Name

        /// <summary>
        /// Used only as an identity key: LinkControl registers it for the RDS path, and
        /// notifications are matched to it by reference.
        /// </summary>
        object paramRDS = new object();     // Rate and Duplex Setting parameter

        /// <summary>
        /// True only while ApplyDeviceName is writing the name, so that PAN notifications arriving
        /// in that window do not rewrite the text box being sent.
        /// </summary>
        private bool deviceNameValidating = false;

        protected override string OptionBoardName { get { return OPTION_BOARD_NAME; } }
        /// <summary>
        /// Compared with the current communication protocol in BuildLayout; a match disables the
        /// whole panel before any subscription is made.
        /// </summary>
        const string CANOPEN_ID = "5acf9421-8950-4d76-845d-0dba019a4944";
        /// <summary>
        /// constructor
        /// </summary>
        public RsxOBEthernetIPTCPIPConfPanel()
        {
            // Creates the controls, loads their text and layout from resources and wires the RDS
            // and device-name event handlers.
            InitializeComponent();
        }

        /// <summary>
        /// link the interface
        /// </summary>
        /// <param name="linkState">true if wish to link devise with panel, false when unlink it</param>
        public override void LinkInterface(bool linkState)
        {
            // The same sequence serves both linking and unlinking, since every helper receives
            // linkState and either registers or unregisters its paths.
            base.LinkInterface(linkState);

            // Link parameters

            // Auto-detect and other settings
            base.LinkControl(linkState, paramRDS, RATE_DUPLEX_SETTING_PATH);

            // Link manual setting - IP settings
            LinkComboBox(linkState, cbIPMode, IP_MODE_PATH);
            LinkIPAddressControlLib(linkState, iacIPAddress, EEPROM_IP_ADDRESS_PATH);
            LinkIPAddressControlLib(linkState, iacSubnetMask, EEPROM_IP_MASK_PATH);
            LinkIPAddressControlLib(linkState, iacGatewayAddress, EEPROM_IP_GATEWAY_PATH);

            // Link manual setting - Other settings
            LinkNumericUpDown(linkState, nudServices, SERVICES_EWE_PATH);

            // Link RO fields on DHCP tab
            LinkMacAddress(linkState, tbMacAddress, MAC_ADDRESS_PATH);

            SetDrivePath();

            LinkDeviceName(linkState, tbDHCPDeviceName, DHCP_DEVICE_NAME_PATH);
        }

        /// <summary>
        /// Link mac address data
        /// </summary>
        /// <param name="linkState"></param>
        /// <param name="textBox"></param>
        /// <param name="itemToLink"></param>
        protected void LinkMacAddress(bool linkState, TextBox textBox, string itemToLink)
        {
            // Gives the text box a six-byte buffer in Tag, which UpdateMacAddress fills one byte
            // per notification, and registers one Identifier per byte; unlinking drops the buffer
            // and unregisters the same six identifiers.
            if (linkState)
            {
                textBox.Tag = new byte[_NbBytesForMacAddress];

                for (int nParam = 0; nParam < _NbBytesForMacAddress; nParam++)
                {
                    Identifier id = new Identifier(textBox, nParam);
                    RegisterLink(id, string.Format(itemToLink, nParam + 1));
                }
            }
            else
            {
                textBox.Tag = null;

                for (int nParam = 0; nParam < _NbBytesForMacAddress; nParam++)
                {
                    Identifier id = new Identifier(textBox, nParam);
                    UnRegisterLink(id);
                }
            }
        }

        /// <summary>
        /// Same scheme as LinkMacAddress, but Tag holds eight ushorts, one per PAN parameter, and
        /// both the path index and Identifier.Param run from 0 to 7.
        /// </summary>
        protected void LinkDeviceName(bool linkState, TextBox textBox, string itemToLink)
        {
            if (linkState)
            {
                textBox.Tag = new ushort[_NbParamsForDeviceName];

                for (int nParam = 0; nParam < _NbParamsForDeviceName; nParam++)
                {
                    Identifier id = new Identifier(textBox, nParam);
                    RegisterLink(id, string.Format(itemToLink, nParam));
                }
            }
            else
            {
                textBox.Tag = null;

                for (int nParam = 0; nParam < _NbParamsForDeviceName; nParam++)
                {
                    Identifier id = new Identifier(textBox, nParam);
                    UnRegisterLink(id);
                }
            }
        }

        /// <summary>
        /// Thread-safe notification handler
        /// </summary>
        /// <param name="objectId"></param>
        /// <param name="newValue"></param>
        protected override void ThreadSafeNotificationLinkedDataHasChanged(object objectId, object newValue)
        {

            // Routes by sender: the RDS key object, the IP-mode combo, or an Identifier built by
            // the MAC or device-name linking; anything else goes only to the base handler.
            Trace.WriteLine("paramRDS outside ");
            // Update RDS
            if (objectId == paramRDS)
            {
                Trace.WriteLine("paramRDS inside ");
                // Zero means auto-detect; other values encode data rate and duplex as decoded in
                // UpdateRDSState.
                UpdateRDSState(Convert.ToUInt16(newValue));

            }

            // Update IPM
            else if (objectId == cbIPMode)
            {
                // Reached when the value linked to the IP-mode combo changes, whether or not the
                // XML control parameters exist.
                UpdateIPMState(Convert.ToUInt16(newValue));
            }
            else if (objectId is RsxOBFunctionalPanel.RsxOBFunctionalPanel.Identifier)
            {
                RsxOBFunctionalPanel.RsxOBFunctionalPanel.Identifier id = (RsxOBFunctionalPanel.RsxOBFunctionalPanel.Identifier)objectId;
                {
                    if (id.Control is TextBox)
                    {
                        TextBox textBox = (TextBox)id.Control;
                        if (textBox == tbDHCPDeviceName)
                        {
                            // Ignored while ApplyDeviceName is sending, so partial values already
                            // written do not rebuild the name mid-write.
                            if (deviceNameValidating == false)
                            {
                                int PanParamId = id.Param;
                                ushort PanParamVal = Convert.ToUInt16(newValue);
                                UpdateDeviceName(textBox, PanParamId, PanParamVal);
                            }
                        }
                        else
                        {
                            // Update mac address
                            int byteIndex = id.Param;
                            // Any other text box reached here is the MAC box, so the value is
                            // taken as one address byte at position id.Param.
                            byte val = Convert.ToByte(newValue);
                            UpdateMacAddress(textBox, byteIndex, val);
                        }
                    }
                }
            }

            // The base handler runs after the panel-specific work for every notification,
            // including those matched above.
            base.ThreadSafeNotificationLinkedDataHasChanged(objectId, newValue);
        }

        protected override void BuildLayout()
        {
            // Attribute paths inside the environment model for the active communication protocol,
            // the XML control parameters and the synchronized flag.
            string canoptype = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#CurrentCommProtocol";
            string paramstype = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ControlParameters";
            inThePanel = true;
            string synchrotype = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
            syncParameterAttribute = this.CheckForControlParameterAttribute(synchrotype, syncParameterAttribute);
            currentCommProtocolAttribute = this.CheckForControlParameterAttribute(canoptype, currentCommProtocolAttribute);

            controlParametersAttribute = this.CheckForControlParameterAttribute(paramstype, controlParametersAttribute);
            // Without a protocol attribute nothing further is set up; the panel stays enabled and
            // shows only the linked parameter values.
            if (currentCommProtocolAttribute != null)
            {
                // A match disables the panel and returns, so no handlers are attached and
                // DestroyLayout's removal has nothing to undo.
                if (currentCommProtocolAttribute.AsString() == CANOPEN_ID)
                {
                    this.Enabled = false;
                    return;
                }

                // The XML path is taken only when the document text is non-empty, since
                // ReadValueOfEthernetParameters and ReadLockedForChanges both parse it.
                if (controlParametersAttribute != null && !string.IsNullOrEmpty(controlParametersAttribute.AsString()))
                {
                    controlParametersAttribute.ValueChanged += new IAttributeValueChangedHandler(controlParametersAttribute_ValueChanged);

                    LabelToBeUpdatedBasedOnControlParameterEvent += new UpdateIPAdressSettingsDelegate(RsxOBEthernetIPTCPIPConfPanel_LabelToBeUpdatedBasedOnControlParameterEvent);

                    if (syncParameterAttribute != null)
                    {
                        // Reads the device values once now, then again each time the synchronized
                        // attribute changes to YES.
                        UpdateEthernetParameterValuesFromDevice(syncParameterAttribute);
                        syncParameterAttribute.ValueChanged += this.syncParameterAttribute_ValueChanged;
                    }
                    // Values are filled before the enable state is computed, because
                    // UpdateControlEnableState decides on the IP-mode combo text that this call
                    // sets.
                    UpdateValuesForEthernetParameters(controlParametersAttribute);
                    UpdateControlEnableState();
                }
            }

        }

        /// <summary>
        /// Refreshes device values only when the synchronized attribute reads exactly "YES" and the
        /// panel is still built.
        /// </summary>
        void syncParameterAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            if ("YES".Equals(attribute.AsString())
                && inThePanel)
            {
                UpdateEthernetParameterValuesFromDevice(attribute);
            }
        }


        /// <summary>
        /// The incoming attribute is discarded and looked up again; the result is null when the
        /// kernel or its domain id is missing, when the parameter-model brick named from the domain
        /// id plus the fixed suffix is absent, or when the path does not resolve to an IAttribute.
        /// </summary>
        private IAttribute CheckForControlParameterAttribute(string attributePath, IAttribute attribute)
        {
            attribute = null;
            string currentParameterModelBrickId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
		    if (kernel != null && kernel.DomainId != null)
            {
                ParametersManagerBrick pmb = kernel.ElementsProvider.GetElement(kernel.DomainId + currentParameterModelBrickId) as ParametersManagerBrick;
                if (pmb != null)
                {
                    attribute = pmb.GetElement(attributePath) as IAttribute;
                }
            }
            return attribute;
        }


        /// <summary>
        /// Refreshes the option-board values from RAM and then re-reads the changed XML into the
        /// editable controls.
        /// </summary>
        void controlParametersAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            UpdatefromRAMToEtherNETIP(OPTION_BOARD_NAME);
            Trace.WriteLine("Value of controlParametersAttribute " + attribute.AsString());
            UpdateValuesForEthernetParameters(attribute);

        }

        /// <summary>
        /// Empties the device-value boxes, which UpdatePANParameters and UpdateIPParameters fill by
        /// appending, so each update starts from blank.
        /// </summary>
        private void ClearTextBox()
        {
            txtBoxIPModeDevice.Clear();
            txtBoxDeviceNameDevice.Clear();
            txtIpAddress.Clear();
            txtSubnet.Clear();
            txtGateway.Clear();
        }

        /// <summary>
        /// Runs on the UI thread: when raised from another thread it queues itself with BeginInvoke
        /// and returns, and the queued call does the work.
        /// </summary>
        void RsxOBEthernetIPTCPIPConfPanel_LabelToBeUpdatedBasedOnControlParameterEvent(string labelValue, List<IParameter> ethernetParameterList, List<IParameter> ethernetRestParameterList)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker invoker = () =>
                    {
                        RsxOBEthernetIPTCPIPConfPanel_LabelToBeUpdatedBasedOnControlParameterEvent(labelValue, ethernetParameterList, ethernetRestParameterList);
                    };
                this.BeginInvoke(invoker);
                return;
            }

            // UpdateLabel runs first because it clears the boxes that the following calls append
            // to.
            if (controlParametersAttribute != null && !string.IsNullOrEmpty(controlParametersAttribute.AsString()))
            {
                UpdateLabel(labelValue);
                UpdateIPMParameter(ethernetRestParameterList);
                UpdatePANParameters(ethernetRestParameterList);
                UpdateIPParameters(ethernetParameterList);
            }
        }

        /// <summary>
        /// Shows the message both as label text and as the info provider's icon tooltip, and
        /// reveals the group holding the device-side values.
        /// </summary>
        private void UpdateLabel(string labelValue)
        {
            ClearTextBox();
            lblIPAddressUpdateMessage.Visible = true;
            infoProvider.SetError(lblIPAddressUpdateMessage, labelValue);
            infoProvider.SetIconAlignment(lblIPAddressUpdateMessage, ErrorIconAlignment.TopLeft);
            lblIPAddressUpdateMessage.Text = labelValue;
            grpSettingParamGroupFromDevice.Visible = true;

        }

        /// <summary>
        /// Uses the first parameter with id IPM_Temp, shows its displayed value rather than its raw
        /// one, and leaves the box empty when none exists.
        /// </summary>
        private void UpdateIPMParameter(List<IParameter> ethernetRestParameterList)
        {
            foreach (IParameter parameters in ethernetRestParameterList)
            {
                if (parameters.Id.Equals("IPM_Temp"))
                {
                    Trace.WriteLine("Panel : parameters IPM_Temp id: " + parameters.Id);

                    txtBoxIPModeDevice.Text = ((IAttribute)parameters.GetAttribute("Value")).AsDisplayedValue();
                    Trace.WriteLine("Panel : parameters IPM_Temp id text: " + txtBoxIPModeDevice.Text);
                    break;
                }
            }
        }

        /// <summary>
        /// Decodes each PAN parameter, in list order, as ASCII, reverses its characters and appends
        /// them to the device-name box; whitespace characters are dropped. Example: bytes "BA" give
        /// "AB". A value that is all NUL, or whose reversed form starts with NUL, stops the scan
        /// without appending; one containing NUL elsewhere is appended and then ends the scan.
        /// </summary>
        private void UpdatePANParameters(List<IParameter> ethernetRestParameterList)
        {
            bool exitMode = false;
            byte[] valueBytes;
            string panValue;
            StringBuilder panValueBuilder;

            foreach (IParameter parameters in ethernetRestParameterList)
            {
                if (parameters.Id.StartsWith("PAN"))
                {
                    Trace.WriteLine("Panel : parameters LabelToBeUpdatedBasedOnControlParameterEvent id: " + parameters.Id);
                    valueBytes = ((IAttribute)parameters.GetAttribute("Value")).AsBytes();
                    Trace.WriteLine("Panel : parameters LabelToBeUpdatedBasedOnControlParameterEvent value: " + ((IAttribute)parameters.GetAttribute("Value")).AsString());

                    panValue = Encoding.ASCII.GetString(valueBytes);

                    if (string.IsNullOrEmpty(panValue.Trim('\0')))
                        break;

                    // IMPORTANT: TRICK : The panValue other than letters have to be retrieved in a reverse order
                    panValueBuilder = new StringBuilder();
                    // Trim on a one-character string removes whitespace only, so NUL characters
                    // survive and drive the stop checks below.
                    for (int count = panValue.Length - 1; count >= 0; count--)
                    {
                        panValueBuilder = panValueBuilder.Append(panValue[count].ToString().Trim());               
                    }

                    if (panValueBuilder.ToString().StartsWith("\0", StringComparison.Ordinal))
                        break;

                    if (panValueBuilder.ToString().Contains("\0"))
                        exitMode = true;

                    txtBoxDeviceNameDevice.Text += panValueBuilder.ToString();

                    if (exitMode)
                        break;
                }
            }
        }

        private void UpdateIPParameters(List<IParameter> ethernetParameterList)
        {
            foreach (IParameter parameters in ethernetParameterList)
            {
                if (parameters.Id.StartsWith("IPC"))
                {
                    txtIpAddress.Text += Convert.ToUInt16(((IAttribute)parameters.GetAttribute("Value")).AsString()).ToString() + ".";
                }
                else if (parameters.Id.StartsWith("IPM") && (!parameters.Id.Equals("IPM_Temp")))
                {
                    txtSubnet.Text += Convert.ToUInt16(((IAttribute)parameters.GetAttribute("Value")).AsString()).ToString() + ".";
                }
                else if (parameters.Id.StartsWith("IPG"))
                {
                    txtGateway.Text += Convert.ToUInt16(((IAttribute)parameters.GetAttribute("Value")).AsString()).ToString() + ".";
                }
            }
            txtIpAddress.Text = txtIpAddress.Text.TrimEnd('.');
            txtSubnet.Text = txtSubnet.Text.TrimEnd('.');
            txtGateway.Text = txtGateway.Text.TrimEnd('.');
        }

        /// <summary>
        /// Shows the master-update message, parses the XML into an id-to-value map and copies the
        /// known ids into the editable controls; missing ids leave their control unchanged.
        /// </summary>
        private void UpdateValuesForEthernetParameters(IAttribute attribute)
        {

            if ((attribute != null) && (!string.IsNullOrEmpty(attribute.AsString())))
            {
                UpdateLabelForMasterUpdate();
                Dictionary<String, string> controlParameterForEthernetParameters = new Dictionary<string, string>();
                ReadValueOfEthernetParameters(attribute.AsString(), out controlParameterForEthernetParameters);

                //Device Name
                if (controlParameterForEthernetParameters.ContainsKey("DeviceName"))
                {
                    tbDHCPDeviceName.Text = controlParameterForEthernetParameters["DeviceName"];

                }
                //IP Mode
                if (controlParameterForEthernetParameters.ContainsKey("AddressMode"))
                {
                    // "fixed", in any case, selects the first combo item; any other mode string is
                    // written to the combo text.
                    if (controlParameterForEthernetParameters["AddressMode"].ToLowerInvariant().Equals("fixed"))
                    {
                        cbIPMode.SelectedItem = cbIPMode.Items[0];

                    }
                    else
                    {
                        cbIPMode.Text = controlParameterForEthernetParameters["AddressMode"];
                    }

                }
                else if (controlParameterForEthernetParameters.ContainsKey("DHCPEnabled"))
                {
                    if (controlParameterForEthernetParameters["DHCPEnabled"].ToLowerInvariant().Equals("false"))
                    {
                        cbIPMode.SelectedItem = cbIPMode.Items[0];

                    }
                    else
                    {
                        cbIPMode.Text = "DHCP";
                    }

                }
                //IP Address 
                if (controlParameterForEthernetParameters.ContainsKey("IPAddress"))
                {
                    iacIPAddress.Text = controlParameterForEthernetParameters["IPAddress"];

                }
                //Subnet
                if (controlParameterForEthernetParameters.ContainsKey("Subnet"))
                {
                    iacSubnetMask.Text = controlParameterForEthernetParameters["Subnet"];

                }
                //Gateway
                if (controlParameterForEthernetParameters.ContainsKey("GatewayAddress"))
                {
                    iacGatewayAddress.Text = controlParameterForEthernetParameters["GatewayAddress"];

                }


            }

        }
        /// <summary>
        /// Removes the handlers BuildLayout added under the same null check; a new delegate for the
        /// same method and instance removes the earlier one because such delegates compare equal.
        /// </summary>
        public override void DestroyLayout()
        {
            if (controlParametersAttribute != null)
            {
                controlParametersAttribute.ValueChanged -= new IAttributeValueChangedHandler(controlParametersAttribute_ValueChanged);
                LabelToBeUpdatedBasedOnControlParameterEvent -= new UpdateIPAdressSettingsDelegate(RsxOBEthernetIPTCPIPConfPanel_LabelToBeUpdatedBasedOnControlParameterEvent);
            }
            inThePanel = false;
        }

        /// <summary>
        /// A control is disabled when its id appears in the lock map with a value that parses as
        /// true; an absent id leaves it enabled, and a value that is not "true" or "false" makes
        /// Convert.ToBoolean throw.
        /// </summary>
        private void UpdateControlEnableState()
        {
            Dictionary<String, string> stateForEthernetParameters = new Dictionary<string, string>();
            if (controlParametersAttribute != null && !string.IsNullOrEmpty(controlParametersAttribute.AsString()))
            {


                ReadLockedForChanges(controlParametersAttribute.AsString(), out stateForEthernetParameters);

                tbDHCPDeviceName.Enabled = !(stateForEthernetParameters.ContainsKey("DeviceName") && Convert.ToBoolean(stateForEthernetParameters["DeviceName"]));
                if (stateForEthernetParameters.ContainsKey("AddressMode"))
                {
                    // An AddressMode lock entry takes precedence; the DHCPEnabled entry decides
                    // only when AddressMode is missing.
                    cbIPMode.Enabled = !(Convert.ToBoolean(stateForEthernetParameters["AddressMode"]));
                }
                else
                {
                    cbIPMode.Enabled = !(stateForEthernetParameters.ContainsKey("DHCPEnabled") && Convert.ToBoolean(stateForEthernetParameters["DHCPEnabled"]));
                }

                // In DHCP, DCP or BOOTP mode the device assigns the address, so the three address
                // controls are disabled whatever the lock map says.
                if (cbIPMode.Text.ToLowerInvariant().Equals("dhcp") || cbIPMode.Text.ToLowerInvariant().Equals("dcp") || cbIPMode.Text.ToLowerInvariant().Equals("bootp")) //DHCP
                {
                    iacIPAddress.Enabled = false;
                    iacSubnetMask.Enabled = false;
                    iacGatewayAddress.Enabled = false;
                }
                else
                {
                    iacIPAddress.Enabled = !(stateForEthernetParameters.ContainsKey("IPAddress") && Convert.ToBoolean(stateForEthernetParameters["IPAddress"]));
                    iacSubnetMask.Enabled = !(stateForEthernetParameters.ContainsKey("Subnet") && Convert.ToBoolean(stateForEthernetParameters["Subnet"]));
                    iacGatewayAddress.Enabled = !(stateForEthernetParameters.ContainsKey("GatewayAddress") && Convert.ToBoolean(stateForEthernetParameters["GatewayAddress"]));
                }
            }

        }

        /// <summary>
        /// Maps each child id of every top-level node whose id is EthernetParameters to its
        /// lockedForChanges text, plus the group's own flag under the key "EthernetParameters".
        /// Every top-level child needs an id attribute, and a repeated child id makes Add throw.
        /// </summary>
        private void ReadLockedForChanges(string controlParameters, out Dictionary<String, string> lockStatusForEthernetParameters)
        {

            lockStatusForEthernetParameters = new Dictionary<string, string>();

            XmlDocument document = new XmlDocument();
            // A null resolver keeps LoadXml from fetching any external DTD or entity.
            document.XmlResolver = null;
            document.LoadXml(controlParameters);

            if (document.DocumentElement.ChildNodes.Count > 0)
            {
                foreach (XmlNode node in document.DocumentElement.ChildNodes)
                {
                    string nodeValue = node.Attributes["id"].Value;
                    if (nodeValue == "EthernetParameters")
                    {
                        if (!lockStatusForEthernetParameters.ContainsKey("EthernetParameters"))
                        {
                            lockStatusForEthernetParameters.Add("EthernetParameters", node.Attributes["lockedForChanges"].Value);

                        }
                        XmlNodeList childNodeList = node.ChildNodes;
                        if (childNodeList.Count > 0)
                        {
                            for (int i = 0; i < childNodeList.Count; i++)
                            {
                                string name = null;
                                string lockFlagValue = null;
                                XmlNode childNode = childNodeList[i];
                                foreach (XmlAttribute attribute in childNode.Attributes)
                                {
                                    if (attribute.Name == "id")
                                    {
                                        name = attribute.Value;
                                    }
                                    else if (attribute.Name == "lockedForChanges")
                                    {
                                        lockFlagValue = attribute.Value;

                                    }


                                }
                                // A child without a lockedForChanges attribute is stored with a
                                // null value, which UpdateControlEnableState reads as not locked.
                                lockStatusForEthernetParameters.Add(name, lockFlagValue);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows a fixed resource message in the label and as the info provider's tooltip whenever
        /// XML values are applied.
        /// </summary>
        private void UpdateLabelForMasterUpdate()
        {
            lblMasterUpdateMessage.Visible = true;
            infoProvider.SetError(lblMasterUpdateMessage, Resources.ZALLANEXBASEDARCHITECTURE);
            infoProvider.SetIconAlignment(lblMasterUpdateMessage, ErrorIconAlignment.TopLeft);
            lblMasterUpdateMessage.Text = Resources.ZALLANEXBASEDARCHITECTURE;
        }

        /// <summary>
        /// Same walk as ReadLockedForChanges, but each child contributes the attribute named
        /// "value" in any case; the group entry still stores lockedForChanges.
        /// </summary>
        private void ReadValueOfEthernetParameters(string controlParameters, out Dictionary<String, string> valueOfEthernetParameters)
        {

            valueOfEthernetParameters = new Dictionary<string, string>();

            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(controlParameters);

            if (document.DocumentElement.ChildNodes.Count > 0)
            {
                foreach (XmlNode node in document.DocumentElement.ChildNodes)
                {
                    string nodeValue = node.Attributes["id"].Value;
                    if (nodeValue == "EthernetParameters")
                    {
                        if (!valueOfEthernetParameters.ContainsKey("EthernetParameters"))
                        {
                            valueOfEthernetParameters.Add("EthernetParameters", node.Attributes["lockedForChanges"].Value);

                        }
                        XmlNodeList childNodeList = node.ChildNodes;
                        if (childNodeList.Count > 0)
                        {
                            for (int i = 0; i < childNodeList.Count; i++)
                            {
                                string name = null;
                                string parameterValue = null;
                                XmlNode childNode = childNodeList[i];
                                foreach (XmlAttribute attribute in childNode.Attributes)
                                {
                                    if (attribute.Name == "id")
                                    {
                                        name = attribute.Value;
                                    }
                                    else if (attribute.Name.ToLowerInvariant() == "value")
                                    {
                                        parameterValue = attribute.Value;

                                    }


                                }
                                valueOfEthernetParameters.Add(name, parameterValue);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Update Device Name on layout, when this happened, use DHCP Device Name parameters to update
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="panParamId"></param>
        /// <param name="panParamVal"></param>
        private void UpdateDeviceName(TextBox textBox, int panParamId, ushort panParamVal)
        {
            if (deviceNameValidating == false)
            {
                // Tag is set by LinkDeviceName; a notification for the name after unlinking finds
                // it null.
                ushort[] valueBytes = (ushort[])textBox.Tag;

                StringBuilder SB = new StringBuilder();

                valueBytes[panParamId] = panParamVal;


                for (int i = 0; i < _NbParamsForDeviceName; i++)
                {
                    if (valueBytes[i] <= 255)
                        break;

                    SB.Append(base.ConvertHexStringToString(valueBytes[i].ToString("X")));


                }

                textBox.Text = SB.ToString();
            }
        }

        /// <summary>
        /// Convert Device Name input string to hex string, convert back to decimal values and save to the Device
        /// </summary>
        private void ApplyDeviceName()
        {
            Cursor originCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            deviceNameValidating = true;

            //convert device name (a string) to byte array, and then convert byte array to ACSII decimal string
            byte[] bytes = new byte[_NbParamsForDeviceName * 2];
            byte[] bytesTemp = Encoding.ASCII.GetBytes(tbDHCPDeviceName.Text);
            bytesTemp.CopyTo(bytes, 0);

            //number of parameters NIC_DeviceName1 ~ NIC_DeviceName8, and every parameter affects on two bytes

            int byteIndex = 0;
            for (int PanParamId = 0; PanParamId < _NbParamsForDeviceName; PanParamId++)
            {

                byte[] hexTwoBytes = new byte[2];

                //Save device name bytes in reverse order:
                //Device name string -> bytes -> hex string -> reverse hex string ->
                //ACSII value -> save to device from PAN0.
                for (int i = 1; i >= 0; i--)
                {
                    // The first byte of each pair goes to index 1 and the second to index 0, so on
                    // a little-endian machine the ushort is first*256 + second; "AB" (0x41, 0x42)
                    // becomes 0x4142, or 16706.
                    hexTwoBytes[i] = bytes[byteIndex];
                    ++byteIndex;
                }

                //assign PanParamVal with unsigned 16-bit integer of hexTwoBytes[]
                //while two steps “u16 = (u8 << 8) + u8” in processor
                ushort PanParamVal = BitConverter.ToUInt16(hexTwoBytes, 0);

                Identifier id = new Identifier(tbDHCPDeviceName, PanParamId);
                this.ChangeModelData(id, PanParamVal);

                // Lets queued window messages run between writes; notifications they deliver are
                // skipped because the flag is still set.
                Application.DoEvents();
            }

            base.UpdateUMASDisplay(tbDHCPDeviceName.Text);
            deviceNameValidating = false;

            this.Cursor = originCursor;
        }

        /// <summary>
        /// Zero selects auto-detect and clears both combos; otherwise v-1 splits into rate index
        /// (v-1)&gt;&gt;1 and duplex index (v-1)&amp;1. Example: 4 gives 3, so rate 1 and duplex 1.
        /// </summary>
        private void UpdateRDSState(ushort rdsValue)
        {
            Trace.WriteLine("rdsValue : " + rdsValue);     
            if (rdsValue == 0)
            {
                chkAutoDetect.Checked = true;
                cbDataRate.Enabled = false;
                cbDuplexMode.Enabled = false;
                cbDataRate.SelectedIndex = -1;
                cbDuplexMode.SelectedIndex = -1;
            }
            else
            {
                chkAutoDetect.Checked = false;
                cbDataRate.Enabled = true;
                cbDuplexMode.Enabled = true;
                cbDataRate.SelectedIndex = (rdsValue - 1) >> 1;
                cbDuplexMode.SelectedIndex = (rdsValue - 1) & 0x1;
            }
        }

        /// <summary>
        /// With XML control parameters present the panel re-reads them and recomputes enabling;
        /// otherwise it relinks and enables the three address controls for value 0 and disables
        /// them for any other value.
        /// </summary>
        private void UpdateIPMState(ushort ipmValue)
        {
            // Always change the panel parameter for IP mode selection
            SetOptionBoardPath();

            if (controlParametersAttribute != null && !string.IsNullOrEmpty(controlParametersAttribute.AsString()))
            {
                UpdatefromRAMToEtherNETIP(OPTION_BOARD_NAME);
                UpdateValuesForEthernetParameters(controlParametersAttribute);
                UpdateControlEnableState();
            }
            else
            {
                SetDrivePath();
                if (ipmValue == 0)
                {
                    LinkIPAddressControlLib(true, iacIPAddress, EEPROM_IP_ADDRESS_PATH);
                    LinkIPAddressControlLib(true, iacSubnetMask, EEPROM_IP_MASK_PATH);
                    LinkIPAddressControlLib(true, iacGatewayAddress, EEPROM_IP_GATEWAY_PATH);

                    iacIPAddress.Enabled = true;
                    iacSubnetMask.Enabled = true;
                    iacGatewayAddress.Enabled = true;
                }
                else
                {
                    iacIPAddress.Enabled = false;
                    iacSubnetMask.Enabled = false;
                    iacGatewayAddress.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Update mac address
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="byteIndex"></param>
        /// <param name="value"></param>
        private void UpdateMacAddress(TextBox textBox, int byteIndex, byte value)
        {
            byte[] macAddressBytes = (byte[])textBox.Tag;

            StringBuilder SB = new StringBuilder();

            macAddressBytes[byteIndex] = value;

            // Update text box
            for (byteIndex = 0; byteIndex < _NbBytesForMacAddress; byteIndex++)
            {
                // Label may represented by multiple bytes
                if (byteIndex != 0)
                    SB.Append("-");

                SB.AppendFormat("{0:X2}", macAddressBytes[byteIndex]);
            }

            textBox.Text = SB.ToString();
        }

        /// <summary>
        /// Leaving the name box sends the typed name to the device.
        /// </summary>
        private void tbDHCPDeviceName_Leave(object sender, EventArgs e)
        {
            ApplyDeviceName();
        }

        /// <summary>
        /// Enter sends the name as well; other keys only edit the text.
        /// </summary>
        private void tbDHCPDeviceName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                ApplyDeviceName();
            }
        }

        /// <summary>
        /// Wired to the checkbox Click and both combos' SelectionChangeCommitted. It encodes rate*2
        /// + duplex + 1, with an unselected combo counted as 0, so rate 1 and duplex 0 give 3;
        /// auto-detect sends 0. UpdateRDSState decodes the same scheme.
        /// </summary>
        private void RDSChangedDetect_Click(object sender, EventArgs e)
        {
            int rdsValue = 0;

            if (chkAutoDetect.Checked == true)
            {
                rdsValue = 0;
            }
            else
            {
                int dataRate = cbDataRate.SelectedIndex;
                int duplex = cbDuplexMode.SelectedIndex;

                if (dataRate < 0) dataRate = 0;
                if (duplex < 0) duplex = 0;

                rdsValue = (dataRate << 1) + duplex + 1;
            }
            this.ChangeModelData(paramRDS, rdsValue);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container owns designer components such as the info provider, so disposing it
            // releases them before the base panel is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkAutoDetect;
        private System.Windows.Forms.ComboBox cbDuplexMode;
        private System.Windows.Forms.ComboBox cbDataRate;
        private System.Windows.Forms.Label lblDuplexMode;
        private System.Windows.Forms.Label lblDataRate;
        private IPAddressControlLib.IPAddressControl iacGatewayAddress;
        private IPAddressControlLib.IPAddressControl iacSubnetMask;
        private IPAddressControlLib.IPAddressControl iacIPAddress;
        private System.Windows.Forms.ComboBox cbIPMode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbDHCPDeviceName;
        private System.Windows.Forms.TextBox tbMacAddress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbServices;
        private System.Windows.Forms.NumericUpDown nudServices;
        private System.Windows.Forms.Label lblIPAddressUpdateMessage;
        private System.Windows.Forms.ErrorProvider infoProvider;
        private System.Windows.Forms.Label lblMasterUpdateMessage;
        private System.Windows.Forms.GroupBox grpSettingParamGroupFromDevice;
        private System.Windows.Forms.TextBox txtGateway;
        private System.Windows.Forms.TextBox txtSubnet;
        private System.Windows.Forms.TextBox txtIpAddress;
        private System.Windows.Forms.TextBox txtBoxIPModeDevice;
        private IPAddressControlLib.IPAddressControl ipGatewayDevice;
        private IPAddressControlLib.IPAddressControl ipSubnetMask;
        private IPAddressControlLib.IPAddressControl ipAddressDevice;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblDeviceName;
        private System.Windows.Forms.TextBox txtBoxDeviceNameDevice;
        private System.Windows.Forms.Label lblIPM;
        private System.Windows.Forms.Label lblSubnet;
        private System.Windows.Forms.Label lblGateway;

        /// <summary>
        /// Designer setup: texts, positions and combo items come from the resource file;
        /// nudServices is capped at 255, the MAC box is read-only, and the device-value group uses
        /// red text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RsxOBEthernetIPTCPIPConfPanel));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbDuplexMode = new System.Windows.Forms.ComboBox();
            this.cbDataRate = new System.Windows.Forms.ComboBox();
            this.lblDuplexMode = new System.Windows.Forms.Label();
            this.lblDataRate = new System.Windows.Forms.Label();
            this.chkAutoDetect = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.nudServices = new System.Windows.Forms.NumericUpDown();
            this.tbMacAddress = new System.Windows.Forms.TextBox();
            this.tbDHCPDeviceName = new System.Windows.Forms.TextBox();
            this.iacGatewayAddress = new IPAddressControlLib.IPAddressControl();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbServices = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.iacSubnetMask = new IPAddressControlLib.IPAddressControl();
            this.iacIPAddress = new IPAddressControlLib.IPAddressControl();
            this.cbIPMode = new System.Windows.Forms.ComboBox();
            this.lblIPAddressUpdateMessage = new System.Windows.Forms.Label();
            this.infoProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblMasterUpdateMessage = new System.Windows.Forms.Label();
            this.grpSettingParamGroupFromDevice = new System.Windows.Forms.GroupBox();
            this.txtGateway = new System.Windows.Forms.TextBox();
            this.txtSubnet = new System.Windows.Forms.TextBox();
            this.txtIpAddress = new System.Windows.Forms.TextBox();
            this.txtBoxIPModeDevice = new System.Windows.Forms.TextBox();
            this.ipGatewayDevice = new IPAddressControlLib.IPAddressControl();
            this.ipSubnetMask = new IPAddressControlLib.IPAddressControl();
            this.ipAddressDevice = new IPAddressControlLib.IPAddressControl();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.txtBoxDeviceNameDevice = new System.Windows.Forms.TextBox();
            this.lblIPM = new System.Windows.Forms.Label();
            this.lblSubnet = new System.Windows.Forms.Label();
            this.lblGateway = new System.Windows.Forms.Label();


            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudServices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoProvider)).BeginInit();
            this.grpSettingParamGroupFromDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbDuplexMode);
            this.groupBox1.Controls.Add(this.cbDataRate);
            this.groupBox1.Controls.Add(this.lblDuplexMode);
            this.groupBox1.Controls.Add(this.lblDataRate);
            this.groupBox1.Controls.Add(this.chkAutoDetect);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cbDuplexMode
            // 
            this.cbDuplexMode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbDuplexMode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbDuplexMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDuplexMode.FormattingEnabled = true;
            this.cbDuplexMode.Items.AddRange(new object[] {
            resources.GetString("cbDuplexMode.Items"),
            resources.GetString("cbDuplexMode.Items1")});
            resources.ApplyResources(this.cbDuplexMode, "cbDuplexMode");
            this.cbDuplexMode.Name = "cbDuplexMode";
            this.cbDuplexMode.SelectionChangeCommitted += new System.EventHandler(this.RDSChangedDetect_Click);
            // 
            // cbDataRate
            // 
            this.cbDataRate.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbDataRate.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbDataRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataRate.FormattingEnabled = true;
            this.cbDataRate.Items.AddRange(new object[] {
            resources.GetString("cbDataRate.Items"),
            resources.GetString("cbDataRate.Items1")});
            resources.ApplyResources(this.cbDataRate, "cbDataRate");
            this.cbDataRate.Name = "cbDataRate";
            this.cbDataRate.SelectionChangeCommitted += new System.EventHandler(this.RDSChangedDetect_Click);
            // 
            // lblDuplexMode
            // 
            resources.ApplyResources(this.lblDuplexMode, "lblDuplexMode");
            this.lblDuplexMode.Name = "lblDuplexMode";
            // 
            // lblDataRate
            // 
            resources.ApplyResources(this.lblDataRate, "lblDataRate");
            this.lblDataRate.Name = "lblDataRate";
            // 
            // chkAutoDetect
            // 
            resources.ApplyResources(this.chkAutoDetect, "chkAutoDetect");
            this.chkAutoDetect.Name = "chkAutoDetect";
            this.chkAutoDetect.UseVisualStyleBackColor = true;
            this.chkAutoDetect.Click += new System.EventHandler(this.RDSChangedDetect_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.nudServices);
            this.groupBox2.Controls.Add(this.tbMacAddress);
            this.groupBox2.Controls.Add(this.tbDHCPDeviceName);
            this.groupBox2.Controls.Add(this.iacGatewayAddress);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.lbServices);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.iacSubnetMask);
            this.groupBox2.Controls.Add(this.iacIPAddress);
            this.groupBox2.Controls.Add(this.cbIPMode);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // nudServices
            // 
            resources.ApplyResources(this.nudServices, "nudServices");
            this.nudServices.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudServices.Name = "nudServices";
            // 
            // tbMacAddress
            // 
            resources.ApplyResources(this.tbMacAddress, "tbMacAddress");
            this.tbMacAddress.Name = "tbMacAddress";
            this.tbMacAddress.ReadOnly = true;
            // 
            // tbDHCPDeviceName
            // 
            resources.ApplyResources(this.tbDHCPDeviceName, "tbDHCPDeviceName");
            this.tbDHCPDeviceName.Name = "tbDHCPDeviceName";
            this.tbDHCPDeviceName.Leave += new System.EventHandler(this.tbDHCPDeviceName_Leave);
            this.tbDHCPDeviceName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDHCPDeviceName_KeyPress);
            // 
            // iacGatewayAddress
            // 
            this.iacGatewayAddress.AllowInternalTab = false;
            this.iacGatewayAddress.AutoHeight = true;
            this.iacGatewayAddress.BackColor = System.Drawing.SystemColors.Window;
            this.iacGatewayAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iacGatewayAddress.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.iacGatewayAddress, "iacGatewayAddress");
            this.iacGatewayAddress.MinimumSize = new System.Drawing.Size(87, 20);
            this.iacGatewayAddress.Name = "iacGatewayAddress";
            this.iacGatewayAddress.ReadOnly = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";

            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lbServices
            // 
            resources.ApplyResources(this.lbServices, "lbServices");
            this.lbServices.Name = "lbServices";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // iacSubnetMask
            // 
            this.iacSubnetMask.AllowInternalTab = false;
            this.iacSubnetMask.AutoHeight = true;
            this.iacSubnetMask.BackColor = System.Drawing.SystemColors.Window;
            this.iacSubnetMask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iacSubnetMask.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.iacSubnetMask, "iacSubnetMask");
            this.iacSubnetMask.MinimumSize = new System.Drawing.Size(87, 20);
            this.iacSubnetMask.Name = "iacSubnetMask";
            this.iacSubnetMask.ReadOnly = false;
            // 
            // iacIPAddress
            // 
            this.iacIPAddress.AllowInternalTab = false;
            this.iacIPAddress.AutoHeight = true;
            this.iacIPAddress.BackColor = System.Drawing.SystemColors.Window;
            this.iacIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iacIPAddress.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.iacIPAddress, "iacIPAddress");
            this.iacIPAddress.MinimumSize = new System.Drawing.Size(87, 20);
            this.iacIPAddress.Name = "iacIPAddress";
            this.iacIPAddress.ReadOnly = false;
            // 
            // cbIPMode
            // 
            this.cbIPMode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbIPMode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbIPMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIPMode.FormattingEnabled = true;
            resources.ApplyResources(this.cbIPMode, "cbIPMode");
            this.cbIPMode.Name = "cbIPMode";
            // 
            // lblIPAddressUpdateMessage
            // 
            resources.ApplyResources(this.lblIPAddressUpdateMessage, "lblIPAddressUpdateMessage");
            this.lblIPAddressUpdateMessage.ForeColor = System.Drawing.Color.Red;
            this.lblIPAddressUpdateMessage.Name = "lblIPAddressUpdateMessage";
            // 
            // infoProvider
            // 
            this.infoProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.infoProvider.ContainerControl = this;
            resources.ApplyResources(this.infoProvider, "infoProvider");
            
            // 
            // lblMasterUpdateMessage
            // 
            resources.ApplyResources(this.lblMasterUpdateMessage, "lblMasterUpdateMessage");
            this.lblMasterUpdateMessage.ForeColor = System.Drawing.Color.Green;
            this.lblMasterUpdateMessage.Name = "lblMasterUpdateMessage";
            // 
            // grpSettingParamGroupFromDevice
            // 
            this.grpSettingParamGroupFromDevice.Controls.Add(this.txtGateway);
            this.grpSettingParamGroupFromDevice.Controls.Add(this.txtSubnet);
            this.grpSettingParamGroupFromDevice.Controls.Add(this.txtIpAddress);
            this.grpSettingParamGroupFromDevice.Controls.Add(this.txtBoxIPModeDevice);
            this.grpSettingParamGroupFromDevice.Controls.Add(this.ipGatewayDevice);
            this.grpSettingParamGroupFromDevice.Controls.Add(this.ipSubnetMask);
            this.grpSettingParamGroupFromDevice.Controls.Add(this.ipAddressDevice);      
            this.grpSettingParamGroupFromDevice.Controls.Add(this.lblAddress);
            this.grpSettingParamGroupFromDevice.Controls.Add(this.lblDeviceName);
            this.grpSettingParamGroupFromDevice.Controls.Add(this.txtBoxDeviceNameDevice); 
            this.grpSettingParamGroupFromDevice.Controls.Add(this.lblIPM);
            this.grpSettingParamGroupFromDevice.Controls.Add(this.lblSubnet);
            this.grpSettingParamGroupFromDevice.Controls.Add(this.lblGateway);
            
            resources.ApplyResources(this.grpSettingParamGroupFromDevice, "grpSettingParamGroupFromDevice");
            this.grpSettingParamGroupFromDevice.ForeColor = System.Drawing.Color.Blue;
            this.grpSettingParamGroupFromDevice.Name = "grpSettingParamGroupFromDevice";
            this.grpSettingParamGroupFromDevice.TabStop = false;
            //
            // txtGateway
            //            
            this.txtGateway.BackColor = System.Drawing.SystemColors.Control;
            this.txtGateway.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtGateway, "txtGateway");
            this.txtGateway.Name = "txtGateway";
            // 
            // txtSubnet
            // 
            this.txtSubnet.BackColor = System.Drawing.SystemColors.Control;
            this.txtSubnet.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtSubnet, "txtSubnet");
            this.txtSubnet.Name = "txtSubnet";
            // 
            // txtIpAddress
            // 
            this.txtIpAddress.BackColor = System.Drawing.SystemColors.Control;
            this.txtIpAddress.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtIpAddress, "txtIpAddress");
            this.txtIpAddress.Name = "txtIpAddress";
            // 
            // txtBoxIPModeDevice
            // 
            this.txtBoxIPModeDevice.BackColor = System.Drawing.SystemColors.Control;
            this.txtBoxIPModeDevice.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtBoxIPModeDevice, "txtBoxIPModeDevice");
            this.txtBoxIPModeDevice.Name = "txtBoxIPModeDevice";
            // 
            // ipGatewayDevice
            // 
            this.ipGatewayDevice.AllowInternalTab = false;
            this.ipGatewayDevice.AutoHeight = true;
            this.ipGatewayDevice.BackColor = System.Drawing.SystemColors.Control;
            this.ipGatewayDevice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipGatewayDevice.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipGatewayDevice.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.ipGatewayDevice, "ipGatewayDevice");
            this.ipGatewayDevice.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipGatewayDevice.Name = "ipGatewayDevice";
            this.ipGatewayDevice.ReadOnly = false;
            // 
            // ipSubnetMask
            // 
            this.ipSubnetMask.AllowInternalTab = false;
            this.ipSubnetMask.AutoHeight = true;
            this.ipSubnetMask.BackColor = System.Drawing.SystemColors.Control;
            this.ipSubnetMask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipSubnetMask.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipSubnetMask.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.ipSubnetMask, "ipSubnetMask");
            this.ipSubnetMask.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipSubnetMask.Name = "ipSubnetMask";
            this.ipSubnetMask.ReadOnly = false;
            // 
            // ipAddressDevice
            // 
            this.ipAddressDevice.AllowInternalTab = false;
            this.ipAddressDevice.AutoHeight = true;
            this.ipAddressDevice.BackColor = System.Drawing.SystemColors.Control;
            this.ipAddressDevice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressDevice.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressDevice.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.ipAddressDevice, "ipAddressDevice");
            this.ipAddressDevice.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipAddressDevice.Name = "ipAddressDevice";
            this.ipAddressDevice.ReadOnly = false;
            // 
            // lblAddress
            // 
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblAddress.Name = "lblAddress";
            // 
            // lblDeviceName
            // 
            resources.ApplyResources(this.lblDeviceName, "lblDeviceName");
            this.lblDeviceName.BackColor = System.Drawing.Color.Transparent;
            this.lblDeviceName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblDeviceName.Name = "lblDeviceName";
            // 
            // txtBoxDeviceNameDevice
            // 
         
            this.txtBoxDeviceNameDevice.BackColor = System.Drawing.SystemColors.Control;
            this.txtBoxDeviceNameDevice.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtBoxDeviceNameDevice, "txtBoxDeviceNameDevice");
            this.txtBoxDeviceNameDevice.Name = "txtBoxDeviceNameDevice";
          
            // 
            // lblIPM
            // 
            resources.ApplyResources(this.lblIPM, "lblIPM");
            this.lblIPM.BackColor = System.Drawing.Color.Transparent;
            this.lblIPM.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblIPM.Name = "lblIPM";
            // 
            // lblSubnet
            // 
            resources.ApplyResources(this.lblSubnet, "lblSubnet");
            this.lblSubnet.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblSubnet.Name = "lblSubnet";
            // 
            // lblGateway
            // 
            resources.ApplyResources(this.lblGateway, "lblGateway");
            this.lblGateway.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblGateway.Name = "lblGateway";
            // 
            // RsxOBEthernetIPTCPIPConfPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblIPAddressUpdateMessage);
            this.Controls.Add(this.lblMasterUpdateMessage);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpSettingParamGroupFromDevice);
            this.Name = "RsxOBEthernetIPTCPIPConfPanel";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudServices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoProvider)).EndInit();
            this.grpSettingParamGroupFromDevice.ResumeLayout(false);
            this.grpSettingParamGroupFromDevice.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
