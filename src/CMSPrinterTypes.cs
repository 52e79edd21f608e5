using System;

namespace CMSPrinterTypes
{
    public enum CMSPrintTypes
    {
        SP35
    }

    /// <summary>
    /// Return codes, with the values of the Windows error codes of the same names.
    /// </summary>
    public enum CommonReturnCode
    {
        OK = 0,
        ERROR_INVALID_FUNCTION = 1,
        ERROR_DLL_NOT_FOUND = 1157
    }

    public class CommonException : Exception
    {
        public CommonReturnCode returnCode;

        public CommonException(string message, CommonReturnCode rc) : base(message)
        {
            returnCode = rc;
        }
    }

    public static class CMSPrintTypesExtensions
    {
        public static string ToStringValue(this CMSPrintTypes printerType)
        {
            return printerType.ToString();
        }
    }
}
