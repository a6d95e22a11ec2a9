/*
 * Gives managed code access to a native struct's copy assignment. CopyAssign forwards target and
 * source pointers to Module1.copy_assign.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Microsoft.VisualC;
namespace std {
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeCopyOps {
[System.Runtime.CompilerServices.SpecialName]
public unsafe static void CopyAssign(NativeCopyOps* target, NativeCopyOps* source) {
Module1.copy_assign(target, source);
}
}
}
