/*
 * Implements an interpreter opcode that converts the value on top of the evaluation stack to a
 * double. Execute pops one value and tests it against a chain of type checks. It unboxes the value
 * to the matching numeric or char type and pushes its double form, then reports normal flow and
 * advances the program counter by one.
 */
using System.Collections.Generic;
namespace App.Interpreter
{
    public class DoubleConverter : OpcodeHandler { public override string GetName() => GetType().Name; public override void Execute(InterpreterContext vmContext, Instruction instruction, out FlowResult state)
        {
            _ = (int)instruction.Operand.GetValue();
            // The value is popped before any check, so a value matching none of the branches is
            // dropped with nothing pushed, leaving the stack one shorter.
            StackValue value = vmContext.Stack.Pop();
            if (value.IsInt16())
            {
                vmContext.Stack.Push((double)(short)value.GetValue());
            }
            else if (value.IsInt32())
            {
                vmContext.Stack.Push((double)(int)value.GetValue());
            }
            else if (value.IsInt64())
            {
                vmContext.Stack.Push((double)(long)value.GetValue());
            }
            else if (value.IsUInt16())
            {
                vmContext.Stack.Push((double)(ushort)value.GetValue());
            }
            else if (value.IsUInt32())
            {
                vmContext.Stack.Push((double)(uint)value.GetValue());
            }
            else if (value.IsUInt64())
            {
                // Large ulong values lose precision, so 2^53+1 becomes 2^53.
                vmContext.Stack.Push((double)(ulong)value.GetValue());
            }
            else if (value.IsDouble())
            {
                vmContext.Stack.Push((double)value.GetValue());
            }
            else if (value.IsByte())
            {
                vmContext.Stack.Push((double)(byte)value.GetValue());
            }
            else if (value.IsDecimal())
            {
                // Decimal to double conversion rounds to the nearest double.
                vmContext.Stack.Push((double)(decimal)value.GetValue());
            }
            else if (value.IsSByte())
            {
                vmContext.Stack.Push((double)(sbyte)value.GetValue());
            }
            else if (value.IsSingle())
            {
                vmContext.Stack.Push((double)(float)value.GetValue());
            }
            else if (value.IsChar())
            {
                // A char converts through its UTF-16 code unit, so 'A' pushes 65.0.
                vmContext.Stack.Push((double)(char)value.GetValue());
            }
            state = FlowResult.Next;
            // The counter advances on every path, so the next instruction runs.
            vmContext.ProgramCounter++;
        }
    }
}
