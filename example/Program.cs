// Plays the host's part: gets the SP35 printer, reports its type and releases it.
using System;
using CMSPrinterTypes;
using SP35PrinterUtility;

try
{
    SP35Printer printer = SP35Printer.GetInstance;
    Console.WriteLine(printer.GetPrinterType);
    Console.WriteLine(printer.GetPrinterTypeString);
}
catch (CommonException ce)
{
    Console.WriteLine(ce.Message + " : " + ce.returnCode);
}
Console.WriteLine(SP35Printer.DestroyInstance());
