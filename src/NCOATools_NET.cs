/*
 * Wraps native NCOA toolkit records for managed callers. NCOA_API runs the native initializer when
 * constructed. NCOACustomerData and NCOADisplayInfo each allocate a fixed-size native block and
 * zero the first byte of every text field, so each field reads as empty until native code fills
 * it. Their getters return fields as read-only strings: each scans from the field's byte offset to
 * its zero terminator and converts that many ANSI bytes through
 * Module1.InternalAnsiToStringHelper. Dispose(true) frees the block, and getters must not be
 * called after that because the pointer still refers to the freed memory.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Microsoft.VisualC;
using msclr.interop;
namespace NCOATools_NET {
public class NCOA_API: IDisposable {
public unsafe NCOA_API() : base() {
// Calls the native initializer with argument 0 once per instance. Dispose does nothing, so this
// setup is not undone when the object is disposed.
Module1.NCOAToolsInit(0);
}
/// <summary>
/// Empty because this object owns no native memory of its own.
/// </summary>
protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
}
public void Dispose() {
Dispose(true);
GC.SuppressFinalize(this);
}
}
public class NCOACustomerData : IDisposable {
public unsafe NCOACustomerData() {
void* ptr;
// Allocates 460 bytes for the customer record. Text fields start at offsets 0, 50, 130, 180, 230,
// 280, 360 and 410. For example, the field at 50 has 80 bytes before the next field, and its
// terminator must fall inside that span.
ptr = Module1.@new(460);
var customer = (CToolkit.NCOACustomerData*)ptr;
// The zero writes that follow let every getter return an empty string on a fresh object.
this.@_pCustomer = customer;
*(sbyte*)ptr = 0;
*(sbyte*)((IntPtr)ptr + 50) = 0;
*(sbyte*)((IntPtr)ptr + 130) = 0;
*(sbyte*)((IntPtr)ptr + 180) = 0;
*(sbyte*)((IntPtr)ptr + 230) = 0;
*(sbyte*)((IntPtr)ptr + 280) = 0;
*(sbyte*)((IntPtr)ptr + 360) = 0;
*(sbyte*)((IntPtr)ptr + 410) = 0;
}
public unsafe String listProcessorName {
get {
if (this.@_pCustomer == null) {
return null;
}
// Works like strlen: the pointer advances until it reaches a zero byte. The difference is then the
// byte count without the terminator, for example 0 for an empty field or 5 for "Smith".
sbyte* pointer;
pointer = (sbyte*)this.@_pCustomer;
if (*pointer != 0) {
do {
pointer = pointer + 1;
}
while (*pointer != 0);
}
var length = pointer - (sbyte*)this.@_pCustomer;
return Module1.InternalAnsiToStringHelper((sbyte*)this.@_pCustomer, length);
}
}
/// <summary>
/// Reads the text at offset 50 in the same way as listProcessorName.
/// </summary>
public unsafe String listProcessorStreet {
get {
if ((sbyte*)this.@_pCustomer + 50 == null) {
return null;
}
sbyte* pointer;
pointer = (sbyte*)this.@_pCustomer + 50;
if (*pointer != 0) {
do {
pointer = pointer + 1;
}
while (*pointer != 0);
}
var length = pointer - ((sbyte*)this.@_pCustomer + 50);
return Module1.InternalAnsiToStringHelper((sbyte*)this.@_pCustomer + 50, length);
}
}
public unsafe String listProcessorLastLine {
get {
if ((sbyte*)this.@_pCustomer + 130 == null) {
return null;
}
sbyte* pointer;
pointer = (sbyte*)this.@_pCustomer + 130;
if (*pointer != 0) {
do {
pointer = pointer + 1;
}
while (*pointer != 0);
}
var length = pointer - ((sbyte*)this.@_pCustomer + 130);
return Module1.InternalAnsiToStringHelper((sbyte*)this.@_pCustomer + 130, length);
}
}
public unsafe String listProcessorPhone {
get {
if ((sbyte*)this.@_pCustomer + 180 == null) {
return null;
}
sbyte* pointer;
pointer = (sbyte*)this.@_pCustomer + 180;
if (*pointer != 0) {
do {
pointer = pointer + 1;
}
while (*pointer != 0);
}
var length = pointer - ((sbyte*)this.@_pCustomer + 180);
return Module1.InternalAnsiToStringHelper((sbyte*)this.@_pCustomer + 180, length);
}
}
/// <summary>
/// The mailer fields at offsets 230, 280, 360 and 410 follow the same pattern as the list processor
/// fields.
/// </summary>
public unsafe String mailerName {
get {
if ((sbyte*)this.@_pCustomer + 230 == null) {
return null;
}
sbyte* pointer;
pointer = (sbyte*)this.@_pCustomer + 230;
if (*pointer != 0) {
do {
pointer = pointer + 1;
}
while (*pointer != 0);
}
var length = pointer - ((sbyte*)this.@_pCustomer + 230);
return Module1.InternalAnsiToStringHelper((sbyte*)this.@_pCustomer + 230, length);
}
}
public unsafe String mailerStreet {
get {
if ((sbyte*)this.@_pCustomer + 280 == null) {
return null;
}
sbyte* pointer;
pointer = (sbyte*)this.@_pCustomer + 280;
if (*pointer != 0) {
do {
pointer = pointer + 1;
}
while (*pointer != 0);
}
var length = pointer - ((sbyte*)this.@_pCustomer + 280);
return Module1.InternalAnsiToStringHelper((sbyte*)this.@_pCustomer + 280, length);
}
}
public unsafe String mailerLastLine {
get {
if ((sbyte*)this.@_pCustomer + 360 == null) {
return null;
}
sbyte* pointer;
pointer = (sbyte*)this.@_pCustomer + 360;
if (*pointer != 0) {
do {
pointer = pointer + 1;
}
while (*pointer != 0);
}
var length = pointer - ((sbyte*)this.@_pCustomer + 360);
return Module1.InternalAnsiToStringHelper((sbyte*)this.@_pCustomer + 360, length);
}
}
public unsafe String mailerPhone {
get {
if ((sbyte*)this.@_pCustomer + 410 == null) {
return null;
}
sbyte* pointer;
pointer = (sbyte*)this.@_pCustomer + 410;
if (*pointer != 0) {
do {
pointer = pointer + 1;
}
while (*pointer != 0);
}
var length = pointer - ((sbyte*)this.@_pCustomer + 410);
return Module1.InternalAnsiToStringHelper((sbyte*)this.@_pCustomer + 410, length);
}
}
/// <summary>
/// Releases the record only on explicit disposal. With disposing false, nothing is freed.
/// </summary>
protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
if (disposing) {
Module1.delete((void*)this.@_pCustomer);
}
}
public void Dispose() {
Dispose(true);
GC.SuppressFinalize(this);
}
/// <summary>
/// Pointer to the customer record owned by this object. The constructor sets it, and Dispose(true)
/// frees it.
/// </summary>
internal unsafe CToolkit.NCOACustomerData* @_pCustomer;
}
public class NCOADisplayInfo : IDisposable {
public unsafe NCOADisplayInfo() {
void* ptr;
// Allocates 484 bytes for the display record. It holds six text fields at offsets 0, 80, 160, 240,
// 320 and 400, each with 80 bytes before the next, plus a 4-byte int at 480 that accountValid
// reads.
ptr = Module1.@new(484);
var info = (CToolkit.NCOADisplayInfo*)ptr;
this.@_pInfo = info;
*(sbyte*)ptr = 0;
*(sbyte*)((IntPtr)ptr + 80) = 0;
*(sbyte*)((IntPtr)ptr + 160) = 0;
*(sbyte*)((IntPtr)ptr + 240) = 0;
*(sbyte*)((IntPtr)ptr + 320) = 0;
*(sbyte*)((IntPtr)ptr + 400) = 0;
}
public unsafe String licenseKey {
get {
if (this.@_pInfo == null) {
return null;
}
sbyte* pointer;
pointer = (sbyte*)this.@_pInfo;
if (*pointer != 0) {
do {
pointer = pointer + 1;
}
while (*pointer != 0);
}
var length = pointer - (sbyte*)this.@_pInfo;
return Module1.InternalAnsiToStringHelper((sbyte*)this.@_pInfo, length);
}
}
public unsafe String PAFName {
get {
if ((sbyte*)this.@_pInfo + 80 == null) {
return null;
}
sbyte* pointer;
pointer = (sbyte*)this.@_pInfo + 80;
if (*pointer != 0) {
do {
pointer = pointer + 1;
}
while (*pointer != 0);
}
var length = pointer - ((sbyte*)this.@_pInfo + 80);
return Module1.InternalAnsiToStringHelper((sbyte*)this.@_pInfo + 80, length);
}
}
public unsafe String userName {
get {
if ((sbyte*)this.@_pInfo + 160 == null) {
return null;
}
sbyte* pointer;
pointer = (sbyte*)this.@_pInfo + 160;
if (*pointer != 0) {
do {
pointer = pointer + 1;
}
while (*pointer != 0);
}
var length = pointer - ((sbyte*)this.@_pInfo + 160);
return Module1.InternalAnsiToStringHelper((sbyte*)this.@_pInfo + 160, length);
}
}
/// <summary>
/// Returns the stored text as it is, without parsing it into a number.
/// </summary>
public unsafe String creditsRemaining {
get {
if ((sbyte*)this.@_pInfo + 240 == null) {
return null;
}
sbyte* pointer;
pointer = (sbyte*)this.@_pInfo + 240;
if (*pointer != 0) {
do {
pointer = pointer + 1;
}
while (*pointer != 0);
}
var length = pointer - ((sbyte*)this.@_pInfo + 240);
return Module1.InternalAnsiToStringHelper((sbyte*)this.@_pInfo + 240, length);
}
}
public unsafe String lastUsedDate {
get {
if ((sbyte*)this.@_pInfo + 320 == null) {
return null;
}
sbyte* pointer;
pointer = (sbyte*)this.@_pInfo + 320;
if (*pointer != 0) {
do {
pointer = pointer + 1;
}
while (*pointer != 0);
}
var length = pointer - ((sbyte*)this.@_pInfo + 320);
return Module1.InternalAnsiToStringHelper((sbyte*)this.@_pInfo + 320, length);
}
}
public unsafe String expirationDate {
get {
if ((sbyte*)this.@_pInfo + 400 == null) {
return null;
}
sbyte* pointer;
pointer = (sbyte*)this.@_pInfo + 400;
if (*pointer != 0) {
do {
pointer = pointer + 1;
}
while (*pointer != 0);
}
var length = pointer - ((sbyte*)this.@_pInfo + 400);
return Module1.InternalAnsiToStringHelper((sbyte*)this.@_pInfo + 400, length);
}
}
public unsafe bool accountValid {
[return: MarshalAs(UnmanagedType.U1)]
get {
// Only the exact value 1 gives true, and any other value gives false. The constructor does not set
// this int, so its value depends on what native code writes there.
if (*(int*)((sbyte*)this.@_pInfo + 480) == 1) {
return true;
}
return false;
}
}
protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
if (disposing) {
Module1.delete((void*)this.@_pInfo);
}
}
public void Dispose() {
Dispose(true);
GC.SuppressFinalize(this);
}
/// <summary>
/// Pointer to the display record owned by this object. The constructor sets it, and Dispose(true)
/// frees it.
/// </summary>
internal unsafe CToolkit.NCOADisplayInfo* @_pInfo;
}
}
