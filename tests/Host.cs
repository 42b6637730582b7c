using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Example;
using ParametersManager.Valorizations.Attributes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RsxOBEthernetIPPanel.Tests
{
    /// <summary>
    /// Opens the example's window on the sample device data, with lines replacing the sample's
    /// </summary>
    internal sealed class Host : IDisposable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lines">Device data lines replacing the sample's</param>
        public Host(params string[] lines)
            : this(File.ReadAllLines("device.txt"), lines)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sample">The sample's device data lines</param>
        /// <param name="lines">Device data lines replacing the sample's</param>
        public Host(IEnumerable<string> sample, params string[] lines)
        {
            // TextWriter.Null discards whatever the device writes to its log.
            this.Device = new Device(TextWriter.Null);
            string data = Path.GetTempFileName();
            // The sample comes first and the test's lines after it.
            File.WriteAllLines(data, sample.Concat(lines));
            this.Device.Load(data);
            // The temporary file is needed only by Load and is deleted right after.
            File.Delete(data);

            // SecurityPanelTests read and edit the files through Device.UmasFiles.
            this.Services = new DeviceServices(this.Device.UmasFiles, TextWriter.Null);
            this.Reopen();
        }

        /// <summary>
        /// The device
        /// </summary>
        public Device Device { get; private set; }

        /// <summary>
        /// The device services
        /// </summary>
        public DeviceServices Services { get; private set; }

        /// <summary>
        /// The example's window
        /// </summary>
        public Form Window { get; private set; }

        /// <summary>
        /// Close the window if open, and open a new one on the same device
        /// </summary>
        public void Reopen()
        {
            if (this.Window != null)
            {
                // Only the window is closed. Device and Services are kept, so what a panel wrote
                // is still there after Reopen.
                this.Dispose();
            }

            this.Window = Program.CreateWindow(this.Device, this.Services);
            this.Window.Show();
            // Pumping lets the window's load handling run before a test looks up controls.
            Pump();
        }

        /// <summary>
        /// Select the tab of a panel, which loads it
        /// </summary>
        /// <typeparam name="T">Type of the panel</typeparam>
        /// <returns>The panel</returns>
        public T Show<T>() where T : Control
        {
            // This assumes the window's first control is the TabControl and each page's first
            // control is its panel.
            TabControl tabs = (TabControl)this.Window.Controls[0];
            foreach (TabPage page in tabs.TabPages)
            {
                if (page.Controls[0] is T)
                {
                    tabs.SelectedTab = page;
                    Pump();
                    return (T)page.Controls[0];
                }
            }

            // Thrown when no tab holds a panel of type T.
            throw new ArgumentException(typeof(T).Name);
        }

        /// <summary>
        /// The attribute at a path of a model
        /// </summary>
        /// <param name="model">Name of the model</param>
        /// <param name="path">Path of the attribute</param>
        /// <returns>The attribute</returns>
        public IAttribute Attribute(string model, string path)
        {
            // The cast throws if the path names a parameter instead of an attribute. A missing
            // path gives null, and the caller fails when it uses it.
            return (IAttribute)this.Device.GetModel(model).GetElement(path);
        }

        /// <summary>
        /// Set a value in a model, as the host does, and let the panels handle it
        /// </summary>
        /// <param name="model">Name of the model</param>
        /// <param name="path">Path of the attribute</param>
        /// <param name="value">The value</param>
        public void Set(string model, string path, object value)
        {
            this.Attribute(model, path).Value = value;
            Pump();
        }

        /// <summary>
        /// A control of a panel by name
        /// </summary>
        /// <typeparam name="T">Type of the control</typeparam>
        /// <param name="panel">The panel</param>
        /// <param name="name">Name of the control</param>
        /// <returns>The control</returns>
        public static T Find<T>(Control panel, string name) where T : Control
        {
            // Searches nested controls too. It takes the first match, and throws
            // IndexOutOfRangeException when no control has that name.
            return (T)panel.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Raise a control's event as the user's action does, such as OnClick or OnLeave
        /// </summary>
        /// <param name="control">The control</param>
        /// <param name="method">Name of the method raising the event</param>
        /// <param name="e">Event details</param>
        public static void Raise(Control control, string method, EventArgs e)
        {
            // The On... methods are protected, so reflection is the way to reach them. A wrong
            // name makes GetMethod return null and Invoke throw NullReferenceException.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
            Pump();
        }

        /// <summary>
        /// Run an action and close the message box it shows (Mono keeps its text in msgbox_text)
        /// </summary>
        /// <param name="action">The action</param>
        /// <returns>The message shown, or null</returns>
        public static string Message(Action action)
        {
            string message = null;
            // This is the Windows Forms timer, so Tick runs on the UI thread inside the modal loop
            // of the message box that action blocks on.
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        // Only Mono's message box form has this field. Other open forms, such as
                        // the example's window, are skipped.
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text != null)
                        {
                            message = (string)text.GetValue(form);
                            form.Close();
                            // Only one box is closed per tick; a second box waits for the next
                            // tick, 50 ms later.
                            return;
                        }
                    }
                };
                timer.Start();
                // If action shows no box, it returns and the timer is disposed with message still
                // null.
                action();
            }

            Pump();
            return message;
        }

        /// <summary>
        /// Handle the pending notifications
        /// </summary>
        public static void Pump()
        {
            // One round can queue more work, such as a handler posting a further message. Three
            // rounds cover that chain; deeper chains stay pending.
            for (int count = 0; count < 3; count++)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Close the window, as the user does
        /// </summary>
        public void Dispose()
        {
            // Window is not set to null, so Reopen after an explicit Dispose still opens a new
            // window.
            this.Window.Close();
            this.Window.Dispose();
        }
    }
}
