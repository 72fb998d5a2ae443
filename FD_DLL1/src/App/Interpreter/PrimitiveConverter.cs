/*
 * Pops one value from the interpreter stack and replaces it with the same number converted to a
 * target type chosen by the instruction's integer operand and bit 4 of its Flags. Control runs
 * through three layers: an ordered chain of type tests fixes the source type, the flag picks one
 * of two switches, and the code picks one case, so each source type has its own pair of switches,
 * each with cases 0 to 11 plus default. The context's stack and program counter are the only
 * shared state touched: one pop, at most one push, then a single increment. The operand is read
 * before the pop is attempted.
 */
using System;
using System.Collections.Generic;
namespace App.Interpreter
{
    /// <summary>
    /// Converts one value to the numeric type picked by the operand code. Codes 1 to 4 pick byte,
    /// ushort, uint, ulong when bit 4 of Flags is set, and sbyte, short, int, long otherwise. Codes
    /// 5 to 8 always pick byte, ushort, uint, ulong. Code 9 picks double, 10 picks float, and 11
    /// passes a null StackValue to Push. Any integer target that can't hold every source value is
    /// overflow-checked, so out-of-range input raises OverflowException instead of wrapping.
    /// </summary>
    public class PrimitiveConverter : OpcodeHandler { public override string GetName() => GetType().Name; public override void Execute(InterpreterContext vmContext, Instruction instruction, out FlowResult state)
        {
            // Only codes 1 to 11 produce output in the switches below. Code 0, negative codes and
            // anything above 11 fall through without passing anything to Push.
            int code = (int)instruction.Operand.GetValue();
            // The pop runs before any conversion is tried, so when a checked cast below throws,
            // this call has already happened and no Push is reached.
            StackValue value = vmContext.Stack.Pop();
            // The tests run in the order shown, and the first that holds decides which type the
            // value is read as. A value matching none of them passes nothing to Push, but the
            // program counter still advances.
            if (value.IsInt16())
            {
                // Read as short, the value lies in -32768..32767. Every unsigned target therefore
                // needs the check: -1 fails even for ulong, while 300 fails only for byte.
                short shortValue = (short)value.GetValue();
                // Bit 4 of Flags changes only codes 1 to 4. Codes 5 to 11 give the same result in
                // both switches, and every branch below follows this rule.
                if ((instruction.Flags & 4u) != 0U)
                {
                    // With the flag set, codes 1 to 4 and codes 5 to 8 name the same four unsigned
                    // targets, so each pair gives an identical result.
                    switch (code)
                    {
                        // The position of default doesn't matter in C#: every case label is
                        // matched first, so code 7 still reaches case 7 even though default is
                        // listed above it. Default takes negative codes and codes from 12 up.
                        default:
                            break;
                        // Code 0 is listed apart from default but behaves the same: nothing is
                        // pushed in place of the popped value.
                        case 0:
                            break;
                        case 1:
                            // 255 becomes byte 255, while 256 or -1 raises OverflowException.
                            vmContext.Stack.Push(checked((byte)shortValue));
                            break;
                        case 2:
                            // Short 1000 gives ushort 1000, while -5 raises OverflowException
                            // where an unchecked cast would have given 65531.
                            vmContext.Stack.Push(checked((ushort)shortValue));
                            break;
                        case 3:
                            // Every non-negative short fits uint; -1 raises OverflowException
                            // instead of becoming 4294967295.
                            vmContext.Stack.Push(checked((uint)shortValue));
                            break;
                        case 4:
                            // Any negative short fails here too, since ulong has no negative
                            // range.
                            vmContext.Stack.Push(checked((ulong)shortValue));
                            break;
                        case 5:
                            vmContext.Stack.Push(checked((byte)shortValue));
                            break;
                        case 6:
                            vmContext.Stack.Push(checked((ushort)shortValue));
                            break;
                        case 7:
                            vmContext.Stack.Push(checked((uint)shortValue));
                            break;
                        case 8:
                            vmContext.Stack.Push(checked((ulong)shortValue));
                            break;
                        case 9:
                            // Every short is held exactly by both double and float, so codes 9 and
                            // 10 need no check.
                            vmContext.Stack.Push((double)shortValue);
                            break;
                        case 10:
                            vmContext.Stack.Push((float)shortValue);
                            break;
                        case 11:
                            // The cast fixes the static type passed to Push as StackValue rather
                            // than object.
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
                else
                {
                    // With the flag clear, codes 1 to 4 are signed, but codes 5 to 8 stay
                    // unsigned.
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // Sbyte range is -128..127, so 200 raises OverflowException.
                            vmContext.Stack.Push(checked((sbyte)shortValue));
                            break;
                        case 2:
                            // Short to short is an identity, so the value goes to Push unchanged.
                            vmContext.Stack.Push(shortValue);
                            break;
                        case 3:
                            // Widening to int or long can never overflow, so there is no check.
                            vmContext.Stack.Push((int)shortValue);
                            break;
                        case 4:
                            vmContext.Stack.Push((long)shortValue);
                            break;
                        case 5:
                            // Codes 5 to 8 are unsigned even in this switch, so a negative short
                            // still raises OverflowException.
                            vmContext.Stack.Push(checked((byte)shortValue));
                            break;
                        case 6:
                            // No short exceeds ushort's top, so this check fails only on
                            // negatives: -1 raises OverflowException, 32767 passes.
                            vmContext.Stack.Push(checked((ushort)shortValue));
                            break;
                        case 7:
                            // Only negative shorts fail here; -32768 raises OverflowException
                            // rather than wrapping to 4294934528.
                            vmContext.Stack.Push(checked((uint)shortValue));
                            break;
                        case 8:
                            // -2 raises OverflowException here instead of becoming
                            // 18446744073709551614.
                            vmContext.Stack.Push(checked((ulong)shortValue));
                            break;
                        case 9:
                            vmContext.Stack.Push((double)shortValue);
                            break;
                        case 10:
                            vmContext.Stack.Push((float)shortValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
            }
            else if (value.IsInt32())
            {
                // Read as int, the value reaches about ±2.1 billion, so the short target is
                // checked as well as the byte targets.
                int intValue = (int)value.GetValue();
                // The test masks Flags with 4, so only that one bit counts in this handler: Flags
                // 5 selects this switch, Flags 3 selects the other, and bits 1 and 2 never change
                // the result.
                if ((instruction.Flags & 4u) != 0U)
                {
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // 70000 fails for byte and ushort but fits uint and ulong. Any
                            // negative int fails all four.
                            vmContext.Stack.Push(checked((byte)intValue));
                            break;
                        case 2:
                            // Int 65535 fits ushort; 65536 raises OverflowException.
                            vmContext.Stack.Push(checked((ushort)intValue));
                            break;
                        case 3:
                            // Every non-negative int fits uint, so only negatives fail here, for
                            // example -1.
                            vmContext.Stack.Push(checked((uint)intValue));
                            break;
                        case 4:
                            // Same rule as uint: int.MaxValue 2147483647 passes, while -2147483648
                            // raises OverflowException.
                            vmContext.Stack.Push(checked((ulong)intValue));
                            break;
                        case 5:
                            vmContext.Stack.Push(checked((byte)intValue));
                            break;
                        case 6:
                            vmContext.Stack.Push(checked((ushort)intValue));
                            break;
                        case 7:
                            vmContext.Stack.Push(checked((uint)intValue));
                            break;
                        case 8:
                            vmContext.Stack.Push(checked((ulong)intValue));
                            break;
                        case 9:
                            vmContext.Stack.Push((double)intValue);
                            break;
                        case 10:
                            // Float holds 24 significant bits, so ints past 16777216 round;
                            // 16777217 becomes 16777216. Double holds every int exactly.
                            vmContext.Stack.Push((float)intValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
                else
                {
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // Int 127 fits sbyte and 128 raises OverflowException; the low byte is
                            // never kept the way an unchecked cast would keep it.
                            vmContext.Stack.Push(checked((sbyte)intValue));
                            break;
                        case 2:
                            // 70000 raises OverflowException, while -32768..32767 pass.
                            vmContext.Stack.Push(checked((short)intValue));
                            break;
                        case 3:
                            // Int to int is an identity.
                            vmContext.Stack.Push(intValue);
                            break;
                        case 4:
                            // Widening int to long keeps every value, including -2147483648, so no
                            // check is written.
                            vmContext.Stack.Push((long)intValue);
                            break;
                        case 5:
                            // Code 5 gives byte even with the flag clear: int 256 raises
                            // OverflowException, while 255 passes.
                            vmContext.Stack.Push(checked((byte)intValue));
                            break;
                        case 6:
                            vmContext.Stack.Push(checked((ushort)intValue));
                            break;
                        case 7:
                            // Int -1 raises OverflowException here, while 2147483647 passes as
                            // uint 2147483647.
                            vmContext.Stack.Push(checked((uint)intValue));
                            break;
                        case 8:
                            vmContext.Stack.Push(checked((ulong)intValue));
                            break;
                        case 9:
                            vmContext.Stack.Push((double)intValue);
                            break;
                        case 10:
                            // Same rounding as in the flag-set switch: 2147483647 becomes
                            // 2147483648 as a float.
                            vmContext.Stack.Push((float)intValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
            }
            else if (value.IsInt64())
            {
                // Read as long, only the long and ulong targets are wide enough, and ulong still
                // rejects negatives.
                long longValue = (long)value.GetValue();
                // For a long source, this test decides whether code 4 means ulong, which rejects
                // negatives, or long, which passes the value unchanged.
                if ((instruction.Flags & 4u) != 0U)
                {
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // Long 255 passes, while 256 and -1 raise OverflowException.
                            vmContext.Stack.Push(checked((byte)longValue));
                            break;
                        case 2:
                            // Long 65535 passes and 65536 raises OverflowException.
                            vmContext.Stack.Push(checked((ushort)longValue));
                            break;
                        case 3:
                            // 4294967296 raises OverflowException, while 4294967295 fits.
                            vmContext.Stack.Push(checked((uint)longValue));
                            break;
                        case 4:
                            // Every non-negative long fits ulong; long.MinValue raises
                            // OverflowException.
                            vmContext.Stack.Push(checked((ulong)longValue));
                            break;
                        case 5:
                            vmContext.Stack.Push(checked((byte)longValue));
                            break;
                        case 6:
                            vmContext.Stack.Push(checked((ushort)longValue));
                            break;
                        case 7:
                            vmContext.Stack.Push(checked((uint)longValue));
                            break;
                        case 8:
                            vmContext.Stack.Push(checked((ulong)longValue));
                            break;
                        case 9:
                            // Double keeps 53 significant bits, so 9007199254740993 becomes
                            // 9007199254740992. Float rounds sooner, past 16777216.
                            vmContext.Stack.Push((double)longValue);
                            break;
                        case 10:
                            vmContext.Stack.Push((float)longValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
                else
                {
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // Long 127 passes, while -129 raises OverflowException.
                            vmContext.Stack.Push(checked((sbyte)longValue));
                            break;
                        case 2:
                            // Long -32768 passes and -32769 raises OverflowException.
                            vmContext.Stack.Push(checked((short)longValue));
                            break;
                        case 3:
                            // 2147483648 raises OverflowException.
                            vmContext.Stack.Push(checked((int)longValue));
                            break;
                        case 4:
                            // Code 4 with the flag clear is the identity for a long, so the value
                            // goes to Push as read.
                            vmContext.Stack.Push(longValue);
                            break;
                        case 5:
                            vmContext.Stack.Push(checked((byte)longValue));
                            break;
                        case 6:
                            vmContext.Stack.Push(checked((ushort)longValue));
                            break;
                        case 7:
                            vmContext.Stack.Push(checked((uint)longValue));
                            break;
                        case 8:
                            // Flag-clear code 8 still means ulong, so long -1 raises
                            // OverflowException here though code 4 just above passes it.
                            vmContext.Stack.Push(checked((ulong)longValue));
                            break;
                        case 9:
                            // long.MaxValue becomes 9223372036854775808.0, which is 2^63, one more
                            // than long can hold.
                            vmContext.Stack.Push((double)longValue);
                            break;
                        case 10:
                            // Float range is wide enough for every long, so long.MaxValue becomes
                            // about 9.223372E18 and no exception is raised.
                            vmContext.Stack.Push((float)longValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
            }
            else if (value.IsUInt16())
            {
                // Read as ushort, the value is 0..65535. Widening to uint, ulong, int or long
                // needs no check; only the byte, sbyte and short targets can fail.
                ushort ushortValue = (ushort)value.GetValue();
                // For a ushort source the flag changes the result type only at codes 1 to 4, and
                // at codes 3 and 4 the number itself stays the same either way, since int and long
                // hold every ushort just as uint and ulong do.
                if ((instruction.Flags & 4u) != 0U)
                {
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // Ushort 255 passes and 256 raises OverflowException.
                            vmContext.Stack.Push(checked((byte)ushortValue));
                            break;
                        case 2:
                            // With the flag set, codes 2 and 6 both pass the value unchanged.
                            vmContext.Stack.Push(ushortValue);
                            break;
                        case 3:
                            vmContext.Stack.Push((uint)ushortValue);
                            break;
                        case 4:
                            vmContext.Stack.Push((ulong)ushortValue);
                            break;
                        case 5:
                            vmContext.Stack.Push(checked((byte)ushortValue));
                            break;
                        case 6:
                            vmContext.Stack.Push(ushortValue);
                            break;
                        case 7:
                            vmContext.Stack.Push((uint)ushortValue);
                            break;
                        case 8:
                            vmContext.Stack.Push((ulong)ushortValue);
                            break;
                        case 9:
                            // Double and float both hold every ushort exactly, so 65535 becomes
                            // 65535.0.
                            vmContext.Stack.Push((double)ushortValue);
                            break;
                        case 10:
                            vmContext.Stack.Push((float)ushortValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
                else
                {
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // Ushort 127 passes and 128 raises OverflowException.
                            vmContext.Stack.Push(checked((sbyte)ushortValue));
                            break;
                        case 2:
                            // Values above 32767, for example 40000, raise OverflowException
                            // instead of turning negative.
                            vmContext.Stack.Push(checked((short)ushortValue));
                            break;
                        case 3:
                            // Int holds every ushort, so 65535 stays 65535 and only its type
                            // changes.
                            vmContext.Stack.Push((int)ushortValue);
                            break;
                        case 4:
                            vmContext.Stack.Push((long)ushortValue);
                            break;
                        case 5:
                            vmContext.Stack.Push(checked((byte)ushortValue));
                            break;
                        case 6:
                            // Code 6 keeps the ushort as read even with the flag clear, so 40000
                            // passes here though code 2 just above rejects it.
                            vmContext.Stack.Push(ushortValue);
                            break;
                        case 7:
                            vmContext.Stack.Push((uint)ushortValue);
                            break;
                        case 8:
                            vmContext.Stack.Push((ulong)ushortValue);
                            break;
                        case 9:
                            vmContext.Stack.Push((double)ushortValue);
                            break;
                        case 10:
                            vmContext.Stack.Push((float)ushortValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
            }
            else if (value.IsUInt32())
            {
                // Read as uint, the value is 0..4294967295. Ulong and long hold all of it; int
                // holds it only up to 2147483647.
                uint uintValue = (uint)value.GetValue();
                // For a uint source, codes 3 and 7 in this switch, and code 7 in the other, push
                // the value with no cast at all.
                if ((instruction.Flags & 4u) != 0U)
                {
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // Uint 255 passes, while 256 raises OverflowException.
                            vmContext.Stack.Push(checked((byte)uintValue));
                            break;
                        case 2:
                            // Uint 65535 passes, while 65536 raises OverflowException.
                            vmContext.Stack.Push(checked((ushort)uintValue));
                            break;
                        case 3:
                            vmContext.Stack.Push(uintValue);
                            break;
                        case 4:
                            // Ulong holds every uint, so 4294967295 is kept unchanged.
                            vmContext.Stack.Push((ulong)uintValue);
                            break;
                        case 5:
                            vmContext.Stack.Push(checked((byte)uintValue));
                            break;
                        case 6:
                            vmContext.Stack.Push(checked((ushort)uintValue));
                            break;
                        case 7:
                            vmContext.Stack.Push(uintValue);
                            break;
                        case 8:
                            vmContext.Stack.Push((ulong)uintValue);
                            break;
                        case 9:
                            vmContext.Stack.Push((double)uintValue);
                            break;
                        case 10:
                            // Float rounds uints past 16777216, while double holds every uint
                            // exactly.
                            vmContext.Stack.Push((float)uintValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
                else
                {
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // Uint 127 passes, while 128 raises OverflowException.
                            vmContext.Stack.Push(checked((sbyte)uintValue));
                            break;
                        case 2:
                            // Uint 32767 passes, while 32768 raises OverflowException.
                            vmContext.Stack.Push(checked((short)uintValue));
                            break;
                        case 3:
                            // 3000000000 raises OverflowException instead of wrapping to a
                            // negative int.
                            vmContext.Stack.Push(checked((int)uintValue));
                            break;
                        case 4:
                            vmContext.Stack.Push((long)uintValue);
                            break;
                        case 5:
                            vmContext.Stack.Push(checked((byte)uintValue));
                            break;
                        case 6:
                            vmContext.Stack.Push(checked((ushort)uintValue));
                            break;
                        case 7:
                            // With the flag clear, code 3 rejects 3000000000 but code 7 passes it
                            // unchanged, because code 7 keeps the uint type.
                            vmContext.Stack.Push(uintValue);
                            break;
                        case 8:
                            vmContext.Stack.Push((ulong)uintValue);
                            break;
                        case 9:
                            vmContext.Stack.Push((double)uintValue);
                            break;
                        case 10:
                            // 4294967295 becomes 4294967296 as a float, since float keeps only 24
                            // significant bits.
                            vmContext.Stack.Push((float)uintValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
            }
            else if (value.IsUInt64())
            {
                // This is the one branch where the long target is checked too, since values above
                // 9223372036854775807 don't fit.
                ulong ulongValue = (ulong)value.GetValue();
                // For a ulong source every narrower integer target is checked, and codes 4 and 8
                // in this switch pass the value with no cast.
                if ((instruction.Flags & 4u) != 0U)
                {
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // Ulong 255 passes, while 256 raises OverflowException.
                            vmContext.Stack.Push(checked((byte)ulongValue));
                            break;
                        case 2:
                            vmContext.Stack.Push(checked((ushort)ulongValue));
                            break;
                        case 3:
                            // Ulong 4294967295 passes, while 4294967296 raises OverflowException.
                            vmContext.Stack.Push(checked((uint)ulongValue));
                            break;
                        case 4:
                            // Code 4 with the flag set keeps the value as ulong, so ulong.MaxValue
                            // passes here but fails code 4 in the other switch.
                            vmContext.Stack.Push(ulongValue);
                            break;
                        case 5:
                            vmContext.Stack.Push(checked((byte)ulongValue));
                            break;
                        case 6:
                            vmContext.Stack.Push(checked((ushort)ulongValue));
                            break;
                        case 7:
                            vmContext.Stack.Push(checked((uint)ulongValue));
                            break;
                        case 8:
                            vmContext.Stack.Push(ulongValue);
                            break;
                        case 9:
                            // Precision is lost above 2^53. ulong.MaxValue becomes
                            // 1.8446744073709552E19, which is 2^64 and no longer fits ulong when
                            // converted back.
                            vmContext.Stack.Push((double)ulongValue);
                            break;
                        case 10:
                            // Float range reaches about 3.4E38, so even ulong.MaxValue converts,
                            // to about 1.8446744E19, without an exception.
                            vmContext.Stack.Push((float)ulongValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
                else
                {
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // Ulong 127 passes, while 128 raises OverflowException.
                            vmContext.Stack.Push(checked((sbyte)ulongValue));
                            break;
                        case 2:
                            vmContext.Stack.Push(checked((short)ulongValue));
                            break;
                        case 3:
                            // Ulong 2147483647 passes, while 2147483648 raises OverflowException.
                            vmContext.Stack.Push(checked((int)ulongValue));
                            break;
                        case 4:
                            // 9223372036854775808 raises OverflowException.
                            vmContext.Stack.Push(checked((long)ulongValue));
                            break;
                        case 5:
                            vmContext.Stack.Push(checked((byte)ulongValue));
                            break;
                        case 6:
                            vmContext.Stack.Push(checked((ushort)ulongValue));
                            break;
                        case 7:
                            vmContext.Stack.Push(checked((uint)ulongValue));
                            break;
                        case 8:
                            // Code 8 keeps the ulong even with the flag clear, so values above
                            // long.MaxValue pass here.
                            vmContext.Stack.Push(ulongValue);
                            break;
                        case 9:
                            vmContext.Stack.Push((double)ulongValue);
                            break;
                        case 10:
                            vmContext.Stack.Push((float)ulongValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
            }
            else if (value.IsDouble())
            {
                // Checked casts from double truncate toward zero and then check the range. So 3.9
                // becomes 3 and -0.5 becomes 0, while -1.0, NaN and both infinities raise
                // OverflowException.
                double doubleValue = (double)value.GetValue();
                // For a double source the outcome of codes 1 to 8 depends only on whether the
                // truncated value fits the target, while codes 9 to 11 contain no cast that can
                // throw.
                if ((instruction.Flags & 4u) != 0U)
                {
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // 255.99 truncates to 255 and passes, while 256.0 raises
                            // OverflowException.
                            vmContext.Stack.Push(checked((byte)doubleValue));
                            break;
                        case 2:
                            vmContext.Stack.Push(checked((ushort)doubleValue));
                            break;
                        case 3:
                            // -0.9 truncates to 0 and passes even for uint, while -1.0 raises
                            // OverflowException.
                            vmContext.Stack.Push(checked((uint)doubleValue));
                            break;
                        case 4:
                            // 1e19 fits ulong and passes, while 2e19 raises OverflowException.
                            vmContext.Stack.Push(checked((ulong)doubleValue));
                            break;
                        case 5:
                            vmContext.Stack.Push(checked((byte)doubleValue));
                            break;
                        case 6:
                            vmContext.Stack.Push(checked((ushort)doubleValue));
                            break;
                        case 7:
                            vmContext.Stack.Push(checked((uint)doubleValue));
                            break;
                        case 8:
                            // 2^64, the double nearest ulong.MaxValue, is out of range and raises
                            // OverflowException.
                            vmContext.Stack.Push(checked((ulong)doubleValue));
                            break;
                        case 9:
                            // Code 9 passes the double unchanged.
                            vmContext.Stack.Push(doubleValue);
                            break;
                        case 10:
                            // Double to float has no range check. Doubles beyond float range, such
                            // as 1e300, become infinity, NaN stays NaN, and no exception is
                            // raised.
                            vmContext.Stack.Push((float)doubleValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
                else
                {
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // 127.9 truncates to 127 and passes, and -128.9 truncates to -128 and
                            // passes, while 128.0 raises OverflowException.
                            vmContext.Stack.Push(checked((sbyte)doubleValue));
                            break;
                        case 2:
                            vmContext.Stack.Push(checked((short)doubleValue));
                            break;
                        case 3:
                            // 2147483647.5 truncates to 2147483647 and passes, while 2147483648.0
                            // raises OverflowException.
                            vmContext.Stack.Push(checked((int)doubleValue));
                            break;
                        case 4:
                            // 9.2e18 fits long, while 1e19 raises OverflowException.
                            vmContext.Stack.Push(checked((long)doubleValue));
                            break;
                        case 5:
                            // Code 5 is byte here too, so -1.0 raises OverflowException while -0.5
                            // gives 0.
                            vmContext.Stack.Push(checked((byte)doubleValue));
                            break;
                        case 6:
                            vmContext.Stack.Push(checked((ushort)doubleValue));
                            break;
                        case 7:
                            vmContext.Stack.Push(checked((uint)doubleValue));
                            break;
                        case 8:
                            vmContext.Stack.Push(checked((ulong)doubleValue));
                            break;
                        case 9:
                            vmContext.Stack.Push(doubleValue);
                            break;
                        case 10:
                            // Doubles with more than 24 significant bits round here; 0.1 becomes
                            // the nearest float, which reads back as 0.100000001490116 when
                            // widened again.
                            vmContext.Stack.Push((float)doubleValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
            }
            else if (value.IsByte())
            {
                // Read as byte, the value is 0..255. Every target except sbyte holds it, so the
                // only check is code 1 in the flag-clear switch.
                byte byteValue = (byte)value.GetValue();
                if ((instruction.Flags & 4u) != 0U)
                {
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // Codes 1 and 5 in this switch, and code 5 in the other, push the byte
                            // as read with no cast.
                            vmContext.Stack.Push(byteValue);
                            break;
                        case 2:
                            // Ushort, uint and ulong keep the same number, so 255 stays 255 and
                            // only the type widens.
                            vmContext.Stack.Push((ushort)byteValue);
                            break;
                        case 3:
                            vmContext.Stack.Push((uint)byteValue);
                            break;
                        case 4:
                            vmContext.Stack.Push((ulong)byteValue);
                            break;
                        case 5:
                            vmContext.Stack.Push(byteValue);
                            break;
                        case 6:
                            vmContext.Stack.Push((ushort)byteValue);
                            break;
                        case 7:
                            vmContext.Stack.Push((uint)byteValue);
                            break;
                        case 8:
                            vmContext.Stack.Push((ulong)byteValue);
                            break;
                        case 9:
                            vmContext.Stack.Push((double)byteValue);
                            break;
                        case 10:
                            vmContext.Stack.Push((float)byteValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
                else
                {
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // 200 raises OverflowException, while 0..127 pass.
                            vmContext.Stack.Push(checked((sbyte)byteValue));
                            break;
                        case 2:
                            // Short, int and long all hold 0..255, so codes 2 to 4 widen without a
                            // check; 200 stays 200.
                            vmContext.Stack.Push((short)byteValue);
                            break;
                        case 3:
                            vmContext.Stack.Push((int)byteValue);
                            break;
                        case 4:
                            vmContext.Stack.Push((long)byteValue);
                            break;
                        case 5:
                            // Code 5 keeps the byte as read even with the flag clear, so 200
                            // passes here though code 1 rejects it.
                            vmContext.Stack.Push(byteValue);
                            break;
                        case 6:
                            vmContext.Stack.Push((ushort)byteValue);
                            break;
                        case 7:
                            vmContext.Stack.Push((uint)byteValue);
                            break;
                        case 8:
                            vmContext.Stack.Push((ulong)byteValue);
                            break;
                        case 9:
                            vmContext.Stack.Push((double)byteValue);
                            break;
                        case 10:
                            vmContext.Stack.Push((float)byteValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
            }
            else if (value.IsDecimal())
            {
                // No checked keyword is needed here, because a decimal-to-integer conversion
                // always range-checks. It truncates toward zero, so 2.7 becomes 2 and -2.7 becomes
                // -2. It raises OverflowException when the result doesn't fit, for example 300 to
                // byte or -1 to uint.
                decimal decimalValue = (decimal)value.GetValue();
                if ((instruction.Flags & 4u) != 0U)
                {
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // 255.9 truncates to 255 and passes, while 256 raises
                            // OverflowException.
                            vmContext.Stack.Push((byte)decimalValue);
                            break;
                        case 2:
                            vmContext.Stack.Push((ushort)decimalValue);
                            break;
                        case 3:
                            // -0.5 truncates to 0 and passes, while -1 raises OverflowException.
                            vmContext.Stack.Push((uint)decimalValue);
                            break;
                        case 4:
                            // decimal.MaxValue, about 7.9E28, lies above ulong's range and raises
                            // OverflowException.
                            vmContext.Stack.Push((ulong)decimalValue);
                            break;
                        case 5:
                            vmContext.Stack.Push((byte)decimalValue);
                            break;
                        case 6:
                            vmContext.Stack.Push((ushort)decimalValue);
                            break;
                        case 7:
                            vmContext.Stack.Push((uint)decimalValue);
                            break;
                        case 8:
                            vmContext.Stack.Push((ulong)decimalValue);
                            break;
                        case 9:
                            // Decimal to double or float rounds to the nearest representable
                            // value. It never overflows, since decimal's range lies inside
                            // float's.
                            vmContext.Stack.Push((double)decimalValue);
                            break;
                        case 10:
                            // Float keeps about 7 significant digits, so 0.123456789 comes out as
                            // roughly 0.12345679.
                            vmContext.Stack.Push((float)decimalValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
                else
                {
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // -128.9 truncates to -128 and passes, while -129 raises
                            // OverflowException.
                            vmContext.Stack.Push((sbyte)decimalValue);
                            break;
                        case 2:
                            vmContext.Stack.Push((short)decimalValue);
                            break;
                        case 3:
                            // 2147483647.99 truncates to 2147483647 and passes, while 2147483648
                            // raises OverflowException.
                            vmContext.Stack.Push((int)decimalValue);
                            break;
                        case 4:
                            // Only decimals whose truncated magnitude exceeds about 9.2E18 fail
                            // here, for example 1E19.
                            vmContext.Stack.Push((long)decimalValue);
                            break;
                        case 5:
                            // Code 5 stays byte with the flag clear, so -1 raises
                            // OverflowException here while code 1 above gives sbyte -1.
                            vmContext.Stack.Push((byte)decimalValue);
                            break;
                        case 6:
                            vmContext.Stack.Push((ushort)decimalValue);
                            break;
                        case 7:
                            vmContext.Stack.Push((uint)decimalValue);
                            break;
                        case 8:
                            vmContext.Stack.Push((ulong)decimalValue);
                            break;
                        case 9:
                            vmContext.Stack.Push((double)decimalValue);
                            break;
                        case 10:
                            vmContext.Stack.Push((float)decimalValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
            }
            else if (value.IsSByte())
            {
                // Read as sbyte, the value is -128..127. With the flag set every integer target is
                // unsigned, so any negative value, for example -1, raises OverflowException.
                sbyte sbyteValue = (sbyte)value.GetValue();
                if ((instruction.Flags & 4u) != 0U)
                {
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // Sbyte 0 and 127 pass, while -128 raises OverflowException.
                            vmContext.Stack.Push(checked((byte)sbyteValue));
                            break;
                        case 2:
                            vmContext.Stack.Push(checked((ushort)sbyteValue));
                            break;
                        case 3:
                            vmContext.Stack.Push(checked((uint)sbyteValue));
                            break;
                        case 4:
                            // Any non-negative sbyte fits ulong; without the check, -1 would wrap
                            // to 18446744073709551615.
                            vmContext.Stack.Push(checked((ulong)sbyteValue));
                            break;
                        case 5:
                            vmContext.Stack.Push(checked((byte)sbyteValue));
                            break;
                        case 6:
                            vmContext.Stack.Push(checked((ushort)sbyteValue));
                            break;
                        case 7:
                            vmContext.Stack.Push(checked((uint)sbyteValue));
                            break;
                        case 8:
                            vmContext.Stack.Push(checked((ulong)sbyteValue));
                            break;
                        case 9:
                            // Double and float hold -128..127 exactly, so codes 9 and 10 never
                            // lose precision for an sbyte.
                            vmContext.Stack.Push((double)sbyteValue);
                            break;
                        case 10:
                            vmContext.Stack.Push((float)sbyteValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
                else
                {
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // Code 1 is an identity here, and short, int and long widen without
                            // loss.
                            vmContext.Stack.Push(sbyteValue);
                            break;
                        case 2:
                            // Sign extension keeps -128 as -128 in short, int and long.
                            vmContext.Stack.Push((short)sbyteValue);
                            break;
                        case 3:
                            vmContext.Stack.Push((int)sbyteValue);
                            break;
                        case 4:
                            vmContext.Stack.Push((long)sbyteValue);
                            break;
                        case 5:
                            // Codes 5 to 8 are unsigned even here, so -1 still raises
                            // OverflowException.
                            vmContext.Stack.Push(checked((byte)sbyteValue));
                            break;
                        case 6:
                            vmContext.Stack.Push(checked((ushort)sbyteValue));
                            break;
                        case 7:
                            // Sbyte -128 raises OverflowException here, while 127 gives uint 127.
                            vmContext.Stack.Push(checked((uint)sbyteValue));
                            break;
                        case 8:
                            vmContext.Stack.Push(checked((ulong)sbyteValue));
                            break;
                        case 9:
                            vmContext.Stack.Push((double)sbyteValue);
                            break;
                        case 10:
                            vmContext.Stack.Push((float)sbyteValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
            }
            else if (value.IsSingle())
            {
                // Same truncate-then-check rule as the double branch: 2.5 becomes 2, while NaN and
                // infinities raise OverflowException.
                float floatValue = (float)value.GetValue();
                // The flag again changes only codes 1 to 4; for a float source it decides whether
                // those codes reject negatives, since -3.5 truncates to -3, which passes as sbyte
                // but fails as byte.
                if ((instruction.Flags & 4u) != 0U)
                {
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // 255.5f truncates to 255 and passes, while 256f raises
                            // OverflowException.
                            vmContext.Stack.Push(checked((byte)floatValue));
                            break;
                        case 2:
                            vmContext.Stack.Push(checked((ushort)floatValue));
                            break;
                        case 3:
                            // 4294967040f, the largest float below 2^32, passes, while 4294967296f
                            // raises OverflowException.
                            vmContext.Stack.Push(checked((uint)floatValue));
                            break;
                        case 4:
                            // 1e19 fits ulong but fails the long target in the flag-clear switch.
                            vmContext.Stack.Push(checked((ulong)floatValue));
                            break;
                        case 5:
                            vmContext.Stack.Push(checked((byte)floatValue));
                            break;
                        case 6:
                            vmContext.Stack.Push(checked((ushort)floatValue));
                            break;
                        case 7:
                            vmContext.Stack.Push(checked((uint)floatValue));
                            break;
                        case 8:
                            vmContext.Stack.Push(checked((ulong)floatValue));
                            break;
                        case 9:
                            // Float widens to double exactly, and code 10 passes the float
                            // unchanged.
                            vmContext.Stack.Push((double)floatValue);
                            break;
                        case 10:
                            vmContext.Stack.Push(floatValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
                else
                {
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // -128.5f truncates to -128 and passes, while 128f raises
                            // OverflowException.
                            vmContext.Stack.Push(checked((sbyte)floatValue));
                            break;
                        case 2:
                            vmContext.Stack.Push(checked((short)floatValue));
                            break;
                        case 3:
                            // 2147483648f, the float nearest int.MaxValue, lies out of range and
                            // raises OverflowException.
                            vmContext.Stack.Push(checked((int)floatValue));
                            break;
                        case 4:
                            // The largest float below 2^63, 9223371487098961920, passes, while
                            // 2^63 as a float raises OverflowException.
                            vmContext.Stack.Push(checked((long)floatValue));
                            break;
                        case 5:
                            vmContext.Stack.Push(checked((byte)floatValue));
                            break;
                        case 6:
                            vmContext.Stack.Push(checked((ushort)floatValue));
                            break;
                        case 7:
                            // Code 7 is uint even with the flag clear, so -1f raises
                            // OverflowException while -0.9f gives 0.
                            vmContext.Stack.Push(checked((uint)floatValue));
                            break;
                        case 8:
                            vmContext.Stack.Push(checked((ulong)floatValue));
                            break;
                        case 9:
                            vmContext.Stack.Push((double)floatValue);
                            break;
                        case 10:
                            vmContext.Stack.Push(floatValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
            }
            else if (value.IsChar())
            {
                // Read as char, the value is 0..65535 like ushort. Only the byte, sbyte and short
                // targets are checked; the rest widen.
                char charValue = (char)value.GetValue();
                // For a char source the flag changes the outcome only at codes 1 and 2; at codes 3
                // and 4 it picks int or long versus uint or ulong, with the same number either
                // way.
                if ((instruction.Flags & 4u) != 0U)
                {
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // 65 converts, while any char above 255 raises OverflowException.
                            vmContext.Stack.Push(checked((byte)charValue));
                            break;
                        case 2:
                            // Char and ushort share the range 0..65535, so this cast can't fail
                            // and needs no check.
                            vmContext.Stack.Push((ushort)charValue);
                            break;
                        case 3:
                            vmContext.Stack.Push((uint)charValue);
                            break;
                        case 4:
                            vmContext.Stack.Push((ulong)charValue);
                            break;
                        case 5:
                            vmContext.Stack.Push(checked((byte)charValue));
                            break;
                        case 6:
                            vmContext.Stack.Push((ushort)charValue);
                            break;
                        case 7:
                            vmContext.Stack.Push((uint)charValue);
                            break;
                        case 8:
                            vmContext.Stack.Push((ulong)charValue);
                            break;
                        case 9:
                            // Double and float both hold every char code exactly, so 'A' becomes
                            // 65.0.
                            vmContext.Stack.Push((double)charValue);
                            break;
                        case 10:
                            vmContext.Stack.Push((float)charValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
                else
                {
                    switch (code)
                    {
                        default:
                            break;
                        case 0:
                            break;
                        case 1:
                            // Chars 0..127 pass, for example 'A' as 65, while 128 raises
                            // OverflowException.
                            vmContext.Stack.Push(checked((sbyte)charValue));
                            break;
                        case 2:
                            // Chars above 32767, for example 65535, raise OverflowException.
                            vmContext.Stack.Push(checked((short)charValue));
                            break;
                        case 3:
                            // Int and long hold every char, so 65535 stays 65535.
                            vmContext.Stack.Push((int)charValue);
                            break;
                        case 4:
                            vmContext.Stack.Push((long)charValue);
                            break;
                        case 5:
                            // Code 5 gives byte even with the flag clear, so chars above 255 still
                            // raise OverflowException.
                            vmContext.Stack.Push(checked((byte)charValue));
                            break;
                        case 6:
                            // The 16-bit code is kept as is.
                            vmContext.Stack.Push((ushort)charValue);
                            break;
                        case 7:
                            vmContext.Stack.Push((uint)charValue);
                            break;
                        case 8:
                            vmContext.Stack.Push((ulong)charValue);
                            break;
                        case 9:
                            vmContext.Stack.Push((double)charValue);
                            break;
                        case 10:
                            vmContext.Stack.Push((float)charValue);
                            break;
                        case 11:
                            vmContext.Stack.Push((StackValue)null);
                            break;
                    }
                }
            }
            // Reached on every path that doesn't throw, including code 0, codes outside 1 to 11,
            // and a value matching no branch. An OverflowException from a checked cast propagates
            // before this point, so the program counter is not advanced.
            state = FlowResult.Next;
            // Only this increment moves the counter, by exactly one; no case in this handler
            // writes any other value to it.
            vmContext.ProgramCounter++;
        }
    }
}
