using System.Runtime.InteropServices;

namespace DalveTix
{
    /// <summary>
    /// A pen service callback: it receives the reported value (0 for the reports whose text is then
    /// read with a GetPen... call).
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate int CallBackFunc(int value);
}
