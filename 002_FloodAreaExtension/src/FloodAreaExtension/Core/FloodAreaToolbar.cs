/*
 * ArcMap toolbar whose single item is the FloodArea menu, added by ProgId. It registers in the
 * command-bars category so ArcMap can list and show it. Every FloodArea command is reached through
 * that menu.
 */
using System;
using System.Runtime.InteropServices;

using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using  FloodAreaExtension.Commands;

namespace FloodAreaExtension.Core
{
    /// <summary>
    /// Summary description for FloodAreaToolbar.
    /// </summary>
    [Guid("567ddf85-ffae-4151-9003-7539db685c36")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("FloodAreaExtension.FloodAreaToolbar")]
    public sealed class FloodAreaToolbar : BaseToolbar
    {
        #region COM Registration Function(s)
        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            ArcGISCategoryRegistration(registerType);
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            ArcGISCategoryUnregistration(registerType);
        }

        private static void ArcGISCategoryRegistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            // Same command-bars category as the menu, so ArcMap offers this class as a toolbar.
            MxCommandBars.Register(regKey);
        }
        private static void ArcGISCategoryUnregistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxCommandBars.Unregister(regKey);
        }
        #endregion


        public FloodAreaToolbar()
        {
            // Must equal the ProgId attribute on FloodAreaMenu. The toolbar holds nothing else.
            AddItem("FloodAreaExtension.FloodAreaMenu");
        }

        public override string Caption
        {
            // The visible title, a fixed string that differs from Name.
            get { return "FloodAreaHPC11"; }
        }

        public override string Name
        {
            // Identifier ArcMap uses for the toolbar, independent of Caption.
            get { return "FloodAreaToolbar"; }
        }
    }
}
