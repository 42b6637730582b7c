using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

using Com.Zallanex.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.ValueGetter;

namespace Example
{
    /// <summary>
    /// The device the host connects to: its parameter models in the kernel and its UMAS files,
    /// filled from device data files
    /// </summary>
    public class Device
    {
        /// <summary>
        /// Id of the drive model, after the domain id
        /// </summary>
        private const string DRIVE_MODEL = "#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";

        /// <summary>
        /// Id of the system extra data model, after the domain id
        /// </summary>
        private const string SYSTEM_MODEL = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        /// <summary>
        /// Where each value the panels write is printed
        /// </summary>
        private readonly TextWriter log;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="log">Where each value the panels write is printed</param>
        public Device(TextWriter log)
        {
            this.log = log;
            this.Kernel = new Kernel("Device");
            this.UmasFiles = new Dictionary<string, byte[]>();
        }

        /// <summary>
        /// The kernel holding the parameter models
        /// </summary>
        public Kernel Kernel { get; private set; }

        /// <summary>
        /// The device's UMAS files by name
        /// </summary>
        public Dictionary<string, byte[]> UmasFiles { get; private set; }

        /// <summary>
        /// Read a device data file; each line is "model path value [labels]" or "file name hex-bytes",
        /// a later line replacing an earlier one with the same path
        /// </summary>
        /// <param name="path">Path of the file</param>
        public void Load(string path)
        {
            foreach (string line in File.ReadAllLines(path))
            {
                // Split into at most three fields so the value keeps its spaces. For example,
                // "Drive PRM#X|ATB#Value 2 Off On" gives "Drive", "PRM#X|ATB#Value" and "2 Off
                // On".
                string[] fields = line.Split(new char[] { ' ' }, 3);
                // Blank lines, one-word lines and lines starting with "#" are skipped.
                if (fields.Length < 2 || line.StartsWith("#"))
                {
                    continue;
                }

                // A line with no value gets an empty text, which is stored as a text attribute, or
                // an empty byte array for a file.
                string rest = fields.Length > 2 ? fields[2] : string.Empty;
                if (fields[0] == "file")
                {
                    // A later "file" line with the same name replaces the bytes. A word that is
                    // not hex, or is over FF, throws and stops the load.
                    this.UmasFiles[fields[1]] = Array.ConvertAll(rest.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), hex => Convert.ToByte(hex, 16));
                }
                else
                {
                    this.AddValue(fields[0], fields[1], rest);
                }
            }
        }

        /// <summary>
        /// Get a model of the kernel, created when first named
        /// </summary>
        /// <param name="modelName">Drive, System, or an option board name</param>
        /// <returns>The model</returns>
        public ParametersManagerBrick GetModel(string modelName)
        {
            // "Board" gives the domain id followed by "#Board#Board.CD.ParameterModel", the same
            // form the panels build from their option board name.
            string modelId = this.Kernel.DomainId + (modelName == "Drive" ? DRIVE_MODEL
                : modelName == "System" ? SYSTEM_MODEL
                : "#" + modelName + "#" + modelName + ".CD.ParameterModel");
            ParametersManagerBrick model = this.Kernel.ElementsProvider.GetElement(modelId) as ParametersManagerBrick;
            if (model == null)
            {
                model = new ParametersManagerBrick();
                this.Kernel.ElementsProvider.AddElement(modelId, model);
            }

            return model;
        }

        /// <summary>
        /// Add an attribute to a model: a flag, a number followed by its value labels, or a text
        /// </summary>
        /// <param name="modelName">Drive, System, or an option board name</param>
        /// <param name="path">Path of the attribute</param>
        /// <param name="text">Its value as written in the file</param>
        private void AddValue(string modelName, string path, string text)
        {
            ParametersManagerBrick model = this.GetModel(modelName);
            string[] words = text.Split(' ');
            bool flag;
            int number;
            IAttribute attribute;
            // Only a whole-text "true" or "false", in any case, is a flag, so "true Off" is not.
            if (bool.TryParse(text, out flag))
            {
                attribute = model.AddAttribute(path, flag, null);
            }
            else if (int.TryParse(words[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                string[] labels = words.Length > 1 ? new string[words.Length - 1] : null;
                if (labels != null)
                {
                    Array.Copy(words, 1, labels, 0, labels.Length);
                }

                attribute = model.AddAttribute(path, number, labels);
            }
            else
            {
                attribute = model.AddAttribute(path, text, null);
            }

            // Each value written to the attribute is logged, for example "Drive PRM#X|ATB#Value =
            // 3".
            attribute.ValueChanged += delegate(object sender, IAttribute changed)
            {
                this.log.WriteLine("{0} {1} = {2}", modelName, path, changed.AsString());
            };
        }
    }
}
