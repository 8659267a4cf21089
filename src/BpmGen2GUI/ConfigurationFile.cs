using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace BpmGen2GUI
{
    /// <summary>
    /// A working file of the program (.kmDef, .bpDef). Subclasses that have no static ReadFromFile
    /// of their own are written and read as XML of their public fields.
    /// </summary>
    public abstract class ConfigurationFile
    {
        private string savedState;

        /// <summary>
        /// XmlIgnore keeps paths out of the saved XML and out of the Dirty comparison.
        /// </summary>
        [XmlIgnore]
        public string WorkingFilePath { get; set; } = string.Empty;

        [XmlIgnore]
        public string OutputFilePath { get; set; } = string.Empty;

        [XmlIgnore]
        public string WorkingFileName
        {
            get
            {
                // With no path yet, a WorkingExtension of "x" gives "Untitled.x".
                return WorkingFilePath == string.Empty ? "Untitled." + WorkingExtension : Path.GetFileName(WorkingFilePath);
            }
        }

        public abstract string WorkingExtension { get; }

        public abstract string OutputExtension { get; }

        public abstract string WorkingOpenSaveFilterString { get; }

        public abstract string OutputOpenSaveFilterString { get; }

        public abstract bool Savable { get; }

        public abstract FileType OutputFileType { get; }

        /// <summary>
        /// True while the file differs from what was last saved or read.
        /// </summary>
        [XmlIgnore]
        public virtual bool Dirty
        {
            get
            {
                // Compares a fresh serialization with the last snapshot, so undoing an edit clears
                // Dirty again.
                return savedState != ToXml();
            }
            protected set
            {
                // A null snapshot never equals a serialized string, so true sticks until the next
                // save or read.
                savedState = value ? null : ToXml();
            }
        }

        public abstract string[] CheckRules();

        public abstract string[] CheckRules(PlatformRules newRules);

        public virtual string[] Validate()
        {
            return new string[0];
        }

        public virtual void Build()
        {
            throw new NotSupportedException("Files of type " + WorkingExtension + " are not built");
        }

        /// <summary>
        /// A new file starts clean until it is edited.
        /// </summary>
        public virtual void InitializeNewFile()
        {
            Dirty = false;
        }

        /// <summary>
        /// Writes the file to WorkingFilePath; afterwards it is clean as it reads back.
        /// </summary>
        public virtual void Save()
        {
            // File.Create overwrites an existing file.
            using (FileStream stream = File.Create(WorkingFilePath))
            {
                new XmlSerializer(GetType()).Serialize(stream, this);
            }
            // The snapshot comes from reading the file back, so values that do not round-trip, or
            // that AfterRead changes, do not leave the file dirty.
            savedState = ReadXml(GetType(), WorkingFilePath).ToXml();
        }

        /// <summary>
        /// Called after the file's fields were read from XML.
        /// </summary>
        protected virtual void AfterRead()
        {
        }

        public static string GetWorkingFileExtension(Type t)
        {
            // Each type needs a public static WorkingFileExtension property. This is not the
            // instance WorkingExtension, and a type without it makes this call throw.
            return (string)t.GetProperty("WorkingFileExtension", BindingFlags.Public | BindingFlags.Static).GetValue(null, null);
        }

        /// <summary>
        /// Reads the file with the type among types that owns its extension.
        /// </summary>
        public static ConfigurationFile ReadFromFile(string name, List<Type> types)
        {
            string extension = Path.GetExtension(name);
            // Path.GetExtension includes the dot, and case is ignored. If two types share an
            // extension, the first in the list wins.
            Type type = types.FirstOrDefault(t => ("." + GetWorkingFileExtension(t)).Equals(extension, StringComparison.OrdinalIgnoreCase));
            if (type == null)
            {
                throw new BpmGen2Exception(string.Format("Files of type {0} are not supported by this application", extension));
            }

            // DeclaredOnly keeps this inherited base method from being found, which would call
            // itself forever. The signature must match exactly.
            MethodInfo reader = type.GetMethod("ReadFromFile", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly, null, new[] { typeof(string), typeof(List<Type>) }, null);
            ConfigurationFile file = reader != null ? (ConfigurationFile)reader.Invoke(null, new object[] { name, types }) : ReadXml(type, name);
            // Set here so a custom reader does not have to set the path or clean state.
            file.WorkingFilePath = name;
            file.Dirty = false;
            return file;
        }

        private static ConfigurationFile ReadXml(Type type, string name)
        {
            using (FileStream stream = File.OpenRead(name))
            {
                ConfigurationFile file = (ConfigurationFile)new XmlSerializer(type).Deserialize(stream);
                // AfterRead also runs on the read-back in Save.
                file.AfterRead();
                return file;
            }
        }

        private string ToXml()
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(GetType()).Serialize(writer, this);
                return writer.ToString();
            }
        }
    }
}
