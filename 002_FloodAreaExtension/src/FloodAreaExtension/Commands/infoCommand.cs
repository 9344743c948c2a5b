/*
 * ArcMap command that shows the info dialog modally. It registers in the ArcMap commands category
 * like the other FloodArea commands. Its Enabled check needs only the extension to be present and
 * enabled, with no license test, so it stays available when FloodAreaExt.LizenzOk is false.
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
    [Guid("b1c52ed5-afba-404a-8ed7-1c92a6c73ef6")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("FloodAreaExtension.infoCommand")]
    public sealed class infoCommand : CustomCommand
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
            // Produces the braced CLSID key, e.g.
            // HKEY_CLASSES_ROOT\CLSID\{b1c52ed5-afba-404a-8ed7-1c92a6c73ef6}.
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
                // The dialog takes no application reference, and no saved window position is
                // applied to it.
                GUI.info_Info info = new GUI.info_Info();
                info.ShowDialog();
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed so that a failing dialog does not propagate into
                // ArcMap.
                Utils.Logger.Error(e.ToString());
            }
        }

        /// <summary>
        /// Updates Labels of the command according to the actual language.
        /// </summary>
        public override void updateLang()
        {
            // One localized string serves as caption, message and tooltip. It is refreshed
            // whenever updateLang is called.
            string lbl = FloodAreaExt.ResourceManager.GetString("menu_InfoItem");
            m_caption = lbl;
            m_message = lbl;
            m_toolTip = lbl;
        }

        public override bool Enabled
        {
            get
            {
                // Polled by ArcMap. Only a missing extension or one that is not in the enabled
                // state disables this command.
                FloodAreaExt extension = (FloodAreaExt)FloodAreaExt.Application.FindExtensionByName("FloodAreaExtension");

                if (extension == null)
                    return false;
                else if (extension.State != ESRI.ArcGIS.esriSystem.esriExtensionState.esriESEnabled)
                    return false;

                return true;
            }
        }
    }
}
