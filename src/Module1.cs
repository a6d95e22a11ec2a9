using System;
using System.Runtime.InteropServices;
/// <summary>
/// The module's global functions: native allocation, text marshalling, the std copy and move helpers
/// and the toolkit's entry point.
/// </summary>
internal static class Module1 {
public unsafe static void* @new(uint size) {
return Marshal.AllocHGlobal((IntPtr)size).ToPointer();
}
public unsafe static void delete(void* ptr) {
Marshal.FreeHGlobal((IntPtr)ptr);
}
public unsafe static void nz(void* ptr) {
Marshal.FreeHGlobal((IntPtr)ptr);
}
public unsafe static String mv(sbyte* text, sbyte* length) {
return Marshal.PtrToStringAnsi((IntPtr)text, (int)length);
}
public unsafe static void lz(std.NativeCopyOps* i, std.NativeCopyOps* s) {
*i = *s;
}
public unsafe static void ov(std.NativeMoveOps* i, std.NativeMoveOps* s) {
*i = *s;
}
[DllImport("NCOATools", CallingConvention = CallingConvention.Cdecl)]
public static extern int NCOAToolsInit(int mode);
}
