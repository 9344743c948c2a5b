/*
 * Top-level FloodArea menu for ArcMap. Its constructor lists commands by ProgId in display order,
 * with separators between groups. The framework resolves each ProgId to a registered command,
 * which then applies its own Enabled check and localized caption. The menu itself registers in the
 * ArcMap command-bars category, so the toolbar can host it by ProgId.
 */
using System;
using System.Runtime.InteropServices;

using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using FloodAreaExtension.Core;

namespace FloodAreaExtension.Core
{
    /// <summary>
    /// Summary description for FloodAreaMenu.
    /// </summary>
    [Guid("62166596-57d6-487c-8cd6-b17d709b340c")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("FloodAreaExtension.FloodAreaMenu")]
    public class FloodAreaMenu : BaseMenu
    {
        #region COM Registration Function(s)
        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(System.Type registerType)
        {
            ArcGISCategoryRegistration(registerType);
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(System.Type registerType)
        {
            ArcGISCategoryUnregistration(registerType);
        }

        private static void ArcGISCategoryRegistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            // Registers under command bars, not commands, which lets FloodAreaToolbar add the menu
            // by ProgId.
            MxCommandBars.Register(regKey);
        }
        private static void ArcGISCategoryUnregistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxCommandBars.Unregister(regKey);
        }

        #endregion

        public FloodAreaMenu()
        {
            // Each string must match a command's ProgId attribute, e.g.
            // FloodAreaExtension.memAvailableCommand as declared on memAvailableCommand.
            // BeginGroup puts a separator before the next added item.
            AddItem("FloodAreaExtension.memAvailableCommand");
            BeginGroup();     //Separator

            AddItem("FloodAreaExtension.calculateFloodareaCommand");
            AddItem("FloodAreaExtension.erstellinfoCommand");
            BeginGroup();     //Separator
            AddItem("FloodAreaExtension.animationCommand");
            AddItem("FloodAreaExtension.legendeCommand");
            AddItem("FloodAreaExtension.sumGridValuesCommand");
            AddItem("FloodAreaExtension.fliessrichtungCommand");
            BeginGroup();     //Separator
            AddItem("FloodAreaExtension.languageCommand");
            AddItem("FloodAreaExtension.lizenzCommand");
            AddItem("FloodAreaExtension.infoCommand");
        }

        public override string Caption
        {
            // The caption is a fixed string and is not localized through updateLang like the
            // command labels.
            get { return "FloodArea"; }
        }
        public override string Name
        {
            // Internal identifier of the menu, separate from the caption the user sees.
            get { return "FloodAreaMenu"; }
        }
    }
}
