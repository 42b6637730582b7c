// Stand-in for the IP address entry control (IPAddressControlLib.IPAddressControl): one text
// field holding "a.b.c.d" inside a user control, so that it is no TextBox itself.
using System.Windows.Forms;

namespace IPAddressControlLib
{
    /// <summary>
    /// An entry for an IPv4 address
    /// </summary>
    public class IPAddressControl : UserControl
    {
        /// <summary>
        /// The field holding the address
        /// </summary>
        private readonly TextBox textBox = new TextBox();

        /// <summary>
        /// Constructor
        /// </summary>
        public IPAddressControl()
        {
            this.textBox.BorderStyle = BorderStyle.None;
            this.textBox.Dock = DockStyle.Fill;
            this.Controls.Add(this.textBox);
        }

        /// <summary>
        /// Whether Tab moves between the address's fields
        /// </summary>
        public bool AllowInternalTab { get; set; }

        /// <summary>
        /// Whether the height follows the font
        /// </summary>
        public bool AutoHeight { get; set; }

        /// <summary>
        /// Whether the user may not edit the address
        /// </summary>
        public bool ReadOnly
        {
            get { return this.textBox.ReadOnly; }
            set { this.textBox.ReadOnly = value; }
        }

        /// <summary>
        /// The address as "a.b.c.d"
        /// </summary>
        public override string Text
        {
            get { return this.textBox.Text; }
            set { this.textBox.Text = value; }
        }
    }
}
