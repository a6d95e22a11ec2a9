/*
 * Lets native buffers and strings be freed together through a marshal_context. NativeWideString
 * copies a managed string into HGlobal memory as UTF-16 and writes that address into the caller's
 * pointer variable. NativeBuffer holds a native array that is released with delete_array.
 * marshal_context keeps objects in _clean_up_list and, when disposed, disposes each IDisposable
 * entry in list order, skipping any entry that is not disposable.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Microsoft.VisualC;
namespace msclr.interop {
internal class context_node_base {
public context_node_base() : base() {
}
public static bool _Needs_Context = true;
}
internal class NativeBuffer : context_node_base, IDisposable {
private unsafe void ReleaseBuffer() {
if (this.@_ptr != null) {
Module1.delete_array((void*)this.@_ptr);
}
}
protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
if (disposing) {
if (this.@_ptr != null) {
Module1.delete_array((void*)this.@_ptr);
}
}
else {
ReleaseBuffer();
}
}
public void Dispose() {
Dispose(true);
GC.SuppressFinalize(this);
}
private unsafe sbyte* @_ptr;
}
internal class NativeWideString : context_node_base, IDisposable {
/// <summary>
/// The caller's pointer aims into the HGlobal block, so it is valid only until this object is
/// disposed.
/// </summary>
public unsafe NativeWideString(char** _to_object, string _from_object) : base() {
this.@_ip = Marshal.StringToHGlobalUni(_from_object);
*_to_object = (char*)_ip.ToPointer();
}
private void ReleaseString() {
if (this.@_ip != IntPtr.Zero) {
Marshal.FreeHGlobal(this.@_ip);
}
}
protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
if (disposing) {
if (this.@_ip != IntPtr.Zero) {
Marshal.FreeHGlobal(this.@_ip);
}
}
else {
ReleaseString();
}
}
public void Dispose() {
Dispose(true);
GC.SuppressFinalize(this);
}
private IntPtr @_ip;
}
internal class marshal_context: IDisposable {
internal readonly LinkedList<Object> @_clean_up_list = new LinkedList<Object>();
public marshal_context() : base() {
}
private void DisposeAll() {
IEnumerator<object> enumerator;
enumerator = _clean_up_list.GetEnumerator();
// Calling MoveNext before the loop skips an empty list without reading Current.
if (enumerator.MoveNext()) {
do {
System.IDisposable iDispose = enumerator.Current as System.IDisposable;
if (iDispose != null) {
iDispose.Dispose();
}
}
while (enumerator.MoveNext());
}
}
protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
if (disposing) {
DisposeAll();
}
}
public void Dispose() {
Dispose(true);
GC.SuppressFinalize(this);
}
}
}
