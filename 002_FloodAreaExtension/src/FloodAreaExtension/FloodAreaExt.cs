/*
 * ArcGIS desktop extension that holds the add-in's shared state. COM registration adds the class
 * to the ArcMap extension category. The constructor configures log4net from FloodLog.config beside
 * the assembly and points FFmpeg to its folder. Startup then stores the host IApplication, creates
 * the resource manager, stops if no work path is set, restores the saved language through
 * Culture.Apply, runs LicenseCheck and finally creates the Parameter object. Static members such
 * as Application, Lang and ResourceManager are also read by Culture and Protection during language
 * and license handling.
 */
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.esriSystem;
using System.Windows.Forms;
using System.Reflection;
using log4net;
using log4net.Config;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Resources;
using FloodAreaExtension.Core;

namespace FloodAreaExtension.Core
{
    /// <summary>
    /// Summary description for FloodAreaExtension.
    /// </summary>
    [Guid("3D13DA2F-538B-4329-9118-4CA8289CDB6B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("FloodAreaExtension.FloodAreaExtension")]
    public class FloodAreaExt : IExtension, IExtensionConfig
    {
        /// <summary>
        /// Set and read by ArcGIS through State; the class adds no logic around it.
        /// </summary>
        private esriExtensionState m_extensionState;
        private static CultureInfo m_lang;
        private static ResourceManager m_ResourceManager;
        private static IApplication m_application;
        /// <summary>
        /// Created only at the very end of Startup, so it stays null if Startup returns early or
        /// fails.
        /// </summary>
        private Parameter m_parameter;
        private static bool m_calcFloodFormOpened;
        /// <summary>
        /// Created empty in the constructor, so it is not null after construction.
        /// </summary>
        public List<clsPoint> PointListCollection;
        public static bool WorkPathSet;
        public readonly long constPrecisionfactor = 10000;

        # region COM Registration Function(s)
        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(System.Type registerType)
        {
            // Required for ArcGIS Component Category Registrar support
            ArcGISCategoryRegistration(registerType);
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(System.Type registerType)
        {
            // Required for ArcGIS Component Category Registrar support
            ArcGISCategoryUnregistration(registerType);
        }

        # region ArcGIS Component Category Registrar generated code
        /// <summary>
        /// Required method for ArcGIS Component Category registration -
        /// Do not modify the contents of this method with the code editor.
        /// </summary>
        private static void ArcGISCategoryRegistration(System.Type registerType)
        {
            // The doubled braces are literal, giving HKEY_CLASSES_ROOT\CLSID\{guid} with the class
            // GUID inside. MxExtension registers that key as an ArcMap extension.
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxExtension.Register(regKey);
        }
        /// <summary>
        /// Required method for ArcGIS Component Category unregistration -
        /// Do not modify the contents of this method with the code editor.
        /// </summary>
        private static void ArcGISCategoryUnregistration(System.Type registerType)
        {
            // Builds the same key as registration, so the entry added there is the one removed.
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxExtension.Unregister(regKey);
        }

        #endregion
        #endregion
        public string GUIVersion { get; set; }

        /// <summary>
        /// Set only by LicenseCheck; it is true for a valid license or the demo license.
        /// </summary>
        public static bool LizenzOk { get; set; }

        public static FloodAreaExt.TypeLizenzversion Pub_lizenz { get; set; }

        /// <summary>
        /// True when FloodLog.config is missing; log4net is still configured with that file.
        /// </summary>
        public static bool IsLoggingBroken { get; set; }

        public FloodAreaExt()
        {
            // Built from the assembly's location rather than the working directory, so the config
            // must sit beside the DLL.
            var logConfigPath = Path.GetDirectoryName(Assembly.GetAssembly(typeof(FloodAreaExt)).Location) + "\\FloodLog.config";

            // For animation feature
            FFMediaToolkit.FFmpegLoader.FFmpegPath = Utils.assemblyFolder + "\\ffmpeg";

            var logFile = new FileInfo(logConfigPath);
            if (!logFile.Exists)
            {
                IsLoggingBroken = true;
            }

            XmlConfigurator.Configure(logFile);
            Utils.Logger.Debug("Log4Net configuration initialized");

            this.PointListCollection = new List<clsPoint>();
            // Only the version read is guarded. A failure is logged, and GUIVersion stays null, so
            // Description then shows an empty version.
            try
            {
                // The version of this assembly, the extension.
                this.GUIVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                Utils.Logger.Info("Gui version: " + this.GUIVersion);
            }
            catch (System.Exception ex)
            {
                Utils.Logger.Fatal("Error!", ex);
            }
        }

        internal Parameter Parameter
        {
            get { return this.m_parameter; }
            set { this.m_parameter = value; }
        }

        public static bool CalcFloodFormOpened
        {
            get { return m_calcFloodFormOpened; }
            set { m_calcFloodFormOpened = value; }
        }

        public static IApplication Application
        {
            get { return FloodAreaExt.m_application; }
            set { FloodAreaExt.m_application = value; }
        }

        /// <summary>
        /// Reading this property has a side effect. When Lang is set and differs from the calling
        /// thread's UI culture, that thread is switched to Lang, so GetString calls without an
        /// explicit culture return text in the chosen language on any thread.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get {
                if(Lang != null)
                {
                    if (!Thread.CurrentThread.CurrentUICulture.Equals(Lang))
                    {
                        Thread.CurrentThread.CurrentUICulture = Lang;
                        Utils.Logger.Debug("Changing thread culture to " + Lang.EnglishName);
                    }
                }

                return FloodAreaExt.m_ResourceManager;
            }
            set { FloodAreaExt.m_ResourceManager = value; }
        }

        /// <summary>
        /// Set initially by Startup from the calling assembly's culture and later by Culture.Apply.
        /// While it is null, ResourceManager leaves the thread culture alone.
        /// </summary>
        public static CultureInfo Lang
        {
            get { return FloodAreaExt.m_lang; }
            set { FloodAreaExt.m_lang = value; }
        }

        # region IExtension Member(s)

        public esriExtensionState State
        {
            get
            {
                return m_extensionState;
            }
            set
            {
                m_extensionState = value;
            }
        }

        public string Description
        {
            get
            {
                return "FloodArea Extension - Version: " + GUIVersion + "; © pridatec GmbH";
            }
        }

        public string ProductName
        {
            get
            {
                return "FloodAreaHPC11";
            }
        }

        public string Name
        {
            get
            {
                return "FloodAreaExtension";
            }
        }
         

        # endregion
                 
        // lizenz overview
        public enum TypeLizenzversion
        {
          // The value has not been set.
          NOTSET = 0,

          // The value is a valid license.
          GUELTIG = 1,

          // The value is not a valid license.
          WRONG = 2,

          // The value is the default product license.
          DEMOVERSION = 3,
        }

        /// <summary>
        /// Only the static application reference is cleared; language, license flags and resource
        /// manager keep their values.
        /// </summary>
        public void Shutdown()
        {
            Utils.Logger.Info("Shutting down FloodArea Extension");
            FloodAreaExt.m_application = null;
        }

        public void Startup(ref object initializationData)
        {
            Utils.Logger.Info("Starting FloodArea Extension");
            try
            {
                // Initialization data that is not an IApplication makes Startup return silently,
                // before resources, license or Parameter are set up.
                FloodAreaExt.m_application = initializationData as IApplication;

                if (FloodAreaExt.m_application == null)

                    return;
                // Resources come from the Localisation resource set embedded in this assembly.
                m_ResourceManager = new ResourceManager("FloodAreaExtension.Localisation", Assembly.GetExecutingAssembly());

                //Pruefung, ob Arbeitspfad gesetzt
                WorkPathSet = Utils.GetWorkPath();
                // Without a work path, an error is shown and Startup stops, skipping the language,
                // the license check and Parameter.
                if (!WorkPathSet)
                {
                    Utils.MsgError(ResourceManager.GetString("stuff_noWrongInstallNoDir"));
                    Utils.Logger.Error("FloodExtension.Startup() -> " + ResourceManager.GetString("stuff_noWrongInstallNoDir"));
                    return;
                }

                //Sprachkennung setzen
                FloodAreaExt.m_lang = Assembly.GetCallingAssembly().GetName().CultureInfo;

                //Set default culture
                var language = MetaDataConfig.Read("FloodArea/CommonInfo/Language");
                // The saved Language name is parsed case-insensitively, e.g. "german" gives German
                // and so de-DE. A null or unknown value raises ArgumentException
                // (ArgumentNullException derives from it) and is only logged. Lang then keeps the
                // culture taken from the calling assembly.
                try
                {
                    Culture.ByName culture = (Culture.ByName)System.Enum.Parse(typeof(Culture.ByName), language, true);

                    // Passing false leaves the commands untouched and avoids writing the same
                    // Language value back.
                    Culture.Apply(culture, false);
                    Utils.Logger.Info("Setting Culture to " + culture.ToString());
                }
                catch (System.ArgumentException)
                {
                    Utils.Logger.Info("No default language was specified");
                }
                catch (System.Exception ex)
                {
                    Utils.Logger.Error("Could not set language from metadata.", ex);
                }

                //Lizenz ueberpruefen
                LicenseCheck();

                //Parameterinitialisierung
                m_parameter = new Parameter();
            }
            catch (System.Exception ex)
            {
                // Any exception thrown earlier in Startup ends here, so the later steps, including
                // Parameter creation, are not done.
                Utils.Logger.Fatal("Could not start the extension: ", ex);
            }            
        }

        /// <summary>
        /// LIZENZ UEBERPRUEFEN
        /// </summary>
        public static void LicenseCheck()
        {
            // Starts from a failed state, so any exception or non-zero status below leaves
            // LizenzOk false and Pub_lizenz WRONG.
            LizenzOk = false;
            Pub_lizenz = FloodAreaExt.TypeLizenzversion.WRONG;
            try
            {
                Utils.Logger.Debug("Checking license");
                var licenseFile = MetaDataConfig.Read("FloodArea/CommonInfo/LicenseFile");
                // With no license path, the native library is not called at all; an empty
                // LicenseExport is used and the demo branch below is taken.
                LicenseExport licInfos = string.IsNullOrEmpty(licenseFile) ?
                    new LicenseExport() :
                    Protection.getLicStruct(licenseFile, 1);

                // A missing license path or a product key of DEMO both grant the demo license and
                // record DEMOVERSION in the metadata.
                if (string.IsNullOrEmpty(licenseFile) || "DEMO".Equals(licInfos.productKey))
                {
                    LizenzOk = true;
                    Pub_lizenz = FloodAreaExt.TypeLizenzversion.DEMOVERSION;
                    MetaDataConfig.Write("FloodArea/CommonInfo/License", "DEMOVERSION");
                    Utils.Logger.Info("No valid license found - choosing DEMO license");
                }
                else
                {
                    // Only status 0 grants a full license and stores the product key. -3 shows the
                    // not-valid warning, -5 and -6 show the out-of-support warning, -7 is only
                    // logged, and any other value shows an error. Every non-zero case leaves the
                    // failed state set above.
                    switch (licInfos.licenseStatus)
                    {
                        case 0:
                            LizenzOk = true;
                            Pub_lizenz = FloodAreaExt.TypeLizenzversion.GUELTIG;
                            MetaDataConfig.Write("FloodArea/CommonInfo/License", licInfos.productKey);
                            Utils.Logger.Debug("Valid license found");
                            break;
                        case -3:
                            Utils.MsgWarning(ResourceManager.GetString("stuff_NotValidLizenz"));
                            Utils.Logger.Warn("License check found an expired license! " + licenseFile);
                            break;
                        case -5:
                        case -6:
                            Utils.MsgWarning(ResourceManager.GetString("lizenz_outofsupport"));
                            Utils.Logger.Warn("This floodarea build can not be used with this license: " + licenseFile);
                            break;
                        case -7:
                            Utils.Logger.Warn("Date could not be verified - intern Missmatch with license: " + licenseFile);
                            break;
                        default:
                            Utils.MsgError(ResourceManager.GetString("stuff_NotValidLizenz"));
                            Utils.Logger.Error("License check found an invalid license! " + licenseFile);
                            break;
                    }
                }

            }
            catch (System.Exception ex)
            {
                // Exceptions, such as a failing metadata read or resource lookup, are logged and
                // leave the failed state in place.
                Utils.Logger.Error("Could not complete license check!", ex);
            }
        }

    }
}
