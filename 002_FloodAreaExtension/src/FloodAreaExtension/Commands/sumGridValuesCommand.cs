/*
 * ArcMap command that opens the grid-value summation dialog. It registers in the ArcMap commands
 * category for lookup by ProgId. A click passes the hosting application, restores the shared saved
 * window position, shows the dialog modally and disposes it. The command is enabled only while the
 * FloodArea extension is found, enabled and FloodAreaExt.LizenzOk is true.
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
    [Guid("166565f9-a978-4078-8487-aa448c0e8b29")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("FloodAreaExtension.sumGridValuesCommand")]
    public sealed class sumGridValuesCommand : CustomCommand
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
            // Gives e.g. HKEY_CLASSES_ROOT\CLSID\{166565f9-a978-4078-8487-aa448c0e8b29}, the key
            // MxCommands registers and removes.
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
                // Takes the IApplication captured in OnCreate, null if the hook was not an
                // IApplication.
                GUI.sumgridvalues_SumGridValues summGridValues = new GUI.sumgridvalues_SumGridValues(m_application);

                // Both coordinates are optional and read separately, so only Top or only Left may
                // be restored. A non-numeric stored value throws from int.Parse, and the catch
                // logs it before the dialog is shown.
                string winPositionTop = MetaDataConfig.Read("FloodArea/CommonInfo/WinPositionTop");
                if (!string.IsNullOrEmpty(winPositionTop))
                    summGridValues.Top = int.Parse(winPositionTop);

                string winPositionLeft = MetaDataConfig.Read("FloodArea/CommonInfo/WinPositionLeft");
                if (!string.IsNullOrEmpty(winPositionLeft))
                    summGridValues.Left = int.Parse(winPositionLeft);

                summGridValues.ShowDialog();
                // Disposed explicitly because a modal form stays undisposed after ShowDialog
                // returns.
                summGridValues.Dispose();
            }
            catch (Exception e)
            {
                // The exception is logged in full and not rethrown to ArcMap.
                Utils.Logger.Error(e.ToString());
            }
        }

        /// <summary>
        /// Updates Labels of the command according to the actual language.
        /// </summary>
        public override void updateLang()
        {
            // One localized string is used for caption, status message and tooltip.
            string lbl = FloodAreaExt.ResourceManager.GetString("menu_SummGridValuesItem");
            m_caption = lbl;
            m_message = lbl;
            m_toolTip = lbl;
        }

        public override bool Enabled
        {
            get
            {
                // Re-evaluated on every poll. Any one of a missing extension, a non-enabled state
                // or a false LizenzOk disables the command.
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
