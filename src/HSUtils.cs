using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace HSUtils
{
    public static class Utilities
    {
        /// <summary>
        /// The name of the calling method, as C's __FUNCTION__ gives.
        /// </summary>
        public static string __FUNCTION__
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new StackFrame(1).GetMethod()?.Name; }
        }

        public static void DebugConsoleEntry(string message, bool isError)
        {
            Debug.WriteLine(message, isError ? "Error" : "Info");
        }
    }
}
