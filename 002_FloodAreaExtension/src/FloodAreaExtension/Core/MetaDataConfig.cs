/*
 * Reads and writes single metadata entries, either in a shared XML config file or in one raster's
 * own metadata. Both Write and both Read overloads find the shared file through the static
 * configPath field: the first call that needs it builds the path from a per-user registry value
 * with def\config.xml appended, and later calls reuse it. Writes first pass through
 * CheckParameters, then load the whole document, set the text of an existing metadata/<key>
 * element and save it again. Reads try the lowercased key before the key as given. Failures are
 * logged and shown in a message box, and the caller gets false or null.
 */
using System;
using FloodAreaXML;
using System.Xml;

namespace FloodAreaExtension.Core
{

    public class MetaDataConfig
    {
        public static int config_version = 3;
        /// <summary>
        /// Shared by Write and both Read overloads and empty until one of them builds it; once set,
        /// this class never rebuilds it while the type stays loaded.
        /// </summary>
        private static string configPath;

        /// <summary>
        /// The key is a slash path such as FloodArea/CommonInfo/MapUnit under the metadata root and
        /// is used as given, without lowercasing. Each call loads and saves the whole file, so
        /// writing n keys means n full load and save cycles.
        /// </summary>
        public static bool Write(string keystring, string value)
        {
            // Through the ref argument, CheckParameters may replace value with its ASCII form, so
            // the stored text can differ from the caller's.
            if (!CheckParameters(ref keystring, ref value))
            {
                return false;
            }

            try
            {
                if (string.IsNullOrEmpty(configPath))
                {
                    configPath = RegistryUtils.ReadUserRegistry("Software\\pridatec GmbH\\FloodArea", "FloodData") + "def\\config.xml";
                    Utils.Logger.Info("FloodArea metadata path: " + configPath);
                }
                var xmlDoc = new XmlDocument();
                xmlDoc.Load(configPath);

                XmlNode xmlNode = xmlDoc.SelectSingleNode("metadata/" + keystring);
                // No element is ever created: a key missing from the file is logged, false is
                // returned, and the file is left unchanged.
                if (xmlNode == null)
                {
                    Utils.Logger.Error("Unable to write metadata for keystring " + keystring + " - unable to find entry!");
                    return false;
                }

                xmlNode.InnerText = value;
                xmlDoc.Save(configPath);
                return true;
            }
            catch (Exception ex)
            {
                // Load, XPath and Save errors all end here, for example a missing file, invalid
                // XML or a denied write, and the result is a log entry, a message box and false.
                Utils.Logger.Error("Could not write metadata!", ex);
                Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_NoWritePermission"));
            }
            return false;
        }

        /// <summary>
        /// Applies the same validation, but stores the pair in the property set of the raster
        /// opened from rasterpath; config.xml is neither read nor written.
        /// </summary>
        public static bool Write(string keystring, string value, string rasterpath)
        {
            if (!CheckParameters(ref keystring, ref value))
            {
                return false;
            }

            ESRI.ArcGIS.Geodatabase.IMetadata rasterDataset = (ESRI.ArcGIS.Geodatabase.IMetadata)Utils.OpenRasterDataset(rasterpath);
            // A null dataset stops the call with a log entry and a message box, and nothing is
            // written.
            if (rasterDataset == null)
            {
                Utils.Logger.Error("Rasterpath: " + rasterpath + " has NO Metadata!!");
                Utils.MsgError(FloodAreaExt.ResourceManager.GetString("erstellinfo_GridNoMeta") + ": " + FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                return false;
            }
            ESRI.ArcGIS.esriSystem.IPropertySet propertySet = rasterDataset.Metadata;

            if (propertySet == null)
            {
                Utils.Logger.Error("Rasterpath: " + rasterpath + " - cannot read Metadata!!");
                return false;
            }
            try
            {
                propertySet.SetProperty(keystring, value);
                rasterDataset.Metadata = propertySet;
                return true;
            }
            catch (Exception ex)
            {
                Utils.Logger.Error("Could not write metadata!", ex);
                Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_NoWritePermission") + " " + rasterpath);
            }
            return false;
        }

        /// <summary>
        /// Rejects an empty or null key and a null value, logging each with an ApplicationException
        /// attached; an empty value "" passes. Non-ASCII text in either argument is logged. Only
        /// value is reassigned with its UTF2ASCII form, and the caller sees that change through
        /// ref.
        /// </summary>
        private static bool CheckParameters(ref string keystring, ref string value)
        {
            if (string.IsNullOrEmpty(keystring))
            {
                Utils.Logger.Error("Received empty keystring to write as metadata.", new ApplicationException());
                return false;
            }
            if (value == null)
            {
                Utils.Logger.Error("Received empty value for metadata keystring " + keystring + ".", new ApplicationException());
                return false;
            }
            if (!keystring.Equals(Utils.UTF2ASCII(keystring)))
            {
                Utils.Logger.Error("Metadata keystring contains invalid characters, converting to ascii: " + keystring);
            }
            if (!value.Equals(Utils.UTF2ASCII(value)))
            {
                Utils.Logger.Error("Metadata value contains invalid characters, converting to ascii: " + value);
            }
            value = Utils.UTF2ASCII(value);
            return true;
        }

        /// <summary>
        /// Tries metadata/&lt;key&gt; lowercased with the invariant culture first, then exactly as
        /// given. Example: "FloodArea/CommonInfo/MapUnit" is first looked up as
        /// "floodarea/commoninfo/mapunit". XPath names are case-sensitive, so a mixed-case element
        /// is found only on the second try, which also logs an error. Returns the element text, or
        /// null when neither try matches or the load fails.
        /// </summary>
        public static string Read(string keystring)
        {
            try
            {
                if (string.IsNullOrEmpty(configPath))
                {
                    configPath = RegistryUtils.ReadUserRegistry("Software\\pridatec GmbH\\FloodArea", "FloodData") + "def\\config.xml";
                    Utils.Logger.Info("FloodArea metadata path: " + configPath);
                }
                var xmlDoc = new XmlDocument();
                xmlDoc.Load(configPath);

                XmlNode xmlNode = xmlDoc.SelectSingleNode("metadata/" + keystring.ToLowerInvariant());

                if (xmlNode == null)
                {
                    xmlNode = xmlDoc.SelectSingleNode("metadata/" + keystring);
                    if (xmlNode == null)
                    {
                        Utils.Logger.Error("Could not find metadata entry for key " + keystring);
                        return null;
                    }
                    Utils.Logger.Error("The metadata entry for key " + keystring + " was not found on the first try, please check that the key is lowercase!");
                }

                return xmlNode.InnerText;

            }
            catch (Exception ex)
            {
                // Load failures also show a message box, so a caller that only tests for null
                // still leaves the user informed.
                Utils.Logger.Error("Could not read metadata", ex);
                Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_canNotReadMeta"));
            }
            return null;
        }

        /// <summary>
        /// With a path, reads "&lt;path&gt;.xml", the raster's sidecar metadata. Without one, the
        /// shared config is read, its path cached as in the single-argument Read.
        /// </summary>
        public static string Read(string keystring, string metadataPath)
        {
            try
            {
                string path = "";
                if (!string.IsNullOrEmpty(metadataPath))
                {
                    path = metadataPath + ".xml";
                }
                else if (string.IsNullOrEmpty(configPath))
                {
                    configPath = RegistryUtils.ReadUserRegistry("Software\\pridatec GmbH\\FloodArea", "FloodData") + "def\\config.xml";
                    Utils.Logger.Info("FloodArea metadata path: " + configPath);
                    path = configPath;
                }
                else
                {
                    path = configPath;
                }

                var xmlDoc = new XmlDocument();
                xmlDoc.Load(path);

                // Uses the same two-step lookup as the single-argument Read, but a match on the
                // exact-case key is accepted without logging.
                XmlNode xmlNode = xmlDoc.SelectSingleNode("metadata/" + keystring.ToLowerInvariant());

                if (xmlNode == null)
                {
                    xmlNode = xmlDoc.SelectSingleNode("metadata/" + keystring);
                    if (xmlNode == null)
                    {
                        Utils.Logger.Error("Could not find metadata entry for key " + keystring);
                        return null;
                    }
                }

                return xmlNode.InnerText;

            }
            catch (Exception ex)
            {
                Utils.Logger.Error("Could not read metadata", ex);
                Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_canNotReadMeta"));
            }
            return null;
        }

        /// <summary>
        /// Only "1", "true", "0" and "false" are accepted, exact and lowercase after trimming.
        /// Anything else, a missing key among it, is logged and read as false.
        /// </summary>
        public static bool ReadBool(string keystring, string metadataPath)
        {
            // A null from Read, whether from a missing key or from a failed load that also showed
            // a message box, becomes "" and reaches the error log below.
            string valString = (Read(keystring, metadataPath) ?? "").Trim();
            if (valString == "1" || valString == "true")
            {
                return true;
            }
            if (valString == "0" || valString == "false")
            {
                return false;
            }
            Utils.Logger.Error("Unable to convert value -" + valString + "- to bool. Key: " + keystring);
            return false;
        }

        /// <summary>
        /// Expects the property value to be an object array and tries the key as given, then
        /// key.ToLower(). Returns the first string element, so {3, "m", "cm"} yields "m". Returns
        /// "" when the key is missing or when no element is a string. More than one element only
        /// causes a warning.
        /// </summary>
        private static string ReadFromProperty(ESRI.ArcGIS.esriSystem.IPropertySet pset, string key)
        {
            object[] metaKeyValue = (object[])pset.GetProperty(key);
            if (metaKeyValue == null)
            {
                Utils.Logger.Debug("Unable to read metadata entry for key " + key + ". Trying lowercase alternative of the key...");
                metaKeyValue = (object[])pset.GetProperty(key.ToLower());
            }
            if (metaKeyValue == null)
            {
                Utils.Logger.Warn("Could not find metadata entry for key " + key);
                return "";
            }
            if (metaKeyValue.Length > 1)
            {
                Utils.Logger.Warn("Received more than one metadata value for key " + key);
            }
            foreach (object obj in metaKeyValue)
            {
                string str;
                if ((str = (obj as string)) != null)
                {
                    return str;
                }
            }
            Utils.Logger.Warn("Could find metadata entry for key " + key + ", but it has no string value");
            return "";
        }
    }
}
