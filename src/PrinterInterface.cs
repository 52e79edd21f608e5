/*
 * Loads a printer's native library from the folder of the assembly holding CMSPrinterDLL, choosing
 * the 64-bit or 32-bit file name that a subclass sets in its protected fields. Initialize and
 * Unitialize bracket the one handle each instance keeps, and subclasses report the printer type as
 * a number and as text.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using CMSPrinterTypes;

namespace PrinterInterface
{
    /// <summary>
    /// Base of the printer plug-ins: loads the printer's native library for the process's bitness.
    /// </summary>
    public abstract class CMSPrinterDLL
    {
        protected string _DLLName32Bit;
        protected string _DLLName64Bit;
        private IntPtr _dllHandle = IntPtr.Zero;

        public CMSPrinterDLL()
        {
        }

        public CommonReturnCode Initialize()
        {
            string dllName = Environment.Is64BitProcess ? _DLLName64Bit : _DLLName32Bit;
            string dllPath = Path.Combine(Path.GetDirectoryName(typeof(CMSPrinterDLL).Assembly.Location), dllName);
            if (!NativeLibrary.TryLoad(dllPath, out _dllHandle))
                return CommonReturnCode.ERROR_DLL_NOT_FOUND;
            return CommonReturnCode.OK;
        }

        public CommonReturnCode Unitialize()
        {
            // A zero handle means nothing is loaded, so calling this before Initialize or a second
            // time frees nothing.
            if (_dllHandle != IntPtr.Zero)
                NativeLibrary.Free(_dllHandle);
            _dllHandle = IntPtr.Zero;
            return CommonReturnCode.OK;
        }

        public abstract UInt32 GetPrinterType { get; }
        public abstract string GetPrinterTypeString { get; }
    }
}
