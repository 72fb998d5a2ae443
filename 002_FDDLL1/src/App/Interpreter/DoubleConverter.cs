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
            _ = (int)instruction.Operand.zh();
            StackValue value = vmContext.Stack.zc();
            if (value.zr())
            {
                short shortValue = (short)value.zh();

                vmContext.Stack.yz((object)(double)shortValue);
            }
            else if (value.zt())
            {
                int intValue = (int)value.zh();

                vmContext.Stack.yz((object)(double)intValue);
            }
            else if (value.zu())
            {
                long longValue = (long)value.zh();

                vmContext.Stack.yz((object)(double)longValue);
            }
            else if (value.zo())
            {
                ushort ushortValue = (ushort)value.zh();

                vmContext.Stack.yz((object)(double)ushortValue);
            }
            else if (value.zp())
            {
                uint uintValue = (uint)value.zh();

                vmContext.Stack.yz((object)(double)uintValue);
            }
            else if (value.zq())
            {
                ulong ulongValue = (ulong)value.zh();

                vmContext.Stack.yz((object)(double)ulongValue);
            }
            else if (value.zw())
            {
                double doubleValue = (double)value.zh();

                vmContext.Stack.yz((object)doubleValue);
            }
            else if (value.zl())
            {
                byte byteValue = (byte)value.zh();

                vmContext.Stack.yz((object)(double)byteValue);
            }
            else if (value.zv())
            {
                decimal decimalValue = (decimal)value.zh();

                vmContext.Stack.yz((object)(double)decimalValue);
            }
            else if (value.zm())
            {
                sbyte sbyteValue = (sbyte)value.zh();

                vmContext.Stack.yz((object)(double)sbyteValue);
            }
            else if (value.aab())
            {
                float floatValue = (float)value.zh();

                vmContext.Stack.yz((object)(double)floatValue);
            }
            else if (value.zx())
            {
                char charValue = (char)value.zh();

                vmContext.Stack.yz((object)(double)charValue);
            }
            // Advanced on every path, including a value matching no branch.
            state = FlowResult.Next;
            vmContext.ProgramCounter++;
        }
    }
}
