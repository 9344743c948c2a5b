using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace UnmanagedLibrary
{
    /// <summary>
    /// A native library loaded with LoadLibrary for the lifetime of this object; its functions
    /// are handed out as delegates.
    /// </summary>
    public sealed class UnmanagedLibrary : IDisposable
    {
        private IntPtr handle;

        public UnmanagedLibrary(string fileName)
        {
            handle = NativeMethods.LoadLibrary(fileName);
            if (handle == IntPtr.Zero)
            {
                int error = Marshal.GetLastWin32Error();
                throw new DllNotFoundException(fileName + ": " + NativeMethods.GetErrorMessage(error));
            }
        }

        /// <summary>The named function as a delegate, or null when the library has no such function.</summary>
        public TDelegate GetUnmanagedFunction<TDelegate>(string functionName) where TDelegate : class
        {
            IntPtr p = NativeMethods.GetProcAddress(handle, functionName);
            if (p == IntPtr.Zero)
                return null;
            return (TDelegate)(object)Marshal.GetDelegateForFunctionPointer(p, typeof(TDelegate));
        }

        public void Dispose()
        {
            if (handle != IntPtr.Zero)
            {
                NativeMethods.FreeLibrary(handle);
                handle = IntPtr.Zero;
            }
        }
    }

    internal static class NativeMethods
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern IntPtr LoadLibrary(string fileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr GetProcAddress(IntPtr module, string procName);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool FreeLibrary(IntPtr module);

        /// <summary>The system's text for a Win32 error code.</summary>
        internal static string GetErrorMessage(int errorCode)
        {
            return new Win32Exception(errorCode).Message;
        }
    }
}
