/*
 * Switches the extension's display language. Apply maps a ByName value to a CultureInfo, stores it
 * in FloodAreaExt.Lang and on the current thread, and records it in CurrentCulture. When asked, it
 * also tells each listed command to refresh its text and saves the choice in the metadata store.
 * FloodAreaExt.ResourceManager later reapplies Lang to whichever thread reads resources. Errors
 * inside Apply are logged, never thrown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using ESRI.ArcGIS.Framework;
using log4net;

namespace FloodAreaExtension.Core
{
    internal class Culture
    {
        /// <summary>
        /// Member names are the stored form: Apply writes culture.ToString() and
        /// FloodAreaExt.Startup parses it back case-insensitively. Renaming a member makes existing
        /// saved settings unreadable.
        /// </summary>
        internal enum ByName
        {
            English,
            German,
            Spanish,
            Hungary,
            Italian,
            French,
            Chinese,
        }

        /// <summary>
        /// Used here only in the log message of the unrecognized branch.
        /// </summary>
        internal static Culture.ByName DefaultCulture
        {
            get
            {
                return Culture.ByName.English;
            }
        }

        /// <summary>
        /// Updated only after the thread culture has been set, so an exception while creating or
        /// applying the culture keeps the previous value.
        /// </summary>
        internal static Culture.ByName CurrentCulture { get; private set; }

        /// <summary>
        /// Private, so the class is used only through its static members.
        /// </summary>
        private Culture()
        {
        }
        /// <summary>
        /// Each defined member has its own branch. The final else is reachable only with an integer
        /// cast to ByName outside the defined members, e.g. a stored numeric string such as "99"
        /// parsed by Startup.
        /// </summary>
        internal static void Apply(Culture.ByName culture, bool updateCommandbars = true)
        {
            try
            {
                if (culture == Culture.ByName.English)
                {
                    FloodAreaExt.Lang = new CultureInfo("en-US");
                }
                else if (culture == Culture.ByName.German)
                {
                    FloodAreaExt.Lang = new CultureInfo("de-DE");
                }
                else if (culture == Culture.ByName.Spanish)
                {
                    FloodAreaExt.Lang = new CultureInfo("es-ES");
                }
                else if (culture == Culture.ByName.Hungary)
                {
                    FloodAreaExt.Lang = new CultureInfo("hu-HU");
                }
                else if (culture == Culture.ByName.Italian)
                {
                    FloodAreaExt.Lang = new CultureInfo("it-IT");
                }
                else if (culture == Culture.ByName.French)
                {
                    FloodAreaExt.Lang = new CultureInfo("fr-FR");
                }
                else if (culture == Culture.ByName.Chinese)
                {
                    FloodAreaExt.Lang = new CultureInfo("zh-CN");
                }
                else
                {
                    Utils.Logger.Error(
                        "Culture was not recognized (" + culture.ToString() +
                        ")! Setting culture to default value (" + DefaultCulture.ToString() + ").");
                }

                // Only the UI culture changes, which is what ResourceManager uses for lookups; the
                // thread's formatting culture is left as is.
                Thread.CurrentThread.CurrentUICulture = FloodAreaExt.Lang;

                Culture.CurrentCulture = culture;
                // With false, as Startup passes, the method stops here, so neither the commands
                // nor the saved Language value are touched.
                if (!updateCommandbars)
                {
                    return;
                }

                // A command that should follow language changes must be listed here by its
                // identifier.
                List<string> commandBarNames = new List<string>();
                commandBarNames.Add("FloodAreaExtension_memAvailableCommand");
                commandBarNames.Add("FloodAreaExtension_sumGridValuesCommand");
                commandBarNames.Add("FloodAreaExtension_animationCommand");
                commandBarNames.Add("FloodAreaExtension_calculateFloodareaCommand");
                commandBarNames.Add("FloodAreaExtension_erstellinfoCommand");
                commandBarNames.Add("FloodAreaExtension_fliessrichtungCommand");
                commandBarNames.Add("FloodAreaExtension_infoCommand");
                commandBarNames.Add("FloodAreaExtension_languageCommand");
                commandBarNames.Add("FloodAreaExtension_legendeCommand");
                commandBarNames.Add("FloodAreaExtension_lizenzCommand");

                foreach (string commandBarName in commandBarNames)
                {
                    // A missing item is logged and the loop moves on to the next identifier.
                    var commandBar = FloodAreaExt.Application.Document.CommandBars.Find(commandBarName, false, false);
                    if (commandBar == null)
                    {
                        Utils.Logger.Error("Unable to find command bar " + commandBarName);
                    }
                    else
                    {
                        // Only commands that implement ILanguageUpdateable are refreshed; any
                        // other command is logged.
                        var updateable = commandBar.Command as ILanguageUpdateable;
                        if (updateable != null)
                        {
                            updateable.updateLang();
                        }
                        else
                        {
                            Utils.Logger.Error("Unable to update language for command bar " + commandBarName);
                        }
                    }
                }

                // Saved only after the loop, so an exception thrown earlier leaves the previously
                // stored language in place.
                MetaDataConfig.Write("FloodArea/CommonInfo/Language", culture.ToString());
            }
            catch (System.Exception ex)
            {
                Utils.Logger.Error(ex.ToString());
            }
        }
    }
}
