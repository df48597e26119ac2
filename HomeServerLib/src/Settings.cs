/*
 * Holds the application options and stores them as XML through XmlSerializer. Load deserializes
 * into a separate instance and copies each property into this one, so code holding this object
 * sees the new values. The compression level is converted to and from display strings, and any
 * string that is not recognised becomes NoCompression. Save and Load report failure as false
 * instead of throwing.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Xml.Serialization;

namespace HomeServer.Lib
{
    [Serializable]
    public class Settings
    {
        public string CurrentIpAddress { get; set; }
        public int CurrentPort { get; set; }
        public string DirectoriesList { get; set; }
        public bool StartOnSystemStartup { get; set; }
        public bool StartServerOnStartup { get; set; }
        public bool MinimizeOnStartup { get; set; }
        public bool ShowHiddenFilesAndFolders { get; set; }
        public CompressionLevel DirectoriesCompressionLevel { get; set; }

        public string DirectoriesCompressionLevelToString()
        {
            // NoCompression and any other enum value both give "No Compression", which
            // ChangeDirectoriesCompressionLevel maps back to NoCompression through its default
            // case.
            switch (DirectoriesCompressionLevel)
            {
                case CompressionLevel.Optimal:
                    return "Optimal";
                case CompressionLevel.Fastest:
                    return "Fastest";
                case CompressionLevel.NoCompression:
                default:
                    return "No Compression";
            }
        }

        public void ChangeDirectoriesCompressionLevel(string level)
        {
            switch (level)
            {
                case "Optimal":
                    DirectoriesCompressionLevel = CompressionLevel.Optimal;
                    break;
                case "Fastest":
                    DirectoriesCompressionLevel = CompressionLevel.Fastest;
                    break;
                default:
                    DirectoriesCompressionLevel = CompressionLevel.NoCompression;
                    break;
            }
        }

        public bool Save(string filePath)
        {
            try
            {
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                // An empty prefix mapped to an empty namespace keeps the serializer from writing
                // its default xsi and xsd declarations on the root element.
                namespaces.Add("", "");

                XmlSerializer serializer = new XmlSerializer(typeof(Settings));
                // StreamWriter overwrites any existing file at filePath.
                using (TextWriter writter = new StreamWriter(filePath))
                {
                    serializer.Serialize(writter, this, namespaces);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool Load(string filePath)
        {
            try
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(Settings));
                Settings settings;

                try
                {
                    using (TextReader reader = new StreamReader(filePath))
                    {
                        settings = (Settings)deserializer.Deserialize(reader);
                    }
                }
                catch (Exception)
                {
                    // A read or parse failure returns before any property is copied, so the
                    // current values stay as they were.
                    return false;
                }

                // Values are copied one by one; a new property must also be added here, or Load
                // will not restore it.
                CurrentIpAddress = settings.CurrentIpAddress;
                CurrentPort = settings.CurrentPort;
                DirectoriesList = settings.DirectoriesList;
                StartOnSystemStartup = settings.StartOnSystemStartup;
                StartServerOnStartup = settings.StartServerOnStartup;
                MinimizeOnStartup = settings.MinimizeOnStartup;
                ShowHiddenFilesAndFolders = settings.ShowHiddenFilesAndFolders;
                DirectoriesCompressionLevel = settings.DirectoriesCompressionLevel;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
