/*
 * Base class for the extension's ArcMap commands. The constructor takes category, unique name and
 * bitmap from the concrete subclass's type name, then calls that subclass's updateLang to set its
 * labels. OnCreate keeps the hosting application and enables the command only inside ArcMap.
 * OnClick shows a warning once whenever the shared FloodAreaExt logging flag is set.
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
    public abstract class CustomCommand : BaseCommand, ILanguageUpdateable
    {
        protected internal IApplication m_application = null;

        protected CustomCommand()
        {
            string name = GetType().Name;
            m_category = "FloodAreaExtension";
            m_name = "FloodAreaExtension_" + name;
            try
            {
                // The resource key must equal the subclass name, e.g. animationCommand. A missing
                // entry leaves no bitmap. An entry that is not a Bitmap throws, and the exception
                // is only logged.
                m_bitmap = (System.Drawing.Bitmap)Resources.ResourceManager.GetObject(name);
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception.Message, "Invalid Bitmap");
                Utils.Logger.Error("Could not load image " + name, exception);
            }

            // This virtual call runs the subclass override before the subclass constructor body.
            // Overrides may therefore rely only on static state such as
            // FloodAreaExt.ResourceManager.
            updateLang();
        }

        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;

            // m_application is null when the hook is not an IApplication.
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

            if (FloodAreaExt.IsLoggingBroken)
            {
                Utils.MsgWarning(FloodAreaExt.ResourceManager.GetString("logger_notFound"));
                // Clearing the flag makes the warning appear on one click only, until something
                // raises the flag again.
                FloodAreaExt.IsLoggingBroken = false;
            }
        }

        public abstract void updateLang();
    }
}
