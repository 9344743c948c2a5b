/*
 * ArcMap command that opens the animation dialog. Registration writes its CLSID into the ArcMap
 * commands category, so the FloodArea menu can list it by ProgId. A click builds the dialog from
 * the hosting application, restores the window position saved in the metadata config, shows the
 * dialog modally and disposes it. The command is enabled only while the FloodArea extension is
 * found, enabled and licensed.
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
    [Guid("1AC38296-B2DF-4B70-AF87-6B49924C9603")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("FloodAreaExtension.animationCommand")]
    public sealed class animationCommand : CustomCommand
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
            // The doubled braces emit literal braces, e.g.
            // HKEY_CLASSES_ROOT\CLSID\{1ac38296-b2df-4b70-af87-6b49924c9603}.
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
                GUI.animation_Animation animation = new GUI.animation_Animation(m_application);
                if (animation.MApplication == null) return; // Abbruch weil Projekt nicht in Ordnung ist

                // Top and Left are read from keys shared by the FloodArea dialogs. An empty or
                // absent value keeps the form's own position. A non-numeric value makes int.Parse
                // throw, so the catch logs it and the dialog is not shown.
                string winPositionTop = MetaDataConfig.Read("FloodArea/CommonInfo/WinPositionTop");
                if (!string.IsNullOrEmpty(winPositionTop))
                    animation.Top = int.Parse(winPositionTop);

                string winPositionLeft = MetaDataConfig.Read("FloodArea/CommonInfo/WinPositionLeft");
                if (!string.IsNullOrEmpty(winPositionLeft))
                    animation.Left = int.Parse(winPositionLeft);

                animation.ShowDialog();
                // ShowDialog does not dispose a modal form when it closes, so the form is disposed
                // here.
                animation.Dispose();
            }
            catch (Exception e)
            {
                // Every exception from construction, parsing or the dialog is logged and
                // swallowed, so none reaches ArcMap.
                Utils.Logger.Error(e.ToString());
            }
        }

        /// <summary>
        /// Updates Labels of the command according to the actual language.
        /// </summary>
        public override void updateLang()
        {
            // Caption, status-bar message and tooltip share one localized string. A missing
            // resource key gives null for all three.
            string lbl = FloodAreaExt.ResourceManager.GetString("menu_StartAnimationItem");
            m_caption = lbl;
            m_message = lbl;
            m_toolTip = lbl;
        }

        public override bool Enabled
        {
            get
            {
                // The extension is looked up again on each poll. The result depends only on these
                // checks, not on the m_enabled flag set in OnCreate. Example: an enabled extension
                // with LizenzOk false gives false.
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
