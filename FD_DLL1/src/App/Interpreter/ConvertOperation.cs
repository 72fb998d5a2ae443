using System;

namespace App.Interpreter
{
	/// <summary>
	/// This handler converts the popped number to the type given by the instruction operand. Only
	/// the flag bit valued 4 changes how the operand is read.
	/// </summary>
	public class ConvertOperation : OpcodeHandler
	{
		/// <summary>
		/// Pops one value and pushes at most one result. Then it advances the program counter by
		/// one and sets state to its default.
		/// </summary>
		public override void Execute(InterpreterContext vmContext, Instruction instruction, out FlowResult state)
		{
			// Codes 1 to 4 name the 8-, 16-, 32- and 64-bit integer of the signedness chosen
			// below. Codes 5 to 8 are always byte, ushort, uint and ulong. 9 is double, 10 is
			// float, and 11 pushes null. Any other code pushes nothing.
			int type = (int)instruction.Operand.GetValue();
			// The value is popped before any type test, so it is consumed even when nothing is
			// pushed. This happens when its type matches none of the branches below or the code
			// falls outside 1 to 11. The stack then ends one shorter. If a cast throws, the pop
			// has already happened.
			StackValue o = vmContext.Stack.Pop();
			if (o.IsInt16())
			{
				short value = (short)o.GetValue();
				// Bit 4 of the flags makes codes 1 to 4 unsigned. When the bit is clear, codes 1
				// to 4 give sbyte, short, int and long.
				if ((instruction.Flags & 4) != 0)
				{
					switch (type)
					{
					// Code 0 pushes nothing. Switches that omit this case reach the same result by
					// falling out of the switch.
					case 0:
						break;
					case 1:
						vmContext.Stack.Push((byte)value);
						break;
					case 2:
						vmContext.Stack.Push((ushort)value);
						break;
					case 3:
						vmContext.Stack.Push((uint)value);
						break;
					case 4:
						vmContext.Stack.Push((ulong)value);
						break;
					case 5:
						vmContext.Stack.Push((byte)value);
						break;
					case 6:
						vmContext.Stack.Push((ushort)value);
						break;
					case 7:
						vmContext.Stack.Push((uint)value);
						break;
					case 8:
						vmContext.Stack.Push((ulong)value);
						break;
					case 9:
						vmContext.Stack.Push((double)value);
						break;
					case 10:
						vmContext.Stack.Push((float)value);
						break;
					case 11:
						// The cast gives the null literal a type, so overload resolution picks the
						// StackValue form of Push.
						vmContext.Stack.Push((StackValue)null);
						break;
					}
				}
				else
				{
					switch (type)
					{
					case 1:
						vmContext.Stack.Push((sbyte)value);
						break;
					case 2:
						// A short source with code 2 and the flag clear is pushed unchanged as
						// short.
						vmContext.Stack.Push(value);
						break;
					case 3:
						vmContext.Stack.Push((int)value);
						break;
					case 4:
						vmContext.Stack.Push((long)value);
						break;
					case 5:
						vmContext.Stack.Push((byte)value);
						break;
					case 6:
						vmContext.Stack.Push((ushort)value);
						break;
					case 7:
						vmContext.Stack.Push((uint)value);
						break;
					case 8:
						vmContext.Stack.Push((ulong)value);
						break;
					case 9:
						vmContext.Stack.Push((double)value);
						break;
					case 10:
						vmContext.Stack.Push((float)value);
						break;
					case 11:
						vmContext.Stack.Push((StackValue)null);
						break;
					}
				}
			}
			else if (o.IsInt32())
			{
				int num = (int)o.GetValue();
				if ((instruction.Flags & 4) != 0)
				{
					switch (type)
					{
					case 0:
						break;
					case 1:
						// In an unchecked context, integer narrowing keeps only the low bits. For
						// example, 300 to byte gives 44, and -1 to ushort gives 65535.
						vmContext.Stack.Push((byte)num);
						break;
					case 2:
						vmContext.Stack.Push((ushort)num);
						break;
					case 3:
						vmContext.Stack.Push((uint)num);
						break;
					case 4:
						// A negative signed value is sign-extended before it is reinterpreted as
						// unsigned. For example, -1 becomes 18446744073709551615.
						vmContext.Stack.Push((ulong)num);
						break;
					case 5:
						vmContext.Stack.Push((byte)num);
						break;
					case 6:
						vmContext.Stack.Push((ushort)num);
						break;
					case 7:
						vmContext.Stack.Push((uint)num);
						break;
					case 8:
						vmContext.Stack.Push((ulong)num);
						break;
					case 9:
						vmContext.Stack.Push((double)num);
						break;
					case 10:
						vmContext.Stack.Push((float)num);
						break;
					case 11:
						vmContext.Stack.Push((StackValue)null);
						break;
					}
				}
				else
				{
					switch (type)
					{
					case 1:
						vmContext.Stack.Push((sbyte)num);
						break;
					case 2:
						vmContext.Stack.Push((short)num);
						break;
					case 3:
						// An int source with code 3 and the flag clear is pushed unchanged as int.
						vmContext.Stack.Push(num);
						break;
					case 4:
						vmContext.Stack.Push((long)num);
						break;
					case 5:
						vmContext.Stack.Push((byte)num);
						break;
					case 6:
						vmContext.Stack.Push((ushort)num);
						break;
					case 7:
						vmContext.Stack.Push((uint)num);
						break;
					case 8:
						vmContext.Stack.Push((ulong)num);
						break;
					case 9:
						vmContext.Stack.Push((double)num);
						break;
					case 10:
						vmContext.Stack.Push((float)num);
						break;
					case 11:
						vmContext.Stack.Push((StackValue)null);
						break;
					}
				}
			}
			else if (o.IsInt64())
			{
				long num2 = (long)o.GetValue();
				if ((instruction.Flags & 4) != 0)
				{
					switch (type)
					{
					case 0:
						break;
					case 1:
						vmContext.Stack.Push((byte)num2);
						break;
					case 2:
						vmContext.Stack.Push((ushort)num2);
						break;
					case 3:
						vmContext.Stack.Push((uint)num2);
						break;
					case 4:
						vmContext.Stack.Push((ulong)num2);
						break;
					case 5:
						vmContext.Stack.Push((byte)num2);
						break;
					case 6:
						vmContext.Stack.Push((ushort)num2);
						break;
					case 7:
						vmContext.Stack.Push((uint)num2);
						break;
					case 8:
						vmContext.Stack.Push((ulong)num2);
						break;
					case 9:
						vmContext.Stack.Push((double)num2);
						break;
					case 10:
						vmContext.Stack.Push((float)num2);
						break;
					case 11:
						vmContext.Stack.Push((StackValue)null);
						break;
					}
				}
				else
				{
					switch (type)
					{
					case 0:
						break;
					case 1:
						vmContext.Stack.Push((sbyte)num2);
						break;
					case 2:
						vmContext.Stack.Push((short)num2);
						break;
					case 3:
						vmContext.Stack.Push((int)num2);
						break;
					case 4:
						// A long source with code 4 and the flag clear is pushed unchanged as
						// long.
						vmContext.Stack.Push(num2);
						break;
					case 5:
						vmContext.Stack.Push((byte)num2);
						break;
					case 6:
						vmContext.Stack.Push((ushort)num2);
						break;
					case 7:
						vmContext.Stack.Push((uint)num2);
						break;
					case 8:
						vmContext.Stack.Push((ulong)num2);
						break;
					case 9:
						vmContext.Stack.Push((double)num2);
						break;
					case 10:
						vmContext.Stack.Push((float)num2);
						break;
					case 11:
						vmContext.Stack.Push((StackValue)null);
						break;
					}
				}
			}
			else if (o.IsUInt16())
			{
				ushort value2 = (ushort)o.GetValue();
				if ((instruction.Flags & 4) != 0)
				{
					switch (type)
					{
					case 0:
						break;
					case 1:
						vmContext.Stack.Push((byte)value2);
						break;
					case 2:
						// A ushort source is pushed unchanged for codes 2 and 6, since both name
						// ushort here.
						vmContext.Stack.Push(value2);
						break;
					case 3:
						vmContext.Stack.Push((uint)value2);
						break;
					case 4:
						vmContext.Stack.Push((ulong)value2);
						break;
					case 5:
						vmContext.Stack.Push((byte)value2);
						break;
					case 6:
						vmContext.Stack.Push(value2);
						break;
					case 7:
						vmContext.Stack.Push((uint)value2);
						break;
					case 8:
						vmContext.Stack.Push((ulong)value2);
						break;
					case 9:
						vmContext.Stack.Push((double)value2);
						break;
					case 10:
						vmContext.Stack.Push((float)value2);
						break;
					case 11:
						vmContext.Stack.Push((StackValue)null);
						break;
					}
				}
				else
				{
					switch (type)
					{
					case 1:
						vmContext.Stack.Push((sbyte)value2);
						break;
					case 2:
						vmContext.Stack.Push((short)value2);
						break;
					case 3:
						vmContext.Stack.Push((int)value2);
						break;
					case 4:
						vmContext.Stack.Push((long)value2);
						break;
					case 5:
						vmContext.Stack.Push((byte)value2);
						break;
					case 6:
						vmContext.Stack.Push(value2);
						break;
					case 7:
						vmContext.Stack.Push((uint)value2);
						break;
					case 8:
						vmContext.Stack.Push((ulong)value2);
						break;
					case 9:
						vmContext.Stack.Push((double)value2);
						break;
					case 10:
						vmContext.Stack.Push((float)value2);
						break;
					case 11:
						vmContext.Stack.Push((StackValue)null);
						break;
					}
				}
			}
			else if (o.IsUInt32())
			{
				uint num3 = (uint)o.GetValue();
				if ((instruction.Flags & 4) != 0)
				{
					switch (type)
					{
					case 0:
						break;
					case 1:
						vmContext.Stack.Push((byte)num3);
						break;
					case 2:
						vmContext.Stack.Push((ushort)num3);
						break;
					case 3:
						// A uint source is pushed unchanged for codes 3 and 7.
						vmContext.Stack.Push(num3);
						break;
					case 4:
						vmContext.Stack.Push((ulong)num3);
						break;
					case 5:
						vmContext.Stack.Push((byte)num3);
						break;
					case 6:
						vmContext.Stack.Push((ushort)num3);
						break;
					case 7:
						vmContext.Stack.Push(num3);
						break;
					case 8:
						vmContext.Stack.Push((ulong)num3);
						break;
					case 9:
						// Every uint fits exactly in a double. A float keeps only 24 significant
						// bits, so Convert.ToSingle turns 16777217 into 16777216.
						vmContext.Stack.Push(Convert.ToDouble(num3));
						break;
					case 10:
						vmContext.Stack.Push(Convert.ToSingle(num3));
						break;
					case 11:
						vmContext.Stack.Push((StackValue)null);
						break;
					}
				}
				else
				{
					switch (type)
					{
					case 0:
						break;
					case 1:
						vmContext.Stack.Push((sbyte)num3);
						break;
					case 2:
						vmContext.Stack.Push((short)num3);
						break;
					case 3:
						// Reinterpreting a uint above int.MaxValue as int wraps, so 3000000000
						// becomes -1294967296. Casting to long keeps it positive.
						vmContext.Stack.Push((int)num3);
						break;
					case 4:
						vmContext.Stack.Push((long)num3);
						break;
					case 5:
						vmContext.Stack.Push((byte)num3);
						break;
					case 6:
						vmContext.Stack.Push((ushort)num3);
						break;
					case 7:
						vmContext.Stack.Push(num3);
						break;
					case 8:
						vmContext.Stack.Push((ulong)num3);
						break;
					case 9:
						vmContext.Stack.Push(Convert.ToDouble(num3));
						break;
					case 10:
						vmContext.Stack.Push(Convert.ToSingle(num3));
						break;
					case 11:
						vmContext.Stack.Push((StackValue)null);
						break;
					}
				}
			}
			else
			{
				if (o.IsUInt64())
				{
					ulong num4 = (ulong)o.GetValue();
					if ((instruction.Flags & 4) != 0)
					{
						switch (type)
						{
						case 0:
							break;
						case 1:
							vmContext.Stack.Push((byte)num4);
							break;
						case 2:
							vmContext.Stack.Push((ushort)num4);
							break;
						case 3:
							vmContext.Stack.Push((uint)num4);
							break;
						case 4:
							// A ulong source is pushed unchanged for codes 4 and 8.
							vmContext.Stack.Push(num4);
							break;
						case 5:
							vmContext.Stack.Push((byte)num4);
							break;
						case 6:
							vmContext.Stack.Push((ushort)num4);
							break;
						case 7:
							vmContext.Stack.Push((uint)num4);
							break;
						case 8:
							vmContext.Stack.Push(num4);
							break;
						case 9:
							// A double has 53 significant bits, so large ulong values round. For
							// example, 18446744073709551615 becomes 1.8446744073709552E19.
							vmContext.Stack.Push((double)num4);
							break;
						case 10:
							vmContext.Stack.Push((float)num4);
							break;
						case 11:
							vmContext.Stack.Push((StackValue)null);
							break;
						}
					}
					else
					{
						switch (type)
						{
						case 1:
							vmContext.Stack.Push((sbyte)num4);
							break;
						case 2:
							vmContext.Stack.Push((short)num4);
							break;
						case 3:
							vmContext.Stack.Push((int)num4);
							break;
						case 4:
							vmContext.Stack.Push((long)num4);
							break;
						case 5:
							vmContext.Stack.Push((byte)num4);
							break;
						case 6:
							vmContext.Stack.Push((ushort)num4);
							break;
						case 7:
							vmContext.Stack.Push((uint)num4);
							break;
						case 8:
							vmContext.Stack.Push(num4);
							break;
						case 9:
							vmContext.Stack.Push((double)num4);
							break;
						case 10:
							vmContext.Stack.Push((float)num4);
							break;
						case 11:
							vmContext.Stack.Push((StackValue)null);
							break;
						}
					}
				}
				else if (o.IsDouble())
				{
					// Casting double to an integer type truncates toward zero, so -3.7 gives -3.
					// In an unchecked context the result for NaN, an infinity or an out-of-range
					// value is unspecified by C#, and no exception is raised.
					double num5 = (double)o.GetValue();
					if ((instruction.Flags & 4) != 0)
					{
						switch (type)
						{
						case 1:
							vmContext.Stack.Push((byte)num5);
							break;
						case 2:
							vmContext.Stack.Push((ushort)num5);
							break;
						case 3:
							vmContext.Stack.Push((uint)num5);
							break;
						case 4:
							vmContext.Stack.Push((ulong)num5);
							break;
						case 5:
							vmContext.Stack.Push((byte)num5);
							break;
						case 6:
							vmContext.Stack.Push((ushort)num5);
							break;
						case 7:
							vmContext.Stack.Push((uint)num5);
							break;
						case 8:
							vmContext.Stack.Push((ulong)num5);
							break;
						case 9:
							vmContext.Stack.Push(num5);
							break;
						case 10:
							// Narrowing double to float rounds to the nearest float. Magnitudes
							// beyond float range become infinity, so 1e39 gives positive infinity.
							vmContext.Stack.Push((float)num5);
							break;
						case 11:
							vmContext.Stack.Push((StackValue)null);
							break;
						}
					}
					else
					{
						switch (type)
						{
						case 1:
							vmContext.Stack.Push((sbyte)num5);
							break;
						case 2:
							vmContext.Stack.Push((short)num5);
							break;
						case 3:
							vmContext.Stack.Push((int)num5);
							break;
						case 4:
							vmContext.Stack.Push((long)num5);
							break;
						case 5:
							vmContext.Stack.Push((byte)num5);
							break;
						case 6:
							vmContext.Stack.Push((ushort)num5);
							break;
						case 7:
							vmContext.Stack.Push((uint)num5);
							break;
						case 8:
							vmContext.Stack.Push((ulong)num5);
							break;
						case 9:
							vmContext.Stack.Push(num5);
							break;
						case 10:
							vmContext.Stack.Push((float)num5);
							break;
						case 11:
							vmContext.Stack.Push((StackValue)null);
							break;
						}
					}
				}
				else if (o.IsByte())
				{
					byte b = (byte)o.GetValue();
					if ((instruction.Flags & 4) != 0)
					{
						switch (type)
						{
						case 1:
							// A byte source is pushed unchanged for codes 1 and 5.
							vmContext.Stack.Push(b);
							break;
						case 2:
							vmContext.Stack.Push((ushort)b);
							break;
						case 3:
							vmContext.Stack.Push((uint)b);
							break;
						case 4:
							vmContext.Stack.Push((ulong)b);
							break;
						case 5:
							vmContext.Stack.Push(b);
							break;
						case 6:
							vmContext.Stack.Push((ushort)b);
							break;
						case 7:
							vmContext.Stack.Push((uint)b);
							break;
						case 8:
							vmContext.Stack.Push((ulong)b);
							break;
						case 9:
							vmContext.Stack.Push((double)b);
							break;
						case 10:
							vmContext.Stack.Push((float)b);
							break;
						case 11:
							vmContext.Stack.Push((StackValue)null);
							break;
						}
					}
					else
					{
						switch (type)
						{
						case 1:
							vmContext.Stack.Push((sbyte)b);
							break;
						case 2:
							vmContext.Stack.Push((short)b);
							break;
						case 3:
							vmContext.Stack.Push((int)b);
							break;
						case 4:
							vmContext.Stack.Push((long)b);
							break;
						case 5:
							vmContext.Stack.Push(b);
							break;
						case 6:
							vmContext.Stack.Push((ushort)b);
							break;
						case 7:
							vmContext.Stack.Push((uint)b);
							break;
						case 8:
							vmContext.Stack.Push((ulong)b);
							break;
						case 9:
							vmContext.Stack.Push((double)b);
							break;
						case 10:
							vmContext.Stack.Push((float)b);
							break;
						case 11:
							vmContext.Stack.Push((StackValue)null);
							break;
						}
					}
				}
				else if (o.IsDecimal())
				{
					// Casting decimal to an integer type truncates toward zero, so 2.9m gives 2
					// and -2.9m gives -2. It throws OverflowException when the result is out of
					// range, even in an unchecked context, so 300m to byte throws. The exception
					// leaves the program counter where it was.
					decimal num6 = (decimal)o.GetValue();
					if ((instruction.Flags & 4) != 0)
					{
						switch (type)
						{
						case 1:
							vmContext.Stack.Push((byte)num6);
							break;
						case 2:
							vmContext.Stack.Push((ushort)num6);
							break;
						case 3:
							vmContext.Stack.Push((uint)num6);
							break;
						case 4:
							vmContext.Stack.Push((ulong)num6);
							break;
						case 5:
							vmContext.Stack.Push((byte)num6);
							break;
						case 6:
							vmContext.Stack.Push((ushort)num6);
							break;
						case 7:
							vmContext.Stack.Push((uint)num6);
							break;
						case 8:
							vmContext.Stack.Push((ulong)num6);
							break;
						case 9:
							vmContext.Stack.Push((double)num6);
							break;
						case 10:
							vmContext.Stack.Push((float)num6);
							break;
						case 11:
							vmContext.Stack.Push((StackValue)null);
							break;
						}
					}
					else
					{
						switch (type)
						{
						case 1:
							vmContext.Stack.Push((sbyte)num6);
							break;
						case 2:
							vmContext.Stack.Push((short)num6);
							break;
						case 3:
							vmContext.Stack.Push((int)num6);
							break;
						case 4:
							vmContext.Stack.Push((long)num6);
							break;
						case 5:
							vmContext.Stack.Push((byte)num6);
							break;
						case 6:
							vmContext.Stack.Push((ushort)num6);
							break;
						case 7:
							vmContext.Stack.Push((uint)num6);
							break;
						case 8:
							vmContext.Stack.Push((ulong)num6);
							break;
						case 9:
							vmContext.Stack.Push((double)num6);
							break;
						case 10:
							vmContext.Stack.Push((float)num6);
							break;
						case 11:
							vmContext.Stack.Push((StackValue)null);
							break;
						}
					}
				}
				else if (o.IsSByte())
				{
					sbyte b2 = (sbyte)o.GetValue();
					if ((instruction.Flags & 4) != 0)
					{
						switch (type)
						{
						case 1:
							// A negative sbyte reinterpreted as byte wraps, so -1 gives 255.
							vmContext.Stack.Push((byte)b2);
							break;
						case 2:
							vmContext.Stack.Push((ushort)b2);
							break;
						case 3:
							vmContext.Stack.Push((uint)b2);
							break;
						case 4:
							vmContext.Stack.Push((ulong)b2);
							break;
						case 5:
							vmContext.Stack.Push((byte)b2);
							break;
						case 6:
							vmContext.Stack.Push((ushort)b2);
							break;
						case 7:
							vmContext.Stack.Push((uint)b2);
							break;
						case 8:
							vmContext.Stack.Push((ulong)b2);
							break;
						case 9:
							vmContext.Stack.Push((double)b2);
							break;
						case 10:
							vmContext.Stack.Push((float)b2);
							break;
						case 11:
							vmContext.Stack.Push((StackValue)null);
							break;
						}
					}
					else
					{
						switch (type)
						{
						case 1:
							// An sbyte source with code 1 and the flag clear is pushed unchanged.
							vmContext.Stack.Push(b2);
							break;
						case 2:
							vmContext.Stack.Push((short)b2);
							break;
						case 3:
							vmContext.Stack.Push((int)b2);
							break;
						case 4:
							vmContext.Stack.Push((long)b2);
							break;
						case 5:
							vmContext.Stack.Push((byte)b2);
							break;
						case 6:
							vmContext.Stack.Push((ushort)b2);
							break;
						case 7:
							vmContext.Stack.Push((uint)b2);
							break;
						case 8:
							vmContext.Stack.Push((ulong)b2);
							break;
						case 9:
							vmContext.Stack.Push((double)b2);
							break;
						case 10:
							vmContext.Stack.Push((float)b2);
							break;
						case 11:
							vmContext.Stack.Push((StackValue)null);
							break;
						}
					}
				}
				else if (o.IsSingle())
				{
					float num7 = (float)o.GetValue();
					if ((instruction.Flags & 4) != 0)
					{
						switch (type)
						{
						case 1:
							vmContext.Stack.Push((byte)num7);
							break;
						case 2:
							vmContext.Stack.Push((ushort)num7);
							break;
						case 3:
							vmContext.Stack.Push((uint)num7);
							break;
						case 4:
							vmContext.Stack.Push((ulong)num7);
							break;
						case 5:
							vmContext.Stack.Push((byte)num7);
							break;
						case 6:
							vmContext.Stack.Push((ushort)num7);
							break;
						case 7:
							vmContext.Stack.Push((uint)num7);
							break;
						case 8:
							vmContext.Stack.Push((ulong)num7);
							break;
						case 9:
							// Widening float to double is exact but shows the float's binary
							// value. For example, 0.1f becomes 0.100000001490116.
							vmContext.Stack.Push(Convert.ToDouble(num7));
							break;
						case 10:
							vmContext.Stack.Push(Convert.ToSingle(num7));
							break;
						case 11:
							vmContext.Stack.Push((StackValue)null);
							break;
						}
					}
					else
					{
						switch (type)
						{
						case 1:
							vmContext.Stack.Push((sbyte)num7);
							break;
						case 2:
							vmContext.Stack.Push((short)num7);
							break;
						case 3:
							vmContext.Stack.Push((int)num7);
							break;
						case 4:
							vmContext.Stack.Push((long)num7);
							break;
						case 5:
							vmContext.Stack.Push((byte)num7);
							break;
						case 6:
							vmContext.Stack.Push((ushort)num7);
							break;
						case 7:
							vmContext.Stack.Push((uint)num7);
							break;
						case 8:
							vmContext.Stack.Push((ulong)num7);
							break;
						case 9:
							vmContext.Stack.Push(Convert.ToDouble(num7));
							break;
						case 10:
							vmContext.Stack.Push(Convert.ToSingle(num7));
							break;
						case 11:
							vmContext.Stack.Push((StackValue)null);
							break;
						}
					}
				}
				else if (o.IsChar())
				{
					char c = (char)o.GetValue();
					if ((instruction.Flags & 4) != 0)
					{
						switch (type)
						{
						case 1:
							vmContext.Stack.Push((byte)c);
							break;
						case 2:
							vmContext.Stack.Push((ushort)c);
							break;
						case 3:
							vmContext.Stack.Push((uint)c);
							break;
						case 4:
							vmContext.Stack.Push((ulong)c);
							break;
						case 5:
							vmContext.Stack.Push((byte)c);
							break;
						case 6:
							vmContext.Stack.Push((ushort)c);
							break;
						case 7:
							vmContext.Stack.Push((uint)c);
							break;
						case 8:
							vmContext.Stack.Push((ulong)c);
							break;
						case 9:
							vmContext.Stack.Push((double)c);
							break;
						case 10:
							vmContext.Stack.Push((float)c);
							break;
						case 11:
							vmContext.Stack.Push((StackValue)null);
							break;
						}
					}
					else
					{
						switch (type)
						{
						case 1:
							vmContext.Stack.Push((sbyte)c);
							break;
						case 2:
							vmContext.Stack.Push((short)c);
							break;
						case 3:
							vmContext.Stack.Push((int)c);
							break;
						case 4:
							vmContext.Stack.Push((long)c);
							break;
						case 5:
							vmContext.Stack.Push((byte)c);
							break;
						case 6:
							vmContext.Stack.Push((ushort)c);
							break;
						case 7:
							vmContext.Stack.Push((uint)c);
							break;
						case 8:
							vmContext.Stack.Push((ulong)c);
							break;
						case 9:
							vmContext.Stack.Push((double)c);
							break;
						case 10:
							vmContext.Stack.Push((float)c);
							break;
						case 11:
							vmContext.Stack.Push((StackValue)null);
							break;
						}
					}
				}
			}
			// Both exits run on every path that does not throw, including codes that pushed
			// nothing. Execution always moves on by exactly one instruction.
			state = default(FlowResult);
			vmContext.ProgramCounter++;
		}

		/// <summary>
		/// This returns the runtime type name, so a derived handler reports its own name rather
		/// than this one.
		/// </summary>
		public override string GetName()
		{
			return GetType().Name;
		}
	}
}
