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
public unsafe static void delete_array(void* ptr) {
Marshal.FreeHGlobal((IntPtr)ptr);
}
public unsafe static String InternalAnsiToStringHelper(sbyte* text, long length) {
return Marshal.PtrToStringAnsi((IntPtr)text, (int)length);
}
public unsafe static void copy_assign(std.NativeCopyOps* target, std.NativeCopyOps* source) {
*target = *source;
}
public unsafe static void move_assign(std.NativeMoveOps* target, std.NativeMoveOps* source) {
*target = *source;
}
[DllImport("NCOATools", CallingConvention = CallingConvention.Cdecl)]
public static extern int NCOAToolsInit(int mode);
}
