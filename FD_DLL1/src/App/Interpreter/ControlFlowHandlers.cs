/*
 * Implements the interpreter's comparison, branching, switch and type-test opcodes as
 * OpcodeHandler subclasses that share one InterpreterContext. The binary handlers pop the right
 * operand and then the left, pick a comparison by the left value's runtime type, and convert the
 * right value to that type with System.Convert. Branching handlers read an int target from the
 * instruction operand, map it through ResolveJumpTarget and assign it to ProgramCounter, or add
 * one to fall through. The Push handlers leave 1 or 0 on the stack for a later conditional jump to
 * test. Every Execute shown sets FlowResult.Continue.
 */
using System.Collections.Generic;

namespace App.Interpreter
{

    public class CompareLessThan : OpcodeHandler
    {
        /// <summary>
        /// Returns the runtime class name, so a subclass reports its own name (here
        /// "CompareLessThan") without overriding this again.
        /// </summary>
        public override string GetName()
        {
            return GetType().Name;
        }
        public override void Execute(InterpreterContext vmContext, Instruction instruction, out FlowResult state)
        {
            // The right operand was pushed last, so it is popped first; swapping these two pops
            // would reverse the sense of the comparison.
            StackValue right = vmContext.Stack.Pop();
            StackValue left = vmContext.Stack.Pop();
            bool condition = false;
            // The left value's type picks the branch, and the cast unboxes it, so the boxed object
            // must be exactly that type. For example, a boxed int tagged as Int64 would throw
            // InvalidCastException.
            if (left.IsInt16())
            {
                // System.Convert narrows the right value to the left's type and throws
                // OverflowException if it does not fit. For example, a short 5 compared with an
                // int 70000 throws rather than returning true.
                condition = ((short)left.GetValue() < System.Convert.ToInt16(right.GetValue()));
            }
            else if (left.IsInt32())
            {
                condition = ((int)left.GetValue() < System.Convert.ToInt32(right.GetValue()));
            }
            else if (left.IsInt64())
            {
                condition = ((long)left.GetValue() < System.Convert.ToInt64(right.GetValue()));
            }
            else if (left.IsUInt16())
            {
                condition = ((ushort)left.GetValue() < System.Convert.ToUInt16(right.GetValue()));
            }
            else if (left.IsUInt32())
            {
                condition = ((uint)left.GetValue() < System.Convert.ToUInt32(right.GetValue()));
            }
            else if (left.IsUInt64())
            {
                condition = ((ulong)left.GetValue() < System.Convert.ToUInt64(right.GetValue()));
            }
            else if (left.IsDouble())
            {
                // Any comparison with NaN is false under IEEE rules; this makes that explicit, so
                // a NaN operand on either side never takes the branch.
                if (double.IsNaN((double)left.GetValue()) || double.IsNaN(System.Convert.ToDouble(right.GetValue())))
                {
                    condition = false;
                }
                else
                {
                    condition = ((double)left.GetValue() < System.Convert.ToDouble(right.GetValue()));
                }
            }
            else if (left.IsByte())
            {
                condition = ((byte)left.GetValue() < System.Convert.ToByte(right.GetValue()));
            }
            else if (left.IsDecimal())
            {
                condition = ((decimal)left.GetValue() < System.Convert.ToDecimal(right.GetValue()));
            }
            else if (left.IsSByte())
            {
                condition = ((sbyte)left.GetValue() < System.Convert.ToSByte(right.GetValue()));
            }
            else if (left.IsSingle())
            {
                if (float.IsNaN((float)left.GetValue()) || float.IsNaN(System.Convert.ToSingle(right.GetValue())))
                {
                    condition = false;
                }
                else
                {
                    condition = ((float)left.GetValue() < System.Convert.ToSingle(right.GetValue()));
                }
            }
            else if (left.IsChar())
            {
                condition = ((char)left.GetValue() < System.Convert.ToChar(right.GetValue()));
            }
            else
            {
                // Strings, booleans, null and any other non-numeric left value end up here, so
                // less-than is defined only for the numeric and char types above.
                throw new System.InvalidOperationException("what is this?");
            }
            // Branches when left < right; otherwise execution continues with the next instruction.
            if (condition)
            {
                int target = (int)instruction.Operand.GetValue();
                vmContext.ProgramCounter = vmContext.ResolveJumpTarget(target);
            }
            else
            {
                vmContext.ProgramCounter++;
            }
            state = FlowResult.Continue;
        }
    }

    /// <summary>
    /// Pops two values and branches when they are NOT equal, falling through when they are equal.
    /// </summary>
    public class CompareEqual : OpcodeHandler
    {
        public override string GetName()
        {
            return GetType().Name;
        }
        public override void Execute(InterpreterContext vmContext, Instruction instruction, out FlowResult state)
        {
            StackValue right = vmContext.Stack.Pop();
            // The type dispatch matches CompareLessThan, with an added boolean case and a
            // reference fallback in place of throwing.
            StackValue left = vmContext.Stack.Pop();
            bool condition = false;
            if (left.IsInt16())
            {
                condition = ((short)left.GetValue() == System.Convert.ToInt16(right.GetValue()));
            }
            else if (left.IsInt32())
            {
                condition = ((int)left.GetValue() == System.Convert.ToInt32(right.GetValue()));
            }
            else if (left.IsInt64())
            {
                condition = ((long)left.GetValue() == System.Convert.ToInt64(right.GetValue()));
            }
            else if (left.IsUInt16())
            {
                condition = ((ushort)left.GetValue() == System.Convert.ToUInt16(right.GetValue()));
            }
            else if (left.IsUInt32())
            {
                condition = ((uint)left.GetValue() == System.Convert.ToUInt32(right.GetValue()));
            }
            else if (left.IsUInt64())
            {
                condition = ((ulong)left.GetValue() == System.Convert.ToUInt64(right.GetValue()));
            }
            else if (left.IsDouble())
            {
                // NaN is unequal to everything, itself included, so a NaN on either side makes the
                // condition false and therefore takes the jump below.
                if (double.IsNaN((double)left.GetValue()) || double.IsNaN(System.Convert.ToDouble(right.GetValue())))
                {
                    condition = false;
                }
                else
                {
                    condition = ((double)left.GetValue() == System.Convert.ToDouble(right.GetValue()));
                }
            }
            else if (left.IsByte())
            {
                condition = ((byte)left.GetValue() == System.Convert.ToByte(right.GetValue()));
            }
            else if (left.IsDecimal())
            {
                condition = ((decimal)left.GetValue() == System.Convert.ToDecimal(right.GetValue()));
            }
            else if (left.IsSByte())
            {
                condition = ((sbyte)left.GetValue() == System.Convert.ToSByte(right.GetValue()));
            }
            else if (left.IsSingle())
            {
                if (float.IsNaN((float)left.GetValue()) || float.IsNaN(System.Convert.ToSingle(right.GetValue())))
                {
                    condition = false;
                }
                else
                {
                    condition = ((float)left.GetValue() == System.Convert.ToSingle(right.GetValue()));
                }
            }
            else if (left.IsChar())
            {
                condition = ((char)left.GetValue() == System.Convert.ToChar(right.GetValue()));
            }
            else if (left.IsBoolean())
            {
                condition = ((bool)left.GetValue() == System.Convert.ToBoolean(right.GetValue()));
            }
            else
            {
                // Both sides are typed object here, so == compares references, not contents. Two
                // separate string instances with the same text count as unequal, while two nulls
                // count as equal.
                condition = (left.GetValue() == right.GetValue());
            }
            // The jump is taken on inequality. For example, with left 3 and right 4 the condition
            // is false, so ProgramCounter becomes the resolved target.
            if (!condition)
            {
                int target = (int)instruction.Operand.GetValue();
                vmContext.ProgramCounter = vmContext.ResolveJumpTarget(target);
            }
            else
            {
                vmContext.ProgramCounter++;
            }
            state = FlowResult.Continue;
        }
    }

    /// <summary>
    /// Unconditional branch: consumes nothing from the stack and always moves ProgramCounter to the
    /// resolved operand target.
    /// </summary>
    public class Jump : OpcodeHandler
    {
        public override string GetName()
        {
            return GetType().Name;
        }
        public override void Execute(InterpreterContext vmContext, Instruction instruction, out FlowResult state)
        {
            int target = (int)instruction.Operand.GetValue();
            int address = vmContext.ResolveJumpTarget(target);
            vmContext.ProgramCounter = address;
            state = FlowResult.Continue;
        }
    }

    public class JumpIfFalse : OpcodeHandler
    {
        public override string GetName()
        {
            return GetType().Name;
        }
        public override void Execute(InterpreterContext vmContext, Instruction instruction, out FlowResult state)
        {
            // Pops the condition and decides whether it counts as false. Null, boolean false and
            // numeric zero jump; any other non-null value falls through.
            StackValue operand = vmContext.Stack.Pop();
            object value = operand.GetValue();
            bool condition = false;
            if (value != null)
            {
                if (operand.IsBoolean())
                {
                    // Boolean operand: jumps when the value is false.
                    condition = !System.Convert.ToBoolean(value);
                }
                else if (operand.IsNumeric())
                {
                    // Convert.ToInt32 rounds fractional values to the nearest integer, so a double
                    // 0.4 becomes 0 and takes the jump, while 0.6 becomes 1 and does not. Values
                    // outside the int range throw OverflowException.
                    condition = (System.Convert.ToInt32(value) == 0);
                }
            }
            else
            {
                // A null condition always takes the jump.
                condition = true;
            }
            if (condition)
            {
                int target = (int)instruction.Operand.GetValue();
                vmContext.ProgramCounter = vmContext.ResolveJumpTarget(target);
            }
            else
            {
                vmContext.ProgramCounter++;
            }
            state = FlowResult.Continue;
        }
    }

    /// <summary>
    /// Overrides only GetName, so its Execute behaviour comes from OpcodeHandler.
    /// </summary>
    public class NoOp : OpcodeHandler
    {
        public override string GetName()
        {
            return GetType().Name;
        }
    }

    public class Return : OpcodeHandler
    {
        public override string GetName()
        {
            return GetType().Name;
        }
        /// <summary>
        /// Pops one value and branches to the operand target when it is null; a non-null value
        /// falls through. The popped value is not pushed back, and the handler reports Continue
        /// either way, so it does not end the run loop by itself.
        /// </summary>
        public override void Execute(InterpreterContext vmContext, Instruction instruction, out FlowResult state)
        {
            object value = vmContext.Stack.Pop().GetValue();
            if (value == null)
            {
                int target = (int)instruction.Operand.GetValue();
                vmContext.ProgramCounter = vmContext.ResolveJumpTarget(target);
            }
            else
            {
                vmContext.ProgramCounter++;
            }
            state = FlowResult.Continue;
        }
    }

    public class JumpIfTrue : OpcodeHandler
    {
        public override string GetName()
        {
            return GetType().Name;
        }
        public override void Execute(InterpreterContext vmContext, Instruction instruction, out FlowResult state)
        {
            // The mirror of JumpIfFalse: boolean true, any non-zero number and any other non-null
            // value jump; false, zero and anything else fall through.
            StackValue operand = vmContext.Stack.Pop();
            object value = operand.GetValue();
            bool condition = false;
            if (operand.IsBoolean())
            {
                condition = System.Convert.ToBoolean(value);
            }
            else if (operand.IsNumeric())
            {
                // Uses the same Convert.ToInt32 rounding as JumpIfFalse, so a double 0.4 counts as
                // zero and does not jump.
                condition = (System.Convert.ToInt32(value) != 0);
            }
            else if (value != null)
            {
                condition = true;
            }
            if (condition)
            {
                int target = (int)instruction.Operand.GetValue();
                vmContext.ProgramCounter = vmContext.ResolveJumpTarget(target);
            }
            else
            {
                vmContext.ProgramCounter++;
            }
            state = FlowResult.Continue;
        }
    }

    /// <summary>
    /// Pops two values and pushes 1 if they are equal and 0 if not. It always advances to the next
    /// instruction, leaving the branch to a later JumpIfTrue or JumpIfFalse.
    /// </summary>
    public class PushEquals : OpcodeHandler
    {
        public override string GetName()
        {
            return GetType().Name;
        }
        public override void Execute(InterpreterContext vmContext, Instruction instruction, out FlowResult state)
        {
            StackValue right = vmContext.Stack.Pop();
            StackValue left = vmContext.Stack.Pop();
            // The typed comparisons run only when both operands are numeric or boolean; mixed
            // cases such as a number against a string skip straight to the null check below.
            if ((left.IsNumeric() || left.IsBoolean()) && (right.IsNumeric() || right.IsBoolean()))
            {
                if (left.IsInt16())
                {
                    vmContext.Stack.Push((short)left.GetValue() == System.Convert.ToInt16(right.GetValue()) ? 1 : 0);
                }
                else if (left.IsInt32())
                {
                    vmContext.Stack.Push((int)left.GetValue() == System.Convert.ToInt32(right.GetValue()) ? 1 : 0);
                }
                else if (left.IsInt64())
                {
                    vmContext.Stack.Push((long)left.GetValue() == System.Convert.ToInt64(right.GetValue()) ? 1 : 0);
                }
                else if (left.IsUInt16())
                {
                    vmContext.Stack.Push((ushort)left.GetValue() == System.Convert.ToUInt16(right.GetValue()) ? 1 : 0);
                }
                else if (left.IsUInt32())
                {
                    vmContext.Stack.Push((uint)left.GetValue() == System.Convert.ToUInt32(right.GetValue()) ? 1 : 0);
                }
                else if (left.IsUInt64())
                {
                    vmContext.Stack.Push((ulong)left.GetValue() == System.Convert.ToUInt64(right.GetValue()) ? 1 : 0);
                }
                else if (left.IsDouble())
                {
                    if (double.IsNaN((double)left.GetValue()) || double.IsNaN(System.Convert.ToDouble(right.GetValue())))
                    {
                        // A NaN on either side pushes 0, so NaN never equals anything, itself
                        // included.
                        vmContext.Stack.Push(0);
                    }
                    else
                    {
                        vmContext.Stack.Push((double)left.GetValue() == System.Convert.ToDouble(right.GetValue()) ? 1 : 0);
                    }
                }
                else if (left.IsByte())
                {
                    vmContext.Stack.Push((byte)left.GetValue() == System.Convert.ToByte(right.GetValue()) ? 1 : 0);
                }
                else if (left.IsDecimal())
                {
                    vmContext.Stack.Push((decimal)left.GetValue() == System.Convert.ToDecimal(right.GetValue()) ? 1 : 0);
                }
                else if (left.IsSByte())
                {
                    vmContext.Stack.Push((sbyte)left.GetValue() == System.Convert.ToSByte(right.GetValue()) ? 1 : 0);
                }
                else if (left.IsSingle())
                {
                    // The same NaN rule as the double case, with the test inverted: the comparison
                    // runs only when neither side is NaN.
                    if (!float.IsNaN((float)left.GetValue()) && !float.IsNaN(System.Convert.ToSingle(right.GetValue())))
                    {
                        vmContext.Stack.Push((float)left.GetValue() == System.Convert.ToSingle(right.GetValue()) ? 1 : 0);
                    }
                    else
                    {
                        vmContext.Stack.Push(0);
                    }
                }
                else if (left.IsChar())
                {
                    vmContext.Stack.Push((char)left.GetValue() == System.Convert.ToChar(right.GetValue()) ? 1 : 0);
                }
                else if (left.IsBoolean())
                {
                    // Booleans are compared as bytes, so true becomes 1 and false becomes 0. The
                    // right value may also be a number, so true equals 1, but converting a value
                    // outside 0–255 to byte throws.
                    vmContext.Stack.Push(System.Convert.ToByte(left.GetValue()) == System.Convert.ToByte(right.GetValue()) ? 1 : 0);
                }
                else if (left.GetValue() == right.GetValue())
                {
                    vmContext.Stack.Push(1);
                }
                else
                {
                    vmContext.Stack.Push(0);
                }
            }
            else if (left.GetValue() == null && right.GetValue() == null)
            {
                vmContext.Stack.Push(1);
            }
            else
            {
                vmContext.Stack.Push(0);
            }
            // The result is already on the stack, so the handler advances by exactly one
            // instruction.
            state = FlowResult.Continue;
            vmContext.ProgramCounter++;
        }
    }

    /// <summary>
    /// Pops two values and pushes 1 if left &gt; right and 0 otherwise, then advances by one
    /// instruction.
    /// </summary>
    public class PushGreaterThan : OpcodeHandler
    {
        public override string GetName()
        {
            return GetType().Name;
        }
        public override void Execute(InterpreterContext vmContext, Instruction instruction, out FlowResult state)
        {
            StackValue right = vmContext.Stack.Pop();
            StackValue left = vmContext.Stack.Pop();
            if ((left.IsNumeric() || left.IsBoolean()) && (right.IsNumeric() || right.IsBoolean()))
            {
                if (left.IsInt16())
                {
                    vmContext.Stack.Push((short)left.GetValue() > System.Convert.ToInt16(right.GetValue()) ? 1 : 0);
                }
                else if (left.IsInt32())
                {
                    vmContext.Stack.Push((int)left.GetValue() > System.Convert.ToInt32(right.GetValue()) ? 1 : 0);
                }
                else if (left.IsInt64())
                {
                    vmContext.Stack.Push((long)left.GetValue() > System.Convert.ToInt64(right.GetValue()) ? 1 : 0);
                }
                else if (left.IsUInt16())
                {
                    vmContext.Stack.Push((ushort)left.GetValue() > System.Convert.ToUInt16(right.GetValue()) ? 1 : 0);
                }
                else if (left.IsUInt32())
                {
                    vmContext.Stack.Push((uint)left.GetValue() > System.Convert.ToUInt32(right.GetValue()) ? 1 : 0);
                }
                else if (left.IsUInt64())
                {
                    vmContext.Stack.Push((ulong)left.GetValue() > System.Convert.ToUInt64(right.GetValue()) ? 1 : 0);
                }
                else if (left.IsDouble())
                {
                    if (double.IsNaN((double)left.GetValue()) || double.IsNaN(System.Convert.ToDouble(right.GetValue())))
                    {
                        // Bit 4 of the instruction flags chooses the result when either side is
                        // NaN: set pushes 1 and clear pushes 0. For example, 5.0 against NaN
                        // pushes 1 only when the flag is set.
                        if ((instruction.Flags & 4) != 0)
                        {
                            vmContext.Stack.Push(1);
                        }
                        else
                        {
                            vmContext.Stack.Push(0);
                        }
                    }
                    else
                    {
                        vmContext.Stack.Push((double)left.GetValue() > System.Convert.ToDouble(right.GetValue()) ? 1 : 0);
                    }
                }
                else if (left.IsByte())
                {
                    vmContext.Stack.Push((byte)left.GetValue() > System.Convert.ToByte(right.GetValue()) ? 1 : 0);
                }
                else if (left.IsDecimal())
                {
                    vmContext.Stack.Push((decimal)left.GetValue() > System.Convert.ToDecimal(right.GetValue()) ? 1 : 0);
                }
                else if (left.IsSByte())
                {
                    vmContext.Stack.Push((sbyte)left.GetValue() > System.Convert.ToSByte(right.GetValue()) ? 1 : 0);
                }
                else if (left.IsSingle())
                {
                    if (float.IsNaN((float)left.GetValue()) || float.IsNaN(System.Convert.ToSingle(right.GetValue())))
                    {
                        if ((instruction.Flags & 4) != 0)
                        {
                            vmContext.Stack.Push(1);
                        }
                        else
                        {
                            vmContext.Stack.Push(0);
                        }
                    }
                    else
                    {
                        vmContext.Stack.Push((float)left.GetValue() > System.Convert.ToSingle(right.GetValue()) ? 1 : 0);
                    }
                }
                else if (left.IsChar())
                {
                    vmContext.Stack.Push((char)left.GetValue() > System.Convert.ToChar(right.GetValue()) ? 1 : 0);
                }
                else if (left.IsBoolean())
                {
                    // Booleans compare as bytes, so true > false pushes 1 and false > true pushes
                    // 0.
                    vmContext.Stack.Push(System.Convert.ToByte(left.GetValue()) > System.Convert.ToByte(right.GetValue()) ? 1 : 0);
                }
                else
                {
                    vmContext.Stack.Push(0);
                }
            }
            else
            {
                // For non-numeric operands, a non-null value counts as greater than null. Two
                // non-nulls (such as two strings) or two nulls push 0, because no ordering is
                // defined between them.
                if (left.GetValue() == null && right.GetValue() != null)
                {
                    vmContext.Stack.Push(0);
                }
                else if (left.GetValue() != null && right.GetValue() == null)
                {
                    vmContext.Stack.Push(1);
                }
                else
                {
                    vmContext.Stack.Push(0);
                }
            }
            state = FlowResult.Continue;
            vmContext.ProgramCounter++;
        }
    }

    /// <summary>
    /// Overrides only GetName, so its Execute behaviour comes from OpcodeHandler.
    /// </summary>
    public class Halt : OpcodeHandler
    {
        public override string GetName()
        {
            return GetType().Name;
        }
    }

    public class TypeCheck : OpcodeHandler
    {
        public override string GetName()
        {
            return GetType().Name;
        }
        /// <summary>
        /// A type test: the operand holds an index that ResolveType turns into a System.Type. The
        /// popped value is pushed back when that type accepts it, and a null StackValue is pushed
        /// otherwise.
        /// </summary>
        public override void Execute(InterpreterContext vmContext, Instruction instruction, out FlowResult state)
        {
            StackValue operand = instruction.Operand;
            int typeIndex = (int)operand.GetValue();
            object value = vmContext.Stack.Pop().GetValue();
            if (value != null)
            {
                // IsAssignableFrom accepts the exact type, base classes and implemented
                // interfaces. For example, a string value passes when the target is object or
                // IComparable.
                System.Type type = value.GetType();
                System.Type targetType = ResolveType(typeIndex);
                if (targetType.IsAssignableFrom(type))
                {
                    if (targetType.IsByRef)
                    {
                        vmContext.Stack.Push(value);
                    }
                    else
                    {
                        vmContext.Stack.Push(value);
                    }
                }
                else
                {
                    // A failed test and a null input both leave a null StackValue, so the next
                    // instruction cannot tell the two apart.
                    vmContext.Stack.Push(new StackValue(null));
                }
            }
            else
            {
                // A null input never reaches ResolveType; it is reported as a failed test.
                vmContext.Stack.Push(new StackValue(null));
            }
            state = FlowResult.Continue;
            vmContext.ProgramCounter++;
        }
    }

    public class JumpTable : OpcodeHandler
    {
        public override string GetName()
        {
            return GetType().Name;
        }
        public override void Execute(InterpreterContext vmContext, Instruction instruction, out FlowResult state)
        {
            // The operand is a map from case index to a StackValue holding the raw jump target for
            // that case.
            Dictionary<int, StackValue> dictionary = (Dictionary<int, StackValue>)instruction.Operand.GetValue();
            object value = vmContext.Stack.Pop().GetValue();
            // Convert.ToInt32 rounds fractional values, so a double 1.6 selects case 2.
            int index = System.Convert.ToInt32(value);
            // The range check uses the map's size, not its keys, so the lookup below succeeds only
            // when the keys run without gaps from 0. For example, with 3 entries, 0–2 jump and -1
            // or 3 fall through; with keys {0, 2, 5}, index 1 throws KeyNotFoundException.
            if (index >= 0 && index < dictionary.Count)
            {
                int target = (int)dictionary[index].GetValue();
                int address = vmContext.ResolveJumpTarget(target);
                vmContext.ProgramCounter = address;
                state = FlowResult.Continue;
            }
            else
            {
                // An out-of-range index falls through to the next instruction, acting as the
                // default case.
                state = FlowResult.Continue;
                vmContext.ProgramCounter = vmContext.ProgramCounter + 1;
            }
        }
    }

}
