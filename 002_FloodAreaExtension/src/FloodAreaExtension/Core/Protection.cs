/*
 * Gives managed code access to the protection library's license functions. GetLibrary loads that
 * library once, under a lock, and only after DongleMethods reports a connected dongle.
 * getLicStruct and getNoOfLicenses each fetch the library, look up their export by name and call
 * it through a cdecl delegate. getLicStruct turns every failure into a not-validated result, while
 * getNoOfLicenses lets exceptions reach its caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using UnmanagedLibrary;

namespace FloodAreaExtension.Core
{
    public class Protection
    {
        /// <summary>
        /// Guards the first load, so concurrent callers do not create the library twice.
        /// </summary>
        static readonly object Monitor = new object();
        /// <summary>
        /// Null until a dongle is found. It is volatile because it is read after the lock is
        /// released.
        /// </summary>
        private static volatile UnmanagedLibrary.UnmanagedLibrary lib;

        [DllImport("kernel32.dll")]
        private static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// Both delegates pass the license path as an ANSI string, matching the cdecl exports
        /// looked up by name.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr GetLicStruct([MarshalAs(UnmanagedType.LPStr)] string licenseFile, int licNo);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int GetNoOfLicenses([MarshalAs(UnmanagedType.LPStr)] string licenseFile);

        // thread-safe singleton
        private static UnmanagedLibrary.UnmanagedLibrary GetLibrary()
        {
            lock (Monitor)
            {
                if (lib == null)
                {
                    Utils.Logger.Info("Searching for the correct FloodCore DLL");
                    // Without a dongle, lib stays null and the error box is shown again on every
                    // call, since DongleMethods has already cached the negative answer. Exceptions
                    // from isConnected leave the lock and reach the caller.
                    bool IsConnected = DongleMethods.isConnected();

                    if (IsConnected)
                    {
                        Utils.Logger.Info("Choosing encrypted DLL");
                        lib = new UnmanagedLibrary.UnmanagedLibrary(Utils.PROTECTIONDLL);
                    }
                    else
                    {
                        Utils.Logger.Info("Dongle is not connected, therefor can not run the FloodArea.");
                        Utils.MsgError(FloodAreaExt.ResourceManager.GetString("fng_dongelNotConnected"));
                    }
                }
            }
            return lib;
        }

        [global::System.Security.Permissions.PermissionSet(global::System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        public static LicenseExport getLicStruct(string licenseFile, int licNo)
        {
            try
            {
                Utils.Logger.Debug("A request for the license information was made");
                UnmanagedLibrary.UnmanagedLibrary library = GetLibrary();
                // With a null library this throws. The catch below then returns a licence that
                // could not be validated.
                GetLicStruct funcGetLicStruct = library.GetUnmanagedFunction<GetLicStruct>("getLicStruct");

                // licNo is passed straight through; LicenseCheck asks for number 1.
                IntPtr licPtr = funcGetLicStruct(licenseFile, licNo);
                // PtrToStructure copies the native data into a new LicenseExport according to its
                // declared layout.
                return (LicenseExport)Marshal.PtrToStructure(licPtr, typeof(LicenseExport));
            }
            catch (Exception e)
            {
                Utils.MsgError("Getting error from reading getLicStruct function from Protection dll.");
                Utils.Logger.Error(e.ToString());
                // Every failure is reported to the user and ends with a licence that could not be
                // validated (a default LicenseExport would read as LIC_OK).
                return new LicenseExport { licenseStatus = (int)LicenseStatus.LIC_NOTVALIDATED };
            }
        }

        [global::System.Security.Permissions.PermissionSet(global::System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        public static int getNoOfLicenses(string licenseFile)
        {
            Utils.Logger.Debug("A request for the number of licenses information was made");
            // There is no catch here: with no dongle the library is null, and the lookup below
            // throws to the caller.
            UnmanagedLibrary.UnmanagedLibrary library = GetLibrary();
            GetNoOfLicenses funcGetNoOfLicenses = library.GetUnmanagedFunction<GetNoOfLicenses>("getNoOfLicenses");

            return funcGetNoOfLicenses(licenseFile);
        }
    }
}
