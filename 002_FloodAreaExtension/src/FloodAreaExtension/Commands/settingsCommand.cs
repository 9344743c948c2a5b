/*
 * ArcMap command that opens the settings dialog. It registers under the ArcMap commands category
 * so the FloodArea menu can include it by ProgId. A click hands the hosting application to the
 * dialog, applies the saved window position, shows the dialog modally and disposes it afterwards.
 * The command is enabled only while the extension is found, enabled and licensed.
 */
using System;
using System.Runtime.InteropServices;

using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.Output;
using FloodAreaExtension.Core;
using FloodAreaExtension.GUI;

namespace FloodAreaExtension.Commands
{
    [Guid("ef709727-8a11-45fd-840a-325721e4e402")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("FloodAreaExtension.settingsCommand")]
    public sealed class settingsCommand : CustomCommand
    {
        #region COM Registration Function(s)
        [System.Runtime.InteropServices.ComRegisterFunction]
        [System.Runtime.InteropServices.ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            ArcGISCategoryRegistration(registerType);
        }

        [System.Runtime.InteropServices.ComUnregisterFunction]
        [System.Runtime.InteropServices.ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            ArcGISCategoryUnregistration(registerType);
        }

        private static void ArcGISCategoryRegistration(Type registerType)
        {
            // The doubled braces yield the braced CLSID, e.g.
            // HKEY_CLASSES_ROOT\CLSID\{ef709727-8a11-45fd-840a-325721e4e402}.
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxCommands.Register(regKey);
        }
        private static void ArcGISCategoryUnregistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxCommands.Unregister(regKey);
        }
        #endregion

        /// <summary>
        /// Occurs when this command is clicked
        /// </summary>
        public override void OnClick()
        {
            base.OnClick();

            try
            {
                // Receives the application reference stored by OnCreate.
                GUI.settings_Settings settings = new GUI.settings_Settings(m_application);

                // The position is applied only when the config returns non-empty text. A value
                // such as "80" sets Top to 80, while an unparseable one throws into the catch and
                // no dialog appears.
                string winPositionTop = MetaDataConfig.Read("FloodArea/CommonInfo/WinPositionTop");
                if (!string.IsNullOrEmpty(winPositionTop))
                    settings.Top = int.Parse(winPositionTop);

                string winPositionLeft = MetaDataConfig.Read("FloodArea/CommonInfo/WinPositionLeft");
                if (!string.IsNullOrEmpty(winPositionLeft))
                    settings.Left = int.Parse(winPositionLeft);

                settings.ShowDialog();
                // A closed modal form is not disposed by ShowDialog, so it is released here.
                settings.Dispose();
            }
            catch (Exception e)
            {
                // Any exception is logged and the click ends without rethrowing.
                Utils.Logger.Error(e.ToString());
            }
        }

        /// <summary>
        /// Updates Labels of the command according to the actual language.
        /// </summary>
        public override void updateLang()
        {
            // The label comes from the settings_Settings resource and is used for caption, message
            // and tooltip.
            string lbl = FloodAreaExt.ResourceManager.GetString("settings_Settings");
            m_caption = lbl;
            m_message = lbl;
            m_toolTip = lbl;
        }

        public override bool Enabled
        {
            get
            {
                // All three checks must pass: the extension is found, it is enabled, and
                // FloodAreaExt.LizenzOk is true. The m_enabled flag from OnCreate plays no part.
                FloodAreaExt app = (FloodAreaExt)FloodAreaExt.Application.FindExtensionByName("FloodAreaExtension");

                if (app == null)
                    return false;
                else if (app.State != ESRI.ArcGIS.esriSystem.esriExtensionState.esriESEnabled)
                    return false;
                else if (!FloodAreaExt.LizenzOk)
                    return false;

                return true;
            }
        }
    }
}
