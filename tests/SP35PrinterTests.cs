/*
 * Checks the shared SP35Printer instance: repeated GetInstance calls give one object,
 * DestroyInstance lets the next call build a new one, the type is reported as SP35, and a missing
 * native library makes GetInstance throw. xUnit calls Dispose after each test, so each test starts
 * with no instance.
 */
using System;
using System.IO;
using CMSPrinterTypes;
using SP35PrinterUtility;
using Xunit;

// The tests share the one printer instance, so they stay in this one class and run in turn.
public class SP35PrinterTests : IDisposable
{
    public void Dispose() => SP35Printer.DestroyInstance();

    [Fact]
    public void GetInstanceLoadsTheLibraryAndReturnsTheSharedObject()
    {
        Assert.Same(SP35Printer.GetInstance, SP35Printer.GetInstance);
    }

    [Fact]
    public void DestroyInstanceReleasesAndTheNextGetInstanceBuildsAFreshObject()
    {
        Assert.Equal(CommonReturnCode.OK, SP35Printer.DestroyInstance());
        SP35Printer first = SP35Printer.GetInstance;
        Assert.Equal(CommonReturnCode.OK, SP35Printer.DestroyInstance());
        Assert.NotSame(first, SP35Printer.GetInstance);
    }

    [Fact]
    public void ReportsThePrinterType()
    {
        Assert.Equal((uint)CMSPrintTypes.SP35, SP35Printer.GetInstance.GetPrinterType);
        Assert.Equal("SP35", SP35Printer.GetInstance.GetPrinterTypeString);
    }

    [Fact]
    public void GetInstanceThrowsWithoutTheLibraryAndRetriesOnTheNextCall()
    {
        string dll = Path.Combine(AppContext.BaseDirectory, SP35Res.MAGIPRINT64DLL);
        // Only the 64-bit file is hidden, so this test relies on running in a 64-bit process.
        File.Move(dll, dll + ".hidden");
        try
        {
            CommonException ce = Assert.Throws<CommonException>(() => SP35Printer.GetInstance);
            Assert.Equal(SP35Res.INITFAILED, ce.Message);
            Assert.Equal(CommonReturnCode.ERROR_DLL_NOT_FOUND, ce.returnCode);
            // A second throw shows the failed load kept no instance and is tried again on the next
            // call.
            Assert.Throws<CommonException>(() => SP35Printer.GetInstance);
        }
        finally
        {
            File.Move(dll + ".hidden", dll);
        }
        Assert.NotNull(SP35Printer.GetInstance);
    }
}
