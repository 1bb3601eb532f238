/*
 * Loads the kernel configuration for a locally installed simulator version from a per-version XML
 * file in the machine-wide application data folder. The static constructor builds one serializer
 * and one set of validating reader settings from a schema held in the resources, and every read
 * reuses them. A missing, unreadable or schema-breaking file gives false instead of an exception.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using torneTec.Veos.Simulator.Contracts.Xsd;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Config
{
    internal static class VeosKernelConfigFile
    {
        private static readonly XmlSerializer Serializer;
        private static readonly XmlReaderSettings ReaderSettings;

        static VeosKernelConfigFile()
        {
            Serializer = CreateXmlSerializerWithoutInternallyCaughtException(typeof(VeosKernelConfiguration));

            XmlSchema schema;
            using (StringReader reader = new StringReader(Properties.Resources.VeosKernelConfiguration))
            {
                // Because a handler is given, schema read problems go to it instead of being
                // thrown, and this handler ignores them.
                schema = XmlSchema.Read(reader, (sender, e) => { });
            }
            ReaderSettings = new XmlReaderSettings { ValidationType = ValidationType.Schema };
            ReaderSettings.Schemas.Add(schema);
            ReaderSettings.Schemas.Compile();
        }

        public static bool TryReadConfigForLocalVeosKernel(Version version, out VeosKernelConfiguration config)
        {
            config = null;
            string commonApplicationData =
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // Only the major and minor version name the file, so for version 5.2.1 the path ends
            // in torneTec\VEOS\Config\5.2.config.
            string configFile = Path.Combine(commonApplicationData, "torneTec", "VEOS", "Config", $"{version.ToString(2)}.config");
            if (!File.Exists(configFile))
            {
                return false;
            }
            try
            {
                using (FileStream fs = File.OpenRead(configFile))
                {
                    // The reader validates while the serializer reads, so content that breaks the
                    // schema throws during Deserialize and lands in the catch below.
                    using (XmlReader xmlReader = XmlReader.Create(fs, ReaderSettings))
                    {
                        config = (VeosKernelConfiguration)Serializer.Deserialize(xmlReader);
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, validation included, leaves config null and reports false.
                return false;
            }
        }

        private static XmlSerializer CreateXmlSerializerWithoutInternallyCaughtException(Type type)
        {
            // This is done to avoid the following warning in Visual Studio:
            // ReSharper disable once LocalizableElement
            // File.cs: Can not find catch exception block for System.InvalidOperationException - reports can be lost.
            return XmlSerializer.FromTypes(new[] { type })[0];
        }
    }
}
