using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Com.Zallanex.Architecture;
using GUILibraryInterfaces.Common;
using IPAddressControlLib;
using ParametersManager.Architecture;
using ParametersManager.Framework.AttributeAccess;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.ValueGetter;
using RsxObPanel;
using RsxOBEthernetIPPanel.Properties;

namespace RsxOBFunctionalPanel
{
    /// <summary>
    /// Base of the option board panels: links the panel's controls to the attributes of the
    /// device's parameter models and notifies their changes on the UI thread
    /// </summary>
    public abstract class RsxOBFunctionalPanel : UserControl
    {
        /// <summary>
        /// Id of the system extra data model, after the domain id
        /// </summary>
        private const string SYSTEM_EXTRA_MODEL = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        /// <summary>
        /// Id of the drive model, after the domain id
        /// </summary>
        private const string DRIVE_MODEL = "#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";

        /// <summary>
        /// Id of an option board model, after the domain id; {0} is the option board name
        /// </summary>
        private const string OPTION_BOARD_MODEL = "#{0}#{0}.CD.ParameterModel";

        /// <summary>
        /// Path of a parameter's value; {0} is the parameter id
        /// </summary>
        private const string VALUE_PATH = "PRM#{0}|ATB#Value";

        /// <summary>
        /// Address, mask and gateway parameters of the device
        /// </summary>
        private static readonly string[] IP_PARAMETERS = new string[]
        {
            "IPC1", "IPC2", "IPC3", "IPC4", "IPM1", "IPM2", "IPM3", "IPM4", "IPG1", "IPG2", "IPG3", "IPG4"
        };

        /// <summary>
        /// IP mode read from the device and device name parameters
        /// </summary>
        private static readonly string[] IP_MODE_AND_NAME_PARAMETERS = new string[]
        {
            "IPM_Temp", "PAN0", "PAN1", "PAN2", "PAN3", "PAN4", "PAN5", "PAN6", "PAN7"
        };

        /// <summary>
        /// Links by id
        /// </summary>
        private readonly Dictionary<object, Link> links = new Dictionary<object, Link>();

        /// <summary>
        /// The model in which the next links resolve their paths
        /// </summary>
        private ParametersManagerBrick currentModel;

        /// <summary>
        /// The host's kernel
        /// </summary>
        protected Kernel kernel;

        /// <summary>
        /// Constructor
        /// </summary>
        protected RsxOBFunctionalPanel()
        {
            this.PSBackColor = new PropertyModel();
            this.PSVisible = new PropertyModel();
            this.PSWidgetIdentifer = new PropertyModel();
        }

        /// <summary>
        /// Handles the device's values of the Ethernet parameters
        /// </summary>
        /// <param name="labelValue">Label telling these are the device's values</param>
        /// <param name="ethernetParameterList">IPC1-4, IPM1-4 and IPG1-4</param>
        /// <param name="ethernetRestParameterList">IPM_Temp and PAN0-7</param>
        public delegate void UpdateIPAdressSettingsDelegate(string labelValue, List<IParameter> ethernetParameterList, List<IParameter> ethernetRestParameterList);

        /// <summary>
        /// Raised by UpdateEthernetParameterValuesFromDevice
        /// </summary>
        public event UpdateIPAdressSettingsDelegate LabelToBeUpdatedBasedOnControlParameterEvent;

        /// <summary>
        /// Property model of the back color
        /// </summary>
        public PropertyModel PSBackColor { get; private set; }

        /// <summary>
        /// Property model of the visibility
        /// </summary>
        public PropertyModel PSVisible { get; private set; }

        /// <summary>
        /// Property model of the widget identifier
        /// </summary>
        public PropertyModel PSWidgetIdentifer { get; private set; }

        /// <summary>
        /// Name of the option board
        /// </summary>
        protected abstract string OptionBoardName { get; }

        /// <summary>
        /// The host's device services
        /// </summary>
        protected ServiceTools ServiceTools { get; private set; }

        /// <summary>
        /// Hand in the host's kernel and device services
        /// </summary>
        /// <param name="kernel">The kernel</param>
        /// <param name="serviceTools">The device services</param>
        public void SetHostServices(Kernel kernel, ServiceTools serviceTools)
        {
            this.kernel = kernel;
            this.ServiceTools = serviceTools;
        }

        /// <summary>
        /// Link data to UI controls
        /// </summary>
        /// <param name="linkState">
        /// True: link UI controls to data
        /// False: unlink UI controls from data
        /// </param>
        public virtual void LinkInterface(bool linkState)
        {
            if (linkState)
            {
                // Links made after this resolve in the option board model. Unlinking needs no
                // model, since it goes by id.
                this.SetOptionBoardPath();
            }
        }

        /// <summary>
        /// Build the layout; called when the panel loads
        /// </summary>
        protected virtual void BuildLayout()
        {
        }

        /// <summary>
        /// Destroy the layout; called by the host on closing
        /// </summary>
        public virtual void DestroyLayout()
        {
        }

        /// <summary>
        /// Build the layout when the panel loads
        /// </summary>
        /// <param name="e">Event details</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.BuildLayout();
        }

        /// <summary>
        /// Resolve the next links in the option board model
        /// </summary>
        protected void SetOptionBoardPath()
        {
            // The model must already be in the kernel. If it is not, currentModel is null and the
            // next link throws.
            this.currentModel = this.GetModel(string.Format(OPTION_BOARD_MODEL, this.OptionBoardName));
        }

        /// <summary>
        /// Resolve the next links in the drive model
        /// </summary>
        protected void SetDrivePath()
        {
            this.currentModel = this.GetModel(DRIVE_MODEL);
        }

        /// <summary>
        /// Resolve the next links in the system extra data model
        /// </summary>
        protected void SetSystemExtraPath()
        {
            this.currentModel = this.GetModel(SYSTEM_EXTRA_MODEL);
        }

        /// <summary>
        /// Link an id to an attribute of the selected model
        /// </summary>
        /// <param name="id">Id the notifications carry</param>
        /// <param name="path">Path of the attribute</param>
        protected void RegisterLink(object id, string path)
        {
            this.AddLink(id, path, null);
        }

        /// <summary>
        /// Unlink an id
        /// </summary>
        /// <param name="id">The id</param>
        protected void UnRegisterLink(object id)
        {
            Link link;
            if (this.links.TryGetValue(id, out link))
            {
                // Unsubscribe before removing the link so the attribute stops posting for this id.
                // Posts already queued are dropped by the identity check in PostNotification.
                link.Attribute.ValueChanged -= link.Handler;
                this.links.Remove(id);
            }
        }

        /// <summary>
        /// Link or unlink an id
        /// </summary>
        /// <param name="linkState">True: link; false: unlink</param>
        /// <param name="id">The id</param>
        /// <param name="path">Path of the attribute</param>
        protected void LinkControl(bool linkState, object id, string path)
        {
            if (linkState)
            {
                this.RegisterLink(id, path);
            }
            else
            {
                this.UnRegisterLink(id);
            }
        }

        /// <summary>
        /// Link a combo box to an enumerated attribute: the items are its value labels
        /// </summary>
        /// <param name="linkState">True: link; false: unlink</param>
        /// <param name="comboBox">The combo box, also the id</param>
        /// <param name="path">Path of the attribute</param>
        protected void LinkComboBox(bool linkState, ComboBox comboBox, string path)
        {
            // Removing first keeps the handler from being attached twice when the control is
            // linked again. Removing a handler that is not attached does nothing.
            comboBox.SelectionChangeCommitted -= this.ComboBox_SelectionChangeCommitted;

            if (linkState)
            {
                // The items below are filled before the posted value is shown, because the show
                // delegate runs later on the UI thread.
                IAttribute attribute = this.AddLink(comboBox, path, delegate(object value)
                {
                    comboBox.SelectedIndex = Convert.ToInt32(value);
                });
                comboBox.Items.Clear();
                if (attribute != null)
                {
                    // When the path is missing, the combo box stays empty. Its choices then find
                    // no link and write nothing.
                    comboBox.Items.AddRange(attribute.ValueLabels);
                }
                // SelectionChangeCommitted is raised only by the user, so setting SelectedIndex in
                // the show delegate does not write the value back.
                comboBox.SelectionChangeCommitted += this.ComboBox_SelectionChangeCommitted;
            }
            else
            {
                this.UnRegisterLink(comboBox);
            }
        }

        /// <summary>
        /// Link a numeric up-down to an attribute
        /// </summary>
        /// <param name="linkState">True: link; false: unlink</param>
        /// <param name="numericUpDown">The control, also the id</param>
        /// <param name="path">Path of the attribute</param>
        protected void LinkNumericUpDown(bool linkState, NumericUpDown numericUpDown, string path)
        {
            // Same rule as for the combo box: remove first so the handler is never attached twice.
            numericUpDown.ValueChanged -= this.NumericUpDown_ValueChanged;

            if (linkState)
            {
                this.AddLink(numericUpDown, path, delegate(object value)
                {
                    // Setting Value raises ValueChanged, which writes the shown value back to the
                    // attribute. A value outside Minimum and Maximum throws.
                    numericUpDown.Value = Convert.ToDecimal(value);
                });
                numericUpDown.ValueChanged += this.NumericUpDown_ValueChanged;
            }
            else
            {
                this.UnRegisterLink(numericUpDown);
            }
        }

        /// <summary>
        /// Link an IP address control to four one-byte parameters
        /// </summary>
        /// <param name="linkState">True: link; false: unlink</param>
        /// <param name="control">The control</param>
        /// <param name="format">Path of the parameters; {0} is 1 to 4</param>
        protected void LinkIPAddressControlLib(bool linkState, IPAddressControl control, string format)
        {
            control.Leave -= this.IPAddressControl_Leave;
            byte[] address = new byte[4];

            for (int param = 0; param < address.Length; param++)
            {
                if (linkState)
                {
                    // Copy the loop variable so each delegate keeps its own index instead of the
                    // final one.
                    int index = param;
                    // Ids use 0 to 3, while paths use 1 to 4. For example, "PRM#IPC{0}|ATB#Value"
                    // with id 0 is IPC1.
                    this.AddLink(new Identifier(control, param), string.Format(format, param + 1), delegate(object value)
                    {
                        address[index] = Convert.ToByte(value);
                        control.Text = string.Join(".", address);
                    });
                }
                else
                {
                    this.UnRegisterLink(new Identifier(control, param));
                }
            }

            if (linkState)
            {
                control.Leave += this.IPAddressControl_Leave;
            }
        }

        /// <summary>
        /// Link a text box to a text held in parameters, two ASCII characters a parameter,
        /// the first in the high byte, 0 ending the text
        /// </summary>
        /// <param name="linkState">True: link; false: unlink</param>
        /// <param name="textBox">The text box</param>
        /// <param name="format">Path of the parameters; {0} is 1 to the last one the model holds</param>
        protected void LinkTextBox(bool linkState, TextBox textBox, string format)
        {
            textBox.Leave -= this.TextBox_Leave;

            if (linkState)
            {
                List<ushort> words = new List<ushort>();
                // The parameter count is found by probing paths 1, 2 and so on until the model
                // lacks one. A gap in the numbering ends the text there.
                for (int param = 0; this.currentModel.GetElement(string.Format(format, param + 1)) != null; param++)
                {
                    int index = param;
                    // Reserve the word before linking so the delegate's index exists when its
                    // value arrives.
                    words.Add(0);
                    this.AddLink(new Identifier(textBox, param), string.Format(format, param + 1), delegate(object value)
                    {
                        // The words are joined as hex and decoded. 0x4142 then 0x4300 gives "4142"
                        // + "4300", which is "ABC".
                        words[index] = Convert.ToUInt16(value);
                        StringBuilder hex = new StringBuilder();
                        foreach (ushort word in words)
                        {
                            hex.Append(word.ToString("X4"));
                        }

                        textBox.Text = this.ConvertHexStringToString(hex.ToString());
                    });
                }

                textBox.Leave += this.TextBox_Leave;
            }
            else
            {
                // Ids run from 0 without gaps, so unlinking stops at the first one not linked.
                for (int param = 0; this.links.ContainsKey(new Identifier(textBox, param)); param++)
                {
                    this.UnRegisterLink(new Identifier(textBox, param));
                }
            }
        }

        /// <summary>
        /// Thread safe notification: shows the new value in a control a Link helper linked
        /// </summary>
        /// <param name="objectId">Id of the link</param>
        /// <param name="newValue">New value of the attribute</param>
        protected virtual void ThreadSafeNotificationLinkedDataHasChanged(object objectId, object newValue)
        {
            Link link;
            // Links made by RegisterLink have no show delegate and are left to overriding classes.
            if (this.links.TryGetValue(objectId, out link) && link.Show != null)
            {
                link.Show(newValue);
            }
        }

        /// <summary>
        /// Set the value of a linked attribute
        /// </summary>
        /// <param name="id">Id of the link</param>
        /// <param name="value">The new value</param>
        protected void ChangeModelData(object id, object value)
        {
            Link link;
            if (this.links.TryGetValue(id, out link))
            {
                // An id with no link is ignored.
                link.Attribute.Value = value;
            }
        }

        /// <summary>
        /// Show an information message
        /// </summary>
        /// <param name="text">The message</param>
        /// <param name="caption">Its caption</param>
        protected void ShowInformation(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Convert hex pairs to ASCII characters; a 00 pair ends the text
        /// </summary>
        /// <param name="hex">The hex string, such as "4142"</param>
        /// <returns>The text, such as "AB"</returns>
        protected string ConvertHexStringToString(string hex)
        {
            StringBuilder text = new StringBuilder();
            // A trailing odd character is ignored, so "414" gives "A". A pair that is not hex
            // throws.
            for (int index = 0; index + 1 < hex.Length; index += 2)
            {
                // A byte above 7F becomes the character with that code, not an ASCII one.
                char character = (char)Convert.ToByte(hex.Substring(index, 2), 16);
                if (character == 0)
                {
                    break;
                }

                text.Append(character);
            }

            return text.ToString();
        }

        /// <summary>
        /// Hand the device name to the device services' UMAS display
        /// </summary>
        /// <param name="name">The device name</param>
        protected void UpdateUMASDisplay(string name)
        {
            this.ServiceTools.UpdateUMASDisplay(name);
        }

        /// <summary>
        /// When the drive is synchronized, raise LabelToBeUpdatedBasedOnControlParameterEvent
        /// with the device's Ethernet parameters from the drive model
        /// </summary>
        /// <param name="synchronized">The Synchronized attribute</param>
        protected void UpdateEthernetParameterValuesFromDevice(IAttribute synchronized)
        {
            // Only the exact text "YES" counts, and nothing is raised when no one listens.
            if ("YES".Equals(synchronized.AsString()) && this.LabelToBeUpdatedBasedOnControlParameterEvent != null)
            {
                ParametersManagerBrick drive = this.GetModel(DRIVE_MODEL);
                // The lists follow the order of the arrays: IPC1-4, IPM1-4, IPG1-4, then IPM_Temp
                // and PAN0-7. A missing parameter is a null entry.
                this.LabelToBeUpdatedBasedOnControlParameterEvent(
                    Resources.DEVICE_VALUES,
                    GetParameters(drive, IP_PARAMETERS),
                    GetParameters(drive, IP_MODE_AND_NAME_PARAMETERS));
            }
        }

        /// <summary>
        /// Copy the drive model's address, mask and gateway into the option board model
        /// </summary>
        /// <param name="optionBoardName">Name of the option board</param>
        protected void UpdatefromRAMToEtherNETIP(string optionBoardName)
        {
            ParametersManagerBrick drive = this.GetModel(DRIVE_MODEL);
            ParametersManagerBrick optionBoard = this.GetModel(string.Format(OPTION_BOARD_MODEL, optionBoardName));

            foreach (string id in IP_PARAMETERS)
            {
                // Both models must hold all twelve values at the same path. A missing one throws
                // before the rest are copied.
                string path = string.Format(VALUE_PATH, id);
                ((IAttribute)optionBoard.GetElement(path)).Value = ((IAttribute)drive.GetElement(path)).Value;
            }
        }

        /// <summary>
        /// Get parameters of a model
        /// </summary>
        /// <param name="model">The model</param>
        /// <param name="ids">Ids of the parameters</param>
        /// <returns>The parameters</returns>
        private static List<IParameter> GetParameters(ParametersManagerBrick model, string[] ids)
        {
            List<IParameter> parameters = new List<IParameter>();
            foreach (string id in ids)
            {
                // "PRM#" + id is the parameter itself, while VALUE_PATH addresses its Value
                // attribute.
                parameters.Add((IParameter)model.GetElement("PRM#" + id));
            }

            return parameters;
        }

        /// <summary>
        /// Get a model of the kernel
        /// </summary>
        /// <param name="modelId">Id of the model after the domain id</param>
        /// <returns>The model</returns>
        private ParametersManagerBrick GetModel(string modelId)
        {
            // Null when the kernel has no such element or it is not a model.
            return this.kernel.ElementsProvider.GetElement(this.kernel.DomainId + modelId) as ParametersManagerBrick;
        }

        /// <summary>
        /// Link an id to an attribute of the selected model, replacing its link; its value,
        /// then each change, is notified on the UI thread
        /// </summary>
        /// <param name="id">The id</param>
        /// <param name="path">Path of the attribute</param>
        /// <param name="show">Shows a value in the linked control, or null</param>
        /// <returns>The attribute, or null when the model lacks the path</returns>
        private IAttribute AddLink(object id, string path, Action<object> show)
        {
            // Drop any earlier link of this id so its handler does not stay subscribed. If the new
            // path is missing, the id ends up unlinked.
            this.UnRegisterLink(id);

            IAttribute attribute = this.currentModel.GetElement(path) as IAttribute;
            if (attribute == null)
            {
                return null;
            }

            // BeginInvoke needs a window handle. Creating one here lets links be made before the
            // panel is shown.
            if (!this.IsHandleCreated)
            {
                this.CreateHandle();
            }

            Link link = new Link();
            link.Attribute = attribute;
            link.Show = show;
            // Changes can come from any thread, so the handler only posts and never touches the
            // control.
            link.Handler = delegate(object sender, IAttribute changed)
            {
                this.PostNotification(id, link, changed.Value);
            };
            attribute.ValueChanged += link.Handler;
            this.links[id] = link;

            // Post the current value so the control shows it without waiting for a change.
            this.PostNotification(id, link, attribute.Value);
            return attribute;
        }

        /// <summary>
        /// Post a notification to the UI thread; it is dropped if the link has gone by then
        /// </summary>
        /// <param name="id">Id of the link</param>
        /// <param name="link">The link</param>
        /// <param name="value">The value</param>
        private void PostNotification(object id, Link link, object value)
        {
            // BeginInvoke returns at once. Posts run later on the UI thread, in the order they
            // were made.
            this.BeginInvoke(new MethodInvoker(delegate
            {
                Link current;
                // The reference comparison drops a post whose link was removed, or replaced by
                // relinking the same id, before it ran.
                if (this.links.TryGetValue(id, out current) && current == link)
                {
                    this.ThreadSafeNotificationLinkedDataHasChanged(id, value);
                }
            }));
        }

        /// <summary>
        /// Write a combo box's choice
        /// </summary>
        /// <param name="sender">The combo box</param>
        /// <param name="e">Event details</param>
        private void ComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.ChangeModelData(sender, ((ComboBox)sender).SelectedIndex);
        }

        /// <summary>
        /// Write a numeric up-down's value
        /// </summary>
        /// <param name="sender">The control</param>
        /// <param name="e">Event details</param>
        private void NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            this.ChangeModelData(sender, ((NumericUpDown)sender).Value);
        }

        /// <summary>
        /// Write the four bytes of an IP address control's address
        /// </summary>
        /// <param name="sender">The control</param>
        /// <param name="e">Event details</param>
        private void IPAddressControl_Leave(object sender, EventArgs e)
        {
            string[] parts = ((Control)sender).Text.Split('.');
            // Parts beyond the fourth have no link and are ignored. A part that is not a byte,
            // such as "" or "300", leaves that parameter unchanged.
            for (int param = 0; param < parts.Length; param++)
            {
                byte value;
                if (byte.TryParse(parts[param], out value))
                {
                    this.ChangeModelData(new Identifier((Control)sender, param), value);
                }
            }
        }

        /// <summary>
        /// Write a text box's text, two characters a parameter
        /// </summary>
        /// <param name="sender">The text box</param>
        /// <param name="e">Event details</param>
        private void TextBox_Leave(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // Characters outside ASCII become "?".
            byte[] text = Encoding.ASCII.GetBytes(textBox.Text);

            // Text longer than two characters a parameter is cut, and shorter text is padded with
            // 0. "ABC" over three parameters writes 0x4142, 0x4300 and 0.
            for (int param = 0; this.links.ContainsKey(new Identifier(textBox, param)); param++)
            {
                int high = 2 * param < text.Length ? text[2 * param] : 0;
                int low = 2 * param + 1 < text.Length ? text[2 * param + 1] : 0;
                this.ChangeModelData(new Identifier(textBox, param), (high << 8) + low);
            }
        }

        /// <summary>
        /// Id of a link to one parameter of a control
        /// </summary>
        public class Identifier
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="control">The control</param>
            /// <param name="param">Index of the parameter</param>
            public Identifier(Control control, int param)
            {
                this.Control = control;
                this.Param = param;
            }

            /// <summary>
            /// The control
            /// </summary>
            public Control Control { get; private set; }

            /// <summary>
            /// Index of the parameter
            /// </summary>
            public int Param { get; private set; }

            /// <summary>
            /// Equal when the control and the parameter are
            /// </summary>
            /// <param name="obj">The other id</param>
            /// <returns>True if equal</returns>
            public override bool Equals(object obj)
            {
                Identifier other = obj as Identifier;
                // Controls are compared by reference, so two ids match only for the same control
                // instance.
                return other != null && other.Control == this.Control && other.Param == this.Param;
            }

            /// <summary>
            /// Hash of the control and the parameter
            /// </summary>
            /// <returns>The hash</returns>
            public override int GetHashCode()
            {
                return this.Control.GetHashCode() ^ this.Param;
            }
        }

        /// <summary>
        /// A link of an id to an attribute
        /// </summary>
        private class Link
        {
            /// <summary>
            /// The attribute
            /// </summary>
            public IAttribute Attribute;

            /// <summary>
            /// Handler of the attribute's changes
            /// </summary>
            public IAttributeValueChangedHandler Handler;

            /// <summary>
            /// Shows a value in the linked control, or null
            /// </summary>
            public Action<object> Show;
        }
    }
}
