/*
 * Provides the parts of a small stack-based instruction interpreter. Values are wrapped for an
 * evaluation stack, each instruction carries an operand and flag bits, and a context holds that
 * stack and a program counter. Handlers derive from OpcodeHandler and receive the context and the
 * current instruction. The base Execute only advances the counter by one and reports Continue, so
 * an override that does not call it must set ProgramCounter itself. ResolveJumpTarget returns its
 * argument unchanged, so a jump target is used directly as the new instruction index.
 */
using System;
using System.Collections.Generic;

namespace App.Interpreter
{
    /// <summary>
    /// 指令执行后的流程
    /// </summary>
    public enum FlowResult
    {
        Continue,
        Next
    }

    /// <summary>
    /// 求值栈上的一个值
    /// </summary>
    public class StackValue
    {
        /// <summary>
        /// The value is held as a boxed object, so each Is* test checks the exact runtime type: a
        /// short never answers true to IsInt32.
        /// </summary>
        private readonly object value;

        public StackValue(object value)
        {
            this.value = value;
        }

        public object GetValue() { return value; }

        public bool IsInt16() { return value is short; }
        public bool IsInt32() { return value is int; }
        public bool IsInt64() { return value is long; }
        public bool IsUInt16() { return value is ushort; }
        public bool IsUInt32() { return value is uint; }
        public bool IsUInt64() { return value is ulong; }
        public bool IsByte() { return value is byte; }
        public bool IsSByte() { return value is sbyte; }
        public bool IsSingle() { return value is float; }
        public bool IsDouble() { return value is double; }
        public bool IsDecimal() { return value is decimal; }
        public bool IsChar() { return value is char; }
        public bool IsBoolean() { return value is bool; }

        /// <summary>
        /// 整数、浮点数、decimal和char（比较指令在数值分支里按char比较）；bool不算
        /// </summary>
        public bool IsNumeric()
        {
            // char counts as numeric here but bool does not; a null value fails every test and so
            // is not numeric.
            return IsInt16() || IsInt32() || IsInt64() || IsUInt16() || IsUInt32() || IsUInt64()
                || IsByte() || IsSByte() || IsSingle() || IsDouble() || IsDecimal() || IsChar();
        }
    }

    /// <summary>
    /// 求值栈
    /// </summary>
    public class EvalStack
    {
        private readonly Stack<StackValue> items = new Stack<StackValue>();

        public void Push(StackValue value) { items.Push(value); }

        /// <summary>
        /// This overload wraps a raw object in a new StackValue; a StackValue whose static type is
        /// object would be wrapped a second time.
        /// </summary>
        public void Push(object value) { items.Push(new StackValue(value)); }

        /// <summary>
        /// Stack&lt;T&gt;.Pop throws InvalidOperationException when the stack is empty.
        /// </summary>
        public StackValue Pop() { return items.Pop(); }
    }

    /// <summary>
    /// 一条指令：操作数与标志位
    /// </summary>
    public class Instruction
    {
        public StackValue Operand;
        public uint Flags;
    }

    /// <summary>
    /// 解释器的运行状态：求值栈和程序计数器
    /// </summary>
    public class InterpreterContext
    {
        public EvalStack Stack = new EvalStack();
        public int ProgramCounter;

        /// <summary>
        /// 跳转目标就是指令序号
        /// </summary>
        public int ResolveJumpTarget(int target)
        {
            return target;
        }
    }

    /// <summary>
    /// 指令处理器的基类
    /// </summary>
    public abstract class OpcodeHandler
    {
        public abstract string GetName();

        /// <summary>
        /// 不做任何事，前进一条指令
        /// </summary>
        public virtual void Execute(InterpreterContext vmContext, Instruction instruction, out FlowResult state)
        {
            vmContext.ProgramCounter++;
            state = FlowResult.Continue;
        }

        /// <summary>
        /// 按本模块的元数据标记取类型
        /// </summary>
        protected Type ResolveType(int metadataToken)
        {
            // The token is resolved in the module of the concrete handler type, so it is only
            // meaningful for the module that defines that subclass.
            return GetType().Module.ResolveType(metadataToken);
        }
    }
}
