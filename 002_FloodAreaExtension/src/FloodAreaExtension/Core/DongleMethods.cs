/*
 * Reports whether the hardware dongle is present by loading the native library named in
 * Utils.DONGELDLL, calling its exported isConnected function and unloading the library again. The
 * first successful answer is cached in a static field and returned on every later call without
 * touching native code. If loading, lookup or unloading fails, the method logs and throws, the
 * cache stays unset, and the next call tries again.
 */
using System.Runtime.InteropServices;
using System;
using UnmanagedLibrary;

namespace FloodAreaExtension.Core
{
    public static class DongleMethods
    {
        /// <summary>
        /// Written only after the native call and the unload have both succeeded.
        /// </summary>
        private static int connected = -1; //-1 = not loaded, 0 = not connected, 1 = connected

        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibrary(string dllToLoad);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);

        [DllImport("kernel32.dll")]
        private static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// Must match the export's cdecl signature. A bool return is marshalled by default as a
        /// 4-byte Win32 BOOL.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool IsConnected();

        public static bool isConnected()
        {
            if (connected == -1)
            {
                // Load the library
                Utils.Logger.Debug("Loading DongleProt.dll...");
                // Unless Utils.DONGELDLL holds a full path, Windows resolves the name through its
                // normal DLL search order.
                IntPtr libraryPointer = LoadLibrary(Utils.DONGELDLL);
                if (libraryPointer == IntPtr.Zero)
                {
                    Utils.Logger.Fatal("Unable to find DLL!\n" + Environment.StackTrace);
                    Utils.Logger.Fatal("DLL Loading Error: " + Marshal.GetLastWin32Error() + "\nError Message: " + NativeMethods.GetErrorMessage(Marshal.GetLastWin32Error()));
                    throw new DllNotFoundException();
                }

                // Get the function pointer
                IntPtr funcPtr = GetProcAddress(libraryPointer, "isConnected");
                if (funcPtr == IntPtr.Zero)
                {
                    Utils.Logger.Fatal("GetProcAddress Error: " + Marshal.GetLastWin32Error() + "\nError Message: " + NativeMethods.GetErrorMessage(Marshal.GetLastWin32Error()));
                    Utils.Logger.Fatal("Unable to find entry point for function isConnected at\n" + Environment.StackTrace);
                    throw new EntryPointNotFoundException();
                }

                // The delegate is built and invoked before FreeLibrary, because the function
                // pointer is no longer usable once the library is unloaded.
                bool ret = ((IsConnected)Marshal.GetDelegateForFunctionPointer(
                        funcPtr, typeof(IsConnected)))();
                Utils.Logger.Debug("Dongle connected: " + ret.ToString() + ", unloading DongleProt.dll...");
                // Unload the library
                bool unloadResult = FreeLibrary(libraryPointer);
                // An unload failure throws even though ret is already known, so that answer is not
                // cached.
                if (!unloadResult)
                {
                    Utils.Logger.Fatal("Unable to unload library! at\n" + Environment.StackTrace);
                    throw new System.ApplicationException("Unable to unload library!");
                }
                connected = ret ? 1 : 0;
                return ret;
            }
            else
            {
                // Cached path: 1 gives true and 0 gives false.
                return (connected == 1);
            }
        }
    }
}
