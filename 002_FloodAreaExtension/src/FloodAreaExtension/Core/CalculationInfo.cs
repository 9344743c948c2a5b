/*
 * Holds the status that StartCalculation hands to the UDP listener, plus a separate block of
 * unmanaged memory filled from a CalculationStatus whose lastOutputFiles is a string of asterisks;
 * the finalizer destroys that marshaled structure and frees the block.
 */
using System;
using System.Runtime.InteropServices;

namespace FloodAreaExtension.Core
{
    public class CalculationInfo
    {
        public CalculationStatus calcStatus;
        readonly IntPtr _status;

        public CalculationInfo()
        {
            calcStatus = new CalculationStatus();

            CalculationStatus cstat = new CalculationStatus
            {
                lastOutputFiles = new string('*', 1536)
            };
            _status = Marshal.AllocHGlobal(Marshal.SizeOf(cstat));
            Marshal.StructureToPtr(cstat, _status, false);
        }
        ~CalculationInfo()
        {

            Marshal.DestroyStructure(_status, typeof(CalculationStatus));
            Marshal.FreeHGlobal(_status);
        }
    }
}
