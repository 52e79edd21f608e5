/*
 * Holds the SP35 failure messages and the file names of the 32-bit and 64-bit native libraries.
 */
namespace SP35PrinterUtility
{
    public static class SP35Res
    {
        public const string INITFAILED = "SP35 printer initialization failed";
        public const string UNINITFAILED = "SP35 printer uninitialization failed";
        public const string MAGIPRINT32DLL = "MagiPrint32.dll";
        public const string MAGIPRINT64DLL = "MagiPrint64.dll";
    }
}
