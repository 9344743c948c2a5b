/*
 * ArcMap command that opens the language selection dialog. It registers in the ArcMap commands
 * category so the FloodArea menu can reference it by ProgId. A click shows the dialog modally and
 * logs any failure. Enabled requires only that the FloodArea extension exists and is enabled, so
 * the language can be chosen even without a valid license.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.SystemUI;
using FloodAreaExtension.Core;
using FloodAreaExtension.Properties;
using FloodAreaExtension.GUI;

namespace FloodAreaExtension.Commands
{
    [Guid("e32c4da5-e118-447d-bca3-20cb9b6a90c4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("FloodAreaExtension.languageCommand")]
    public sealed class languageCommand : CustomCommand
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
            // The braced GUID key, e.g.
            // HKEY_CLASSES_ROOT\CLSID\{e32c4da5-e118-447d-bca3-20cb9b6a90c4}, is what MxCommands
            // registers under the ArcMap commands category.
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
                // The dialog is created without the hosting application and opens at its own
                // default position.
                GUI.lang_Lang lang = new GUI.lang_Lang();
                lang.ShowDialog();
            }
            catch (Exception e)
            {
                // The full exception text, including the stack trace, goes to the log. The click
                // then ends quietly.
                Utils.Logger.Error(e.ToString());
            }
        }

        /// <summary>
        /// Updates Labels of the command according to the actual language.
        /// </summary>
        public override void updateLang()
        {
            // The label is read from the current resource culture, so a repeated call picks up a
            // changed language.
            string lbl = FloodAreaExt.ResourceManager.GetString("menu_ChooseLanguageItem");
            m_caption = lbl;
            m_message = lbl;
            m_toolTip = lbl;
        }

        public override bool Enabled
        {
            get
            {
                // No LizenzOk test here, unlike the analysis commands. A null lookup or a disabled
                // extension gives false.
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
