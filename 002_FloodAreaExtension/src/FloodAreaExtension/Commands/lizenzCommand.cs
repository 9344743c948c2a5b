/*
 * ArcMap command that opens the license dialog. It registers in the ArcMap commands category so
 * the FloodArea menu can list it. A click shows the dialog modally and logs any failure. Enabled
 * does not consult FloodAreaExt.LizenzOk, so this command stays usable while the licensed commands
 * are greyed out.
 */
using System;
using System.Runtime.InteropServices;

using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.ADF.CATIDs;
using FloodAreaExtension.Core;
using FloodAreaExtension.GUI;

namespace FloodAreaExtension.Commands
{
    [Guid("f4a4bbe9-f9e1-42e9-a1de-c5ffe2e6f037")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("FloodAreaExtension.lizenzCommand")]
    public sealed class lizenzCommand : CustomCommand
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
            // e.g. HKEY_CLASSES_ROOT\CLSID\{f4a4bbe9-f9e1-42e9-a1de-c5ffe2e6f037}, the braces
            // coming from the doubled ones in the format string.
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
                // Built without an application reference or a saved window position.
                GUI.lizenz_Lizenz lizenz = new GUI.lizenz_Lizenz();
                lizenz.ShowDialog();
            }
            catch (Exception e)
            {
                // Failures are only logged, so the click ends without an error reaching ArcMap.
                Utils.Logger.Error(e.ToString());
            }
        }

        /// <summary>
        /// Updates Labels of the command according to the actual language.
        /// </summary>
        public override void updateLang()
        {
            // The label uses a resource key outside the menu_ prefix that the other commands read.
            // Caption, message and tooltip all get that text.
            string lbl = FloodAreaExt.ResourceManager.GetString("floodscenelizenz_FloodSceneLizenz");
            m_caption = lbl;
            m_message = lbl;
            m_toolTip = lbl;
        }

        public override bool Enabled
        {
            get
            {
                // The command depends only on the extension being present and enabled. The license
                // state is not tested here.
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
