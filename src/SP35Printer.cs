/*
 * Keeps one lazily created SP35 printer object for the whole process, built on the CMSPrinterDLL
 * base class. GetInstance creates and initializes it under a lock and throws a CommonException if
 * Initialize does not return OK. DestroyInstance uninitializes it under the same lock and turns
 * failures into a returned code plus log output. The private constructor records the printer type
 * and sets the base class's 32-bit and 64-bit DLL name fields. The overridden properties report
 * that type as a number and as a string.
 */
using System;
using NLog;       // Required for LogManager static, and Logger instances
using CMSPrinterTypes;
using HSUtils;


namespace SP35PrinterUtility
{
    public class SP35Printer : PrinterInterface.CMSPrinterDLL
    {
        // *****************************************************************************************
        // *************** Singleton Infrastructure ************************************************
        // *****************************************************************************************
        private static Object _singletonGuard = new Object();
        /// <summary>
        /// Holds the single instance. It is null until GetInstance succeeds and null again after
        /// DestroyInstance.
        /// </summary>
        private static SP35Printer _SP35PrinterInstance = null;
        private CMSPrintTypes _printerType;

        public static SP35Printer GetInstance
        {
            get
            {
                // The lock makes concurrent first calls create and initialize only one object.
                lock (_singletonGuard)
                {
                    if (_SP35PrinterInstance == null)
                    {
                        CommonReturnCode rc = CommonReturnCode.OK;
                        // The field is assigned only after Initialize succeeds, so if Initialize fails
                        // and throws, nothing is stored and the next call retries initialization.
                        SP35Printer printer = new SP35Printer();
                        // *** Not required for this printer, but if you have constructor initialization not supported by DLL, put it here
                        rc = printer.Initialize();
                        if (rc != CommonReturnCode.OK)
                            throw new CommonException(SP35Res.INITFAILED, rc);
                        _SP35PrinterInstance = printer;
                    }
                }
                return _SP35PrinterInstance;
            }
        }

        /// <summary>
        /// Returns OK when no instance exists. Otherwise it returns the Unitialize code or an error
        /// code from a caught exception.
        /// </summary>
        public static CommonReturnCode DestroyInstance()
        {
            CommonReturnCode rc = CommonReturnCode.OK;
            lock (_singletonGuard)
            {
                try
                {
                    if (_SP35PrinterInstance != null)
                    {
                        rc = _SP35PrinterInstance.Unitialize();
                        // A non-OK code is thrown here and caught below, so that same code is
                        // logged and then returned.
                        if (rc != CommonReturnCode.OK)
                            throw new CommonException(SP35Res.UNINITFAILED, rc);
                    }
                }
                catch (CommonException ce)
                {
                    string msg = Utilities.__FUNCTION__ + " : Exception occurred - " + ce.Message + ".";
                    rc = ce.returnCode;
                    LogManager.GetCurrentClassLogger()?.Error(msg);
                    Utilities.DebugConsoleEntry(msg, true);
                }
                catch (Exception e)
                {
                    // Any exception other than CommonException has no code of its own, so it is
                    // mapped to this fixed error.
                    rc = CommonReturnCode.ERROR_INVALID_FUNCTION;
                    string msg = Utilities.__FUNCTION__ + " : Exception occurred - " + e.Message + ".";
                    LogManager.GetCurrentClassLogger()?.Error(msg);
                    Utilities.DebugConsoleEntry(msg, true);
                }
                finally
                {
                    // The reference is cleared even when Unitialize failed, so the next
                    // GetInstance builds and initializes a fresh object.
                    _SP35PrinterInstance = null;
                }
            }
            return rc;
        }


        // *****************************************************************************************
        // *************** Unique Constructor with extensions **************************************
        // *****************************************************************************************
        private SP35Printer() : base()
        {
            // Both overridden properties read this value, so GetPrinterType yields
            // (UInt32)CMSPrintTypes.SP35.
            _printerType = CMSPrintTypes.SP35;
            _DLLName32Bit = SP35Res.MAGIPRINT32DLL;
            _DLLName64Bit = SP35Res.MAGIPRINT64DLL;
        }



        // *****************************************************************************************
        // *************** Overridden Implementations **********************************************
        // *****************************************************************************************
        public override UInt32 GetPrinterType { get { return (UInt32)_printerType; } }
        public override string GetPrinterTypeString { get { return _printerType.ToStringValue(); } }

    }
}
