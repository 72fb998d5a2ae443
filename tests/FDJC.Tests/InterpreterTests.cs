/*
 * Tests App.Interpreter opcode handlers one instruction at a time. Step builds an
 * InterpreterContext with counter 3 and a preloaded stack, then calls Execute with an Instruction
 * whose operand is wrapped in StackValue, plus flags. The counter, the popped stack values and,
 * where captured, the FlowResult are then checked. A branch that is taken sets the counter to the
 * operand; otherwise the counter advances by one. Converters pop one value and push at most one
 * result. Overflow exceptions leave the counter unchanged.
 */
using System;
using System.Collections.Generic;
using App.Interpreter;
using Xunit;

namespace FDJC.Tests
{
    public class InterpreterTests
    {
        static OpcodeHandler Handler(string name)
        {
            // Theory data names the handler type, which is resolved in the handlers' assembly. An
            // unknown name makes GetType return null, and CreateInstance then throws.
            return (OpcodeHandler)Activator.CreateInstance(typeof(OpcodeHandler).Assembly.GetType("App.Interpreter." + name));
        }

        // 在计数器3处执行一条指令；stack按压栈顺序给出，最后一个在栈顶
        static InterpreterContext Step(OpcodeHandler h, object operand, uint flags, params object[] stack)
        {
            // Starting at 3 keeps "not taken" (4) distinct from a taken jump to operand 9.
            var ctx = new InterpreterContext { ProgramCounter = 3 };
            foreach (object v in stack)
                ctx.Stack.Push(v);
            h.Execute(ctx, new Instruction { Operand = new StackValue(operand), Flags = flags }, out _);
            return ctx;
        }

        [Fact]
        public void A_program_follows_its_jumps_to_the_end()
        {
            // Each entry pairs a handler with its jump operand. The stack top is 0, so JumpIfFalse
            // goes to 2, JumpIfTrue pops true and goes to 4, and Return pops null and goes to 6.
            // NoOp steps to 7, Jump goes to 9, and the Halt at 9 advances past the end. The Halts
            // at 1, 3, 5 and 8 are never reached.
            var prog = new (OpcodeHandler h, int target)[]
            {
                (new JumpIfFalse(), 2), (new Halt(), 0), (new JumpIfTrue(), 4), (new Halt(), 0),
                (new Return(), 6), (new Halt(), 0), (new NoOp(), 0), (new Jump(), 9), (new Halt(), 0), (new Halt(), 0),
            };
            var ctx = new InterpreterContext();
            foreach (object v in new object[] { "rest", null, true, 0 })
                ctx.Stack.Push(v);
            var trace = new List<int>();
            // The loop ends only because the Halt at 9 leaves the counter at or beyond the program
            // length while still reporting Continue.
            while (ctx.ProgramCounter < prog.Length)
            {
                trace.Add(ctx.ProgramCounter);
                var p = prog[ctx.ProgramCounter];
                p.h.Execute(ctx, new Instruction { Operand = new StackValue(p.target) }, out FlowResult state);
                Assert.Equal(FlowResult.Continue, state);
            }
            Assert.Equal(new[] { 0, 2, 4, 6, 7, 9 }, trace);
            // Exactly three values were popped, leaving the first one pushed.
            Assert.Equal("rest", ctx.Stack.Pop().GetValue());
        }

        [Theory]
        [InlineData("JumpIfFalse", null, true)]
        [InlineData("JumpIfFalse", false, true)]
        [InlineData("JumpIfFalse", 0.4, true)]
        [InlineData("JumpIfFalse", 1, false)]
        [InlineData("JumpIfFalse", "x", false)]
        [InlineData("JumpIfTrue", "x", true)]
        [InlineData("JumpIfTrue", 0.4, false)]
        [InlineData("JumpIfTrue", null, false)]
        [InlineData("Return", null, true)]
        [InlineData("Return", 0, false)]
        [InlineData("Return", false, false)]
        public void Conditional_jumps_branch_only_on_their_rule(string name, object value, bool taken)
        {
            // JumpIfFalse treats null, false and 0.4 as false, which fits a numeric conversion
            // that yields 0; it treats 1 and "x" as true. JumpIfTrue jumps on "x" but not on 0.4
            // or null. Return jumps only on null.
            var ctx = Step(Handler(name), 9, 0, value);
            Assert.Equal(taken ? 9 : 4, ctx.ProgramCounter);
        }

        [Fact]
        public void JumpIfFalse_throws_on_a_value_outside_Int32()
        {
            // 3e9 exceeds Int32.MaxValue (2147483647).
            Assert.Throws<OverflowException>(() => Step(new JumpIfFalse(), 9, 0, 3e9));
        }

        [Theory]
        [InlineData(1, 8)]
        [InlineData(2.5, 9)]
        [InlineData(null, 7)]
        [InlineData(3.5, 4)]
        [InlineData(-1, 4)]
        public void JumpTable_picks_the_entry_or_falls_through(object selector, int pc)
        {
            var table = new Dictionary<int, StackValue> { { 0, new StackValue(7) }, { 1, new StackValue(8) }, { 2, new StackValue(9) } };
            // Selector 1 selects 8 and 2.5 selects 9. Null selects entry 0 (7). Both 3.5 and −1
            // fall outside 0..2 and continue to 4.
            Assert.Equal(pc, Step(new JumpTable(), table, 0, selector).ProgramCounter);
        }

        [Fact]
        public void JumpTable_with_a_gap_in_its_keys_throws_inside_the_range()
        {
            var table = new Dictionary<int, StackValue> { { 0, new StackValue(7) }, { 1, new StackValue(8) }, { 5, new StackValue(9) } };
            Assert.Equal(4, Step(new JumpTable(), table, 0, 5).ProgramCounter);
            // Keys 0, 1 and 5 make three entries. Selector 5 falls through, consistent with a
            // range check against the entry count. Selector 2 passes that check, misses the key,
            // and throws.
            Assert.Throws<KeyNotFoundException>(() => Step(new JumpTable(), table, 0, 2));
        }

        [Theory]
        [InlineData(1, 2, true)]
        [InlineData(2, 1, false)]
        [InlineData(double.NaN, 1.0, false)]
        [InlineData(1.0, double.NaN, false)]
        [InlineData('a', 'b', true)]
        public void CompareLessThan_branches_when_left_is_less(object left, object right, bool taken)
        {
            // Left is pushed first and right ends on top. NaN on either side is never less, so no
            // jump.
            Assert.Equal(taken ? 9 : 4, Step(new CompareLessThan(), 9, 0, left, right).ProgramCounter);
        }

        [Fact]
        public void CompareLessThan_throws_on_overflow_and_on_unordered_types()
        {
            // Comparing byte 1 with 300 overflows, so 300 does not fit the byte operand. Booleans
            // have no ordering and throw instead.
            Assert.Throws<OverflowException>(() => Step(new CompareLessThan(), 9, 0, (byte)1, 300));
            Assert.Throws<InvalidOperationException>(() => Step(new CompareLessThan(), 9, 0, true, false));
        }

        [Fact]
        public void CompareEqual_branches_on_inequality_and_compares_only_objects_by_reference()
        {
            object o = new object();
            // CompareEqual jumps when the values differ and falls through when they are equal. NaN
            // differs from itself, so it jumps.
            Assert.Equal(4, Step(new CompareEqual(), 9, 0, 1, 1).ProgramCounter);
            Assert.Equal(4, Step(new CompareEqual(), 9, 0, true, true).ProgramCounter);
            Assert.Equal(9, Step(new CompareEqual(), 9, 0, 1, 2).ProgramCounter);
            Assert.Equal(9, Step(new CompareEqual(), 9, 0, double.NaN, double.NaN).ProgramCounter);
            Assert.Equal(4, Step(new CompareEqual(), 9, 0, o, o).ProgramCounter);
            Assert.Equal(9, Step(new CompareEqual(), 9, 0, new object(), new object()).ProgramCounter);
        }

        [Theory]
        [InlineData(1, 1, 1)]
        [InlineData(1, 1L, 1)]
        [InlineData(1, (byte)1, 1)]
        [InlineData(1, 1.0, 1)]
        [InlineData(1L, 1, 1)]
        [InlineData(true, 1, 1)]
        [InlineData('a', 'a', 1)]
        [InlineData(double.NaN, double.NaN, 0)]
        [InlineData(null, null, 1)]
        [InlineData(null, 1, 0)]
        [InlineData("x", "x", 0)]
        public void PushEquals_pushes_one_or_zero(object left, object right, int expected)
        {
            // Mixed numeric types compare by value (1, 1L, byte 1, 1.0, and true against 1). Two
            // nulls are equal, but even two identical "x" strings yield 0.
            var ctx = Step(new PushEquals(), 0, 0, left, right);
            Assert.Equal(expected, ctx.Stack.Pop().GetValue());
            Assert.Equal(4, ctx.ProgramCounter);
        }

        [Theory]
        [InlineData(double.NaN, 1.0, 4u, 1)]
        [InlineData(double.NaN, 1.0, 0u, 0)]
        [InlineData(1.0, double.NaN, 4u, 1)]
        [InlineData(float.NaN, 1f, 4u, 1)]
        [InlineData(float.NaN, 1f, 0u, 0)]
        [InlineData(2, 1, 4u, 1)]
        [InlineData(2, 1L, 0u, 1)]
        [InlineData(2, (byte)1, 0u, 1)]
        [InlineData(2L, 1, 0u, 1)]
        [InlineData(true, false, 0u, 1)]
        [InlineData("x", null, 0u, 1)]
        [InlineData(null, "x", 0u, 0)]
        public void PushGreaterThan_uses_flag_4_for_NaN(object left, object right, uint flags, int expected)
        {
            // With flag 4, a NaN on either side yields 1; without it, NaN yields 0. A non-null
            // string is greater than null, but null is not greater than a string.
            Assert.Equal(expected, Step(new PushGreaterThan(), 0, flags, left, right).Stack.Pop().GetValue());
        }

        [Theory]
        [InlineData(300, 1, 4u, (byte)44)]
        [InlineData(-1, 2, 4u, (ushort)65535)]
        [InlineData(-1, 4, 4u, ulong.MaxValue)]
        [InlineData(300, 1, 0u, (sbyte)44)]
        [InlineData(300, 5, 0u, (byte)44)]
        [InlineData(3000000000u, 3, 0u, -1294967296)]
        [InlineData((short)7, 2, 0u, (short)7)]
        [InlineData(-3.7, 3, 0u, -3)]
        [InlineData(1e39, 10, 4u, float.PositiveInfinity)]
        [InlineData(16777217u, 10, 0u, 16777216f)]
        public void ConvertOperation_wraps_without_checks(object value, int code, uint flags, object expected)
        {
            // Results wrap unchecked: 300 mod 256 = 44, and −1 becomes 65535 or ulong.MaxValue.
            // 3000000000 − 2^32 = −1294967296, −3.7 truncates to −3, and 16777217 rounds to
            // 16777216 in a float's 24-bit mantissa.
            var ctx = Step(new ConvertOperation(), code, flags, value);
            Assert.Equal(expected, ctx.Stack.Pop().GetValue());
            Assert.Equal(4, ctx.ProgramCounter);
        }

        [Theory]
        [InlineData("ConvertOperation", 5, 0)]
        [InlineData("ConvertOperation", 5, 12)]
        [InlineData("ConvertOperation", "x", 3)]
        [InlineData("PrimitiveConverter", 5, 0)]
        [InlineData("PrimitiveConverter", "x", 3)]
        [InlineData("DoubleConverter", "x", 9)]
        public void Converters_consume_but_push_nothing_outside_their_codes_and_types(string name, object value, int code)
        {
            // Flag 4 is set and "bottom" is back on top, so the value was popped and nothing
            // replaced it; the counter still advances.
            var ctx = Step(Handler(name), code, 4, "bottom", value);
            Assert.Equal("bottom", ctx.Stack.Pop().GetValue());
            Assert.Equal(4, ctx.ProgramCounter);
        }

        [Theory]
        [InlineData("ConvertOperation")]
        [InlineData("PrimitiveConverter")]
        public void Code_11_pushes_a_null_value(string name)
        {
            var ctx = Step(Handler(name), 11, 0, "bottom", 5);
            // The null-conditional accepts either a null entry or an entry holding null.
            Assert.Null(ctx.Stack.Pop()?.GetValue());
            Assert.Equal("bottom", ctx.Stack.Pop().GetValue());
        }

        [Fact]
        public void ConvertOperation_overflows_on_decimal_and_keeps_the_counter()
        {
            var ctx = new InterpreterContext { ProgramCounter = 3 };
            ctx.Stack.Push(300m);
            // Unlike the other inputs, a decimal out of range throws; the counter stays at 3
            // because the throw comes before advancing.
            Assert.Throws<OverflowException>(() => new ConvertOperation().Execute(ctx, new Instruction { Operand = new StackValue(1) }, out _));
            Assert.Equal(3, ctx.ProgramCounter);
        }

        [Theory]
        [InlineData((short)255, 1, 4u, (byte)255)]
        [InlineData(70000, 7, 0u, 70000u)]
        [InlineData(3.9, 7, 0u, 3u)]
        [InlineData(-0.5, 5, 0u, (byte)0)]
        [InlineData(1e300, 10, 0u, float.PositiveInfinity)]
        [InlineData(9007199254740993L, 9, 0u, 9007199254740992.0)]
        [InlineData('A', 1, 4u, (byte)65)]
        public void PrimitiveConverter_converts_what_fits(object value, int code, uint flags, object expected)
        {
            // Conversions are checked but truncate fractions: 3.9 gives 3 and −0.5 gives 0. Float
            // targets become infinity rather than throwing. 2^53 + 1 rounds to 2^53 as a double.
            var ctx = Step(new PrimitiveConverter(), code, flags, value);
            Assert.Equal(expected, ctx.Stack.Pop().GetValue());
            Assert.Equal(4, ctx.ProgramCounter);
        }

        [Theory]
        [InlineData((short)256, 1, 4u)]
        [InlineData((short)-1, 8, 4u)]
        [InlineData((short)-1, 5, 0u)]
        [InlineData((short)200, 1, 0u)]
        [InlineData(70000, 2, 0u)]
        [InlineData(3000000000u, 3, 0u)]
        [InlineData(9223372036854775808ul, 4, 0u)]
        [InlineData(-1.0, 5, 0u)]
        [InlineData(double.NaN, 7, 0u)]
        [InlineData((sbyte)-1, 1, 4u)]
        [InlineData('\uffff', 2, 0u)]
        public void PrimitiveConverter_throws_on_overflow_before_advancing(object value, int code, uint flags)
        {
            var ctx = new InterpreterContext { ProgramCounter = 3 };
            ctx.Stack.Push(value);
            // For example, 256 does not fit a byte, 70000 does not fit a short, 2^63 exceeds long,
            // and NaN has no integer value.
            Assert.Throws<OverflowException>(() => new PrimitiveConverter().Execute(ctx, new Instruction { Operand = new StackValue(code), Flags = flags }, out _));
            Assert.Equal(3, ctx.ProgramCounter);
        }

        [Theory]
        [InlineData(9007199254740993L, 9007199254740992.0)]
        [InlineData((short)-3, -3.0)]
        [InlineData('A', 65.0)]
        [InlineData(0.1f, (double)0.1f)]
        public void DoubleConverter_converts_to_double_whatever_the_operand(object value, double expected)
        {
            var ctx = new InterpreterContext();
            ctx.Stack.Push(value);
            // The operand 3 is ignored. This handler reports FlowResult.Next rather than the
            // Continue returned by the jump handlers.
            new DoubleConverter().Execute(ctx, new Instruction { Operand = new StackValue(3) }, out FlowResult state);
            Assert.Equal(expected, ctx.Stack.Pop().GetValue());
            Assert.Equal(FlowResult.Next, state);
        }

        [Fact]
        public void TypeCheck_keeps_a_value_of_the_token_type_and_nulls_the_rest()
        {
            int token = typeof(OpcodeHandler).MetadataToken;
            var noop = new NoOp();
            // NoOp derives from OpcodeHandler, so a value of a derived type keeps its exact
            // reference.
            Assert.Same(noop, Step(new TypeCheck(), token, 0, noop).Stack.Pop().GetValue());
            foreach (object other in new object[] { "x", null })
            {
                var ctx = Step(new TypeCheck(), token, 0, "bottom", other);
                // Values of other types, and null, are replaced by an entry holding null, while
                // the value beneath is left alone.
                Assert.Null(ctx.Stack.Pop().GetValue());
                Assert.Equal("bottom", ctx.Stack.Pop().GetValue());
                Assert.Equal(4, ctx.ProgramCounter);
            }
        }
    }
}
