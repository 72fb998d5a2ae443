using System.Collections.Generic;
namespace App.Interpreter
{
    /// <summary>
    /// Converts the value to double regardless of the operand. No branch can throw, because every
    /// integer type, float and decimal lies within double's range, and a double passes through
    /// unchanged. Only precision can change: longs and ulongs past 2^53 round, for example
    /// 9007199254740993 becomes 9007199254740992.
    /// </summary>
    public class DoubleConverter : OpcodeHandler { public override string GetName() => GetType().Name; public override void Execute(InterpreterContext vmContext, Instruction instruction, out FlowResult state)
        {
            _ = (int)instruction.Operand.GetValue();
            StackValue value = vmContext.Stack.Pop();
            if (value.IsInt16())
            {
                short shortValue = (short)value.GetValue();

                vmContext.Stack.Push((object)(double)shortValue);
            }
            else if (value.IsInt32())
            {
                int intValue = (int)value.GetValue();

                vmContext.Stack.Push((object)(double)intValue);
            }
            else if (value.IsInt64())
            {
                long longValue = (long)value.GetValue();

                vmContext.Stack.Push((object)(double)longValue);
            }
            else if (value.IsUInt16())
            {
                ushort ushortValue = (ushort)value.GetValue();

                vmContext.Stack.Push((object)(double)ushortValue);
            }
            else if (value.IsUInt32())
            {
                uint uintValue = (uint)value.GetValue();

                vmContext.Stack.Push((object)(double)uintValue);
            }
            else if (value.IsUInt64())
            {
                ulong ulongValue = (ulong)value.GetValue();

                vmContext.Stack.Push((object)(double)ulongValue);
            }
            else if (value.IsDouble())
            {
                double doubleValue = (double)value.GetValue();

                vmContext.Stack.Push((object)doubleValue);
            }
            else if (value.IsByte())
            {
                byte byteValue = (byte)value.GetValue();

                vmContext.Stack.Push((object)(double)byteValue);
            }
            else if (value.IsDecimal())
            {
                decimal decimalValue = (decimal)value.GetValue();

                vmContext.Stack.Push((object)(double)decimalValue);
            }
            else if (value.IsSByte())
            {
                sbyte sbyteValue = (sbyte)value.GetValue();

                vmContext.Stack.Push((object)(double)sbyteValue);
            }
            else if (value.IsSingle())
            {
                float floatValue = (float)value.GetValue();

                vmContext.Stack.Push((object)(double)floatValue);
            }
            else if (value.IsChar())
            {
                char charValue = (char)value.GetValue();

                vmContext.Stack.Push((object)(double)charValue);
            }
            // Advanced on every path, including a value matching no branch.
            state = FlowResult.Next;
            vmContext.ProgramCounter++;
        }
    }
}
