using System;
using System.Xml;

namespace Alririo.Empowering.eSettings.Model
{
    /// <summary>
    /// The eSettings features of this system product, as eSettingsConfig.xml gives them. Lite mode
    /// shows the System Information page only.
    /// </summary>
    public class FeatureConfig
    {
        private bool fullOverride = false;
        private bool isLite = false;
        private bool haveSystemInfo = true;
        private bool haveBootOption = true;
        private bool haveSecurity = false;
        private bool haveMonitoring = false;
        private bool bypassAssetTag = false;
        private bool enableAssetTagEditAlways = false;

        /// <summary>
        /// Loads eSettingsConfig.xml from the working directory.
        /// </summary>
        public static FeatureConfig LoadConfig()
        {
            return LoadConfig("eSettingsConfig.xml");
        }

        /// <summary>
        /// Loads the given config file; an element that is missing keeps its default.
        /// </summary>
        public static FeatureConfig LoadConfig(string fileName)
        {
            FeatureConfig config = new FeatureConfig();
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element)
                    continue;
                bool value = XmlConvert.ToBoolean(node.InnerText.Trim().ToLowerInvariant());
                switch (node.Name)
                {
                    case "FullOverride": config.fullOverride = value; break;
                    case "IsLite": config.isLite = value; break;
                    case "HaveSystemInfo": config.haveSystemInfo = value; break;
                    case "HaveBootOption": config.haveBootOption = value; break;
                    case "HaveSecurity": config.haveSecurity = value; break;
                    case "HaveMonitoring": config.haveMonitoring = value; break;
                    case "BypassAssetTag": config.bypassAssetTag = value; break;
                    case "EnableAssetTagEditAlways": config.enableAssetTagEditAlways = value; break;
                }
            }
            return config;
        }

        /// <summary>
        /// The flags are taken as written; the model does not decide them from the machine.
        /// </summary>
        public bool FullOverride { get { return fullOverride; } }

        public bool IsLite { get { return isLite; } set { isLite = value; } }

        public bool HaveSystemInfo { get { return haveSystemInfo; } }

        public bool HaveBootOption { get { return haveBootOption && !isLite; } }

        public bool HaveSecurity { get { return haveSecurity && !isLite; } set { haveSecurity = value; } }

        public bool HaveMonitoring { get { return haveMonitoring && !isLite; } set { haveMonitoring = value; } }

        public bool BypassAssetTag { get { return bypassAssetTag; } }

        public bool EnableAssetTagEditAlways { get { return enableAssetTagEditAlways; } }
    }
}
