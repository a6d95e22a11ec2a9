/*
 * Gives an opaque native struct a move-assignment operator that forwards to a module helper doing
 * a whole-value copy.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Microsoft.VisualC;
namespace std {
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
internal struct NativeMoveOps {
[System.Runtime.CompilerServices.SpecialName]
public unsafe static void MoveAssign(NativeMoveOps* target, NativeMoveOps* source) {
// The source keeps its value, so this move acts as a copy.
Module1.move_assign(target, source);
}
}
}
