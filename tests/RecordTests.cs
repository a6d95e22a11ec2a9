/*
 * Writes ASCII text straight into the native buffers of the record wrappers at fixed offsets and
 * reads it back through their properties. Fields start empty, and the account flag reads as valid
 * only when it holds 1.
 */
using System.Runtime.InteropServices;
using NCOATools_NET;
using Xunit;

public unsafe class RecordTests {
// Writes zero-terminated text into a native record, as the toolkit fills it.
static void Write(void* record, int offset, string text) {
// The appended terminator ends each field where its text ends, so "Field 3" writes 8 bytes.
byte[] bytes = System.Text.Encoding.ASCII.GetBytes(text + "\0");
Marshal.Copy(bytes, 0, (System.IntPtr)((byte*)record + offset), bytes.Length);
}

[Fact]
public void CustomerFieldsReadTheirOwnText() {
using (var customer = new NCOACustomerData()) {
var fields = new System.Func<string>[] { () => customer.listProcessorName, () => customer.listProcessorStreet,
() => customer.listProcessorLastLine, () => customer.listProcessorPhone, () => customer.mailerName,
() => customer.mailerStreet, () => customer.mailerLastLine, () => customer.mailerPhone };
// The gaps of 50 and 80 bytes between starts, plus 50 after offset 410, fill the 460-byte record.
int[] offsets = { 0, 50, 130, 180, 230, 280, 360, 410 };
foreach (var field in fields) Assert.Equal("", field());
for (int i = 0; i < offsets.Length; i++) Write(customer._pCustomer, offsets[i], "Field " + i);
for (int i = 0; i < offsets.Length; i++) Assert.Equal("Field " + i, fields[i]());
}
}

[Fact]
public void DisplayInfoFieldsAndAccountFlag() {
using (var info = new NCOADisplayInfo()) {
var fields = new System.Func<string>[] { () => info.licenseKey, () => info.PAFName, () => info.userName,
() => info.creditsRemaining, () => info.lastUsedDate, () => info.expirationDate };
foreach (var field in fields) Assert.Equal("", field());
for (int i = 0; i < fields.Length; i++) Write(info._pInfo, i * 80, "Info " + i);
for (int i = 0; i < fields.Length; i++) Assert.Equal("Info " + i, fields[i]());
// After six 80-byte text fields, the flag is the int at byte 480, which fills the 484-byte record.
int* flag = (int*)((byte*)info._pInfo + 480);
*flag = 1;
Assert.True(info.accountValid);
*flag = 0;
Assert.False(info.accountValid);
*flag = 2;
Assert.False(info.accountValid);
}
}

[Fact]
public void ToolkitOpensAndCloses() {
using (new NCOA_API()) {
}
}
}
