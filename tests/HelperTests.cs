/*
 * Checks the interop helpers: a wide-string scope copying UTF-16 text, the cleanup order of a
 * marshal context, and native copy and move assignment.
 */
using System.Collections.Generic;
using msclr.interop;
using Xunit;

public unsafe class HelperTests {
/// <summary>
/// Adds its name to a shared log when disposed, so the test can see the disposal order.
/// </summary>
class Entry : System.IDisposable {
public List<string> Log; public string Name;
public void Dispose() { Log.Add(Name); }
}

[Fact]
public void NativeWideStringCopiesUtf16() {
char* text;
using (new NativeWideString(&text, "Zoë Müller")) {
Assert.Equal("Zoë Müller", new string(text));
}
}

[Fact]
public void MarshalContextDisposesEntriesFrontToBack() {
var log = new List<string>();
var context = new marshal_context();
context._clean_up_list.AddLast(new Entry { Log = log, Name = "first" });
// An entry that is not disposable must be skipped without stopping the entries after it.
context._clean_up_list.AddLast("not disposable");
context._clean_up_list.AddLast(new Entry { Log = log, Name = "second" });
context.Dispose();
Assert.Equal(new[] { "first", "second" }, log);
}

[Fact]
public void CopyAndMoveAssignCopyTheSource() {
byte* target = stackalloc byte[1], source = stackalloc byte[1];
*target = 1; *source = 7;
std.NativeCopyOps.CopyAssign((std.NativeCopyOps*)target, (std.NativeCopyOps*)source);
Assert.Equal(7, *target);
*source = 9;
// Changing the source first shows that the move copies its current value.
std.NativeMoveOps.MoveAssign((std.NativeMoveOps*)target, (std.NativeMoveOps*)source);
Assert.Equal(9, *target);
}
}
