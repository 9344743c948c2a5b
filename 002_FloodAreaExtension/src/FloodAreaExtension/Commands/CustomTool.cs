/*
 * Base class for the extension's ArcMap tools, set up like the command base. Name, category and
 * bitmap come from the concrete type name. updateLang fills the labels during construction, and
 * tools are enabled only when hosted by ArcMap. OnClick warns once through a static flag of its
 * own.
 */
using System;
using System.Diagnostics;
using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.SystemUI;
using FloodAreaExtension.Core;
using FloodAreaExtension.Properties;
using Utils = FloodAreaExtension.Core.Utils;

namespace FloodAreaExtension.Commands
{
    public abstract class CustomTool : BaseTool, ILanguageUpdateable
    {
        protected internal IApplication m_application = null;
        /// <summary>
        /// Static, so one flag is shared by every CustomTool subclass. It is a different field from
        /// FloodAreaExt.IsLoggingBroken, which CustomCommand reads.
        /// </summary>
        internal static bool isLoggingBroken = false;
        protected CustomTool()
        {
            string name = GetType().Name;
            m_category = "FloodAreaExtension";
            m_name = "FloodAreaExtension_" + name;
            try
            {
                m_bitmap = (System.Drawing.Bitmap)Resources.ResourceManager.GetObject(name);
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception.Message, "Invalid Bitmap");
                Utils.Logger.Error("Could not load image " + name, exception);
            }

            // Runs the subclass override before the subclass constructor body has executed.
            updateLang();
        }

        public override void OnCreate(object hook)
        {
            // A null hook returns early and leaves m_application null and m_enabled unchanged.
            if (hook == null)
                return;

            m_application = hook as IApplication;
            if (hook is IMxApplication)
            {
                m_enabled = true;
            }
            else
            {
                m_enabled = false;
            }
        }

        public override void OnClick()
        {
            base.OnClick();

            if (isLoggingBroken)
            {
                Utils.MsgWarning(FloodAreaExt.ResourceManager.GetString("logger_notFound"));
                // Cleared after the warning, so later clicks stay silent until the flag is set
                // again.
                isLoggingBroken = false;
            }
        }

        public abstract void updateLang();
    }
}
