/*
 * Carries out the interpreter's numeric conversion instruction: Execute pops one value, finds its
 * runtime kind through the StackValue type tests, and pushes that value cast to a target chosen by
 * the instruction's operand code. The code and bit value 4 of instruction.Flags pick the target
 * together. Codes 1–4 give sbyte, short, int and long when the bit is clear, and byte, ushort,
 * uint and ulong when it is set; codes 5–8 give byte, ushort, uint and ulong either way. Code 9
 * gives double, 10 float and 11 a null StackValue, while 0 or any other code pushes nothing. Each
 * of the twelve source kinds has its own pair of switch tables with the same layout, so changing
 * one target means editing all twenty-four tables.
 */
using System;

namespace App.Interpreter
{
	/// <summary>
	/// Has no fields, so one instance can serve any number of instructions. Everything it reads or
	/// changes lives in the InterpreterContext and Instruction passed to Execute.
	/// </summary>
	public class ConvertOperation : OpcodeHandler
	{
		/// <summary>
		/// Pops one value and pushes at most one result. Then it advances the program counter by
		/// one and sets state to Continue.
		/// </summary>
		public override void Execute(InterpreterContext vmContext, Instruction instruction, out FlowResult state)
		{
			// Codes outside 0–11 match no case in any table, so nothing is pushed and the popped
			// value is simply dropped.
			int type = (int)instruction.Operand.GetValue();
			// The pop happens before any type test, so the stack loses this slot even when the
			// value matches no kind below or the code selects nothing.
			StackValue o = vmContext.Stack.Pop();
			// The kind tests run in a fixed order and the first match wins. A value that matches
			// none of the twelve kinds falls out of the chain with nothing pushed.
			if (o.IsInt16())
			{
				// All integer casts below run in C#'s default unchecked context, so a narrowing
				// cast keeps only the low bits and does not throw.
				short shortValue = (short)o.GetValue();
				// Bit value 4 of Flags changes only codes 1–4. In this set-bit table they give
				// byte, ushort, uint and ulong instead of sbyte, short, int and long.
				if ((instruction.Flags & 4) != 0)
				{
					switch (type)
					{
					// Code 0 pushes nothing. The tables that lack a case 0 behave the same way,
					// because an unmatched code also skips every push.
					case 0:
						break;
					case 1:
						// Narrowing keeps the low 8 bits: short -1 becomes byte 255, and short 300
						// becomes 44.
						vmContext.Stack.Push((byte)shortValue);
						break;
					case 2:
						vmContext.Stack.Push((ushort)shortValue);
						break;
					case 3:
						vmContext.Stack.Push((uint)shortValue);
						break;
					case 4:
						// Converting a negative short to ulong sign-extends first, so -1 becomes
						// 18446744073709551615 rather than 65535.
						vmContext.Stack.Push((ulong)shortValue);
						break;
					case 5:
						vmContext.Stack.Push((byte)shortValue);
						break;
					case 6:
						vmContext.Stack.Push((ushort)shortValue);
						break;
					case 7:
						vmContext.Stack.Push((uint)shortValue);
						break;
					case 8:
						vmContext.Stack.Push((ulong)shortValue);
						break;
					case 9:
						// Every short value fits a double exactly, so code 9 never rounds here.
						vmContext.Stack.Push((double)shortValue);
						break;
					case 10:
						vmContext.Stack.Push((float)shortValue);
						break;
					case 11:
						// Code 11 discards the popped value and pushes null instead. The cast to
						// StackValue fixes which Push overload receives the null.
						vmContext.Stack.Push((StackValue)null);
						break;
					}
				}
				else
				{
					// This clear-bit table has no case 0, so code 0 pushes nothing, as in the
					// set-bit table above.
					switch (type)
					{
					case 1:
						// Reinterpreting the low byte as signed: short 200 becomes sbyte -56.
						vmContext.Stack.Push((sbyte)shortValue);
						break;
					case 2:
						// Code 2 re-pushes the short unchanged, because it already has the target
						// type.
						vmContext.Stack.Push(shortValue);
						break;
					case 3:
						vmContext.Stack.Push((int)shortValue);
						break;
					case 4:
						vmContext.Stack.Push((long)shortValue);
						break;
					case 5:
						vmContext.Stack.Push((byte)shortValue);
						break;
					case 6:
						vmContext.Stack.Push((ushort)shortValue);
						break;
					case 7:
						vmContext.Stack.Push((uint)shortValue);
						break;
					case 8:
						vmContext.Stack.Push((ulong)shortValue);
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
			else if (o.IsInt32())
			{
				// This block has the same layout as the short block. Only the source width
				// changes, which decides where truncation and sign changes begin.
				int intValue = (int)o.GetValue();
				if ((instruction.Flags & 4) != 0)
				{
					switch (type)
					{
					case 0:
						break;
					case 1:
						// Only the low 8 bits survive: int 300 becomes byte 44, and int -1 becomes
						// 255.
						vmContext.Stack.Push((byte)intValue);
						break;
					case 2:
						// int 70000 keeps its low 16 bits and becomes ushort 4464 (70000 - 65536).
						vmContext.Stack.Push((ushort)intValue);
						break;
					case 3:
						vmContext.Stack.Push((uint)intValue);
						break;
					case 4:
						vmContext.Stack.Push((ulong)intValue);
						break;
					case 5:
						vmContext.Stack.Push((byte)intValue);
						break;
					case 6:
						vmContext.Stack.Push((ushort)intValue);
						break;
					case 7:
						vmContext.Stack.Push((uint)intValue);
						break;
					case 8:
						vmContext.Stack.Push((ulong)intValue);
						break;
					case 9:
						vmContext.Stack.Push((double)intValue);
						break;
					case 10:
						// float holds 24 significant bits, so large ints round: 16777217 becomes
						// 16777216.
						vmContext.Stack.Push((float)intValue);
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
						// int 200 becomes sbyte -56, because bit 7 of the kept byte turns into the
						// sign.
						vmContext.Stack.Push((sbyte)intValue);
						break;
					case 2:
						vmContext.Stack.Push((short)intValue);
						break;
					case 3:
						// Code 3 in the clear-bit table is the identity for an int source.
						vmContext.Stack.Push(intValue);
						break;
					case 4:
						vmContext.Stack.Push((long)intValue);
						break;
					case 5:
						vmContext.Stack.Push((byte)intValue);
						break;
					case 6:
						vmContext.Stack.Push((ushort)intValue);
						break;
					case 7:
						vmContext.Stack.Push((uint)intValue);
						break;
					case 8:
						vmContext.Stack.Push((ulong)intValue);
						break;
					case 9:
						vmContext.Stack.Push((double)intValue);
						break;
					case 10:
						vmContext.Stack.Push((float)intValue);
						break;
					case 11:
						vmContext.Stack.Push((StackValue)null);
						break;
					}
				}
			}
			else if (o.IsInt64())
			{
				// A long source shows the most truncation, since every target except long, ulong,
				// double and float is narrower.
				long longValue = (long)o.GetValue();
				if ((instruction.Flags & 4) != 0)
				{
					switch (type)
					{
					case 0:
						break;
					case 1:
						vmContext.Stack.Push((byte)longValue);
						break;
					case 2:
						vmContext.Stack.Push((ushort)longValue);
						break;
					case 3:
						vmContext.Stack.Push((uint)longValue);
						break;
					case 4:
						vmContext.Stack.Push((ulong)longValue);
						break;
					case 5:
						vmContext.Stack.Push((byte)longValue);
						break;
					case 6:
						vmContext.Stack.Push((ushort)longValue);
						break;
					case 7:
						vmContext.Stack.Push((uint)longValue);
						break;
					case 8:
						vmContext.Stack.Push((ulong)longValue);
						break;
					case 9:
						// double has 53 significant bits, so longs above 2^53 can round to a
						// neighbouring value.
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
					switch (type)
					{
					// Unlike the short and int blocks, this clear-bit table lists case 0
					// explicitly. The effect is the same: nothing is pushed.
					case 0:
						break;
					case 1:
						vmContext.Stack.Push((sbyte)longValue);
						break;
					case 2:
						vmContext.Stack.Push((short)longValue);
						break;
					case 3:
						// Only the low 32 bits survive: long 4294967297 (2^32 + 1) becomes int 1.
						vmContext.Stack.Push((int)longValue);
						break;
					case 4:
						// Code 4 in the clear-bit table is the identity for a long source.
						vmContext.Stack.Push(longValue);
						break;
					case 5:
						vmContext.Stack.Push((byte)longValue);
						break;
					case 6:
						vmContext.Stack.Push((ushort)longValue);
						break;
					case 7:
						vmContext.Stack.Push((uint)longValue);
						break;
					case 8:
						vmContext.Stack.Push((ulong)longValue);
						break;
					case 9:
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
			}
			else if (o.IsUInt16())
			{
				// A ushort source is never negative, so widening to any unsigned or wider signed
				// target keeps its value exactly.
				ushort ushortValue = (ushort)o.GetValue();
				if ((instruction.Flags & 4) != 0)
				{
					switch (type)
					{
					case 0:
						break;
					case 1:
						vmContext.Stack.Push((byte)ushortValue);
						break;
					case 2:
						// Codes 2 and 6 both push the ushort unchanged when the bit is set.
						vmContext.Stack.Push(ushortValue);
						break;
					case 3:
						vmContext.Stack.Push((uint)ushortValue);
						break;
					case 4:
						vmContext.Stack.Push((ulong)ushortValue);
						break;
					case 5:
						vmContext.Stack.Push((byte)ushortValue);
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
					switch (type)
					{
					case 1:
						// ushort 65535 keeps its low byte 255, which as sbyte is -1.
						vmContext.Stack.Push((sbyte)ushortValue);
						break;
					case 2:
						// ushort 65535 becomes short -1, and 32768 becomes -32768.
						vmContext.Stack.Push((short)ushortValue);
						break;
					case 3:
						vmContext.Stack.Push((int)ushortValue);
						break;
					case 4:
						vmContext.Stack.Push((long)ushortValue);
						break;
					case 5:
						vmContext.Stack.Push((byte)ushortValue);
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
			else if (o.IsUInt32())
			{
				// For a uint source, codes 3 and 7 push the value unchanged when the bit is set,
				// and code 7 does so when it is clear.
				uint uintValue = (uint)o.GetValue();
				if ((instruction.Flags & 4) != 0)
				{
					switch (type)
					{
					case 0:
						break;
					case 1:
						vmContext.Stack.Push((byte)uintValue);
						break;
					case 2:
						vmContext.Stack.Push((ushort)uintValue);
						break;
					case 3:
						vmContext.Stack.Push(uintValue);
						break;
					case 4:
						vmContext.Stack.Push((ulong)uintValue);
						break;
					case 5:
						vmContext.Stack.Push((byte)uintValue);
						break;
					case 6:
						vmContext.Stack.Push((ushort)uintValue);
						break;
					case 7:
						vmContext.Stack.Push(uintValue);
						break;
					case 8:
						vmContext.Stack.Push((ulong)uintValue);
						break;
					case 9:
						vmContext.Stack.Push(Convert.ToDouble(uintValue));
						break;
					case 10:
						// Convert.ToSingle rounds to float precision: uint 4294967295 becomes
						// 4294967296.
						vmContext.Stack.Push(Convert.ToSingle(uintValue));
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
						vmContext.Stack.Push((sbyte)uintValue);
						break;
					case 2:
						vmContext.Stack.Push((short)uintValue);
						break;
					case 3:
						// uint 4294967295 becomes int -1, and any value at or above 2^31 turns
						// negative.
						vmContext.Stack.Push((int)uintValue);
						break;
					case 4:
						// Widening a uint to long zero-extends, so the value never changes sign.
						vmContext.Stack.Push((long)uintValue);
						break;
					case 5:
						vmContext.Stack.Push((byte)uintValue);
						break;
					case 6:
						vmContext.Stack.Push((ushort)uintValue);
						break;
					case 7:
						vmContext.Stack.Push(uintValue);
						break;
					case 8:
						vmContext.Stack.Push((ulong)uintValue);
						break;
					case 9:
						vmContext.Stack.Push(Convert.ToDouble(uintValue));
						break;
					case 10:
						vmContext.Stack.Push(Convert.ToSingle(uintValue));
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
					// A ulong source keeps its value only for codes 4 and 8 (set-bit table) and 8
					// (clear-bit table). Every narrower integer target truncates.
					ulong ulongValue = (ulong)o.GetValue();
					if ((instruction.Flags & 4) != 0)
					{
						switch (type)
						{
						case 0:
							break;
						case 1:
							vmContext.Stack.Push((byte)ulongValue);
							break;
						case 2:
							vmContext.Stack.Push((ushort)ulongValue);
							break;
						case 3:
							vmContext.Stack.Push((uint)ulongValue);
							break;
						case 4:
							vmContext.Stack.Push(ulongValue);
							break;
						case 5:
							vmContext.Stack.Push((byte)ulongValue);
							break;
						case 6:
							vmContext.Stack.Push((ushort)ulongValue);
							break;
						case 7:
							vmContext.Stack.Push((uint)ulongValue);
							break;
						case 8:
							vmContext.Stack.Push(ulongValue);
							break;
						case 9:
							// ulong 18446744073709551615 rounds up to the double
							// 18446744073709551616 (2^64).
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
					else
					{
						switch (type)
						{
						case 1:
							vmContext.Stack.Push((sbyte)ulongValue);
							break;
						case 2:
							vmContext.Stack.Push((short)ulongValue);
							break;
						case 3:
							// Only the low 32 bits survive: ulong 4294967295 becomes int -1.
							vmContext.Stack.Push((int)ulongValue);
							break;
						case 4:
							// ulong values at or above 2^63 become negative longs:
							// 9223372036854775808 becomes -9223372036854775808.
							vmContext.Stack.Push((long)ulongValue);
							break;
						case 5:
							vmContext.Stack.Push((byte)ulongValue);
							break;
						case 6:
							vmContext.Stack.Push((ushort)ulongValue);
							break;
						case 7:
							vmContext.Stack.Push((uint)ulongValue);
							break;
						case 8:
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
				else if (o.IsDouble())
				{
					// The floating-point blocks have no case 0; code 0 still pushes nothing.
					double doubleValue = (double)o.GetValue();
					if ((instruction.Flags & 4) != 0)
					{
						switch (type)
						{
						case 1:
							// A floating-point to integer cast drops the fraction toward zero, so
							// 3.9 becomes 3. If the truncated value, NaN or infinity lies outside
							// the target range, the language leaves the result unspecified in an
							// unchecked context.
							vmContext.Stack.Push((byte)doubleValue);
							break;
						case 2:
							vmContext.Stack.Push((ushort)doubleValue);
							break;
						case 3:
							vmContext.Stack.Push((uint)doubleValue);
							break;
						case 4:
							vmContext.Stack.Push((ulong)doubleValue);
							break;
						case 5:
							vmContext.Stack.Push((byte)doubleValue);
							break;
						case 6:
							vmContext.Stack.Push((ushort)doubleValue);
							break;
						case 7:
							vmContext.Stack.Push((uint)doubleValue);
							break;
						case 8:
							vmContext.Stack.Push((ulong)doubleValue);
							break;
						case 9:
							// Code 9 re-pushes the double unchanged.
							vmContext.Stack.Push(doubleValue);
							break;
						case 10:
							// Rounds to float precision. Doubles whose magnitude exceeds float's
							// range become infinity.
							vmContext.Stack.Push((float)doubleValue);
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
							vmContext.Stack.Push((sbyte)doubleValue);
							break;
						case 2:
							vmContext.Stack.Push((short)doubleValue);
							break;
						case 3:
							// Truncation is toward zero for negatives too: -3.9 becomes -3, not
							// -4.
							vmContext.Stack.Push((int)doubleValue);
							break;
						case 4:
							vmContext.Stack.Push((long)doubleValue);
							break;
						case 5:
							vmContext.Stack.Push((byte)doubleValue);
							break;
						case 6:
							vmContext.Stack.Push((ushort)doubleValue);
							break;
						case 7:
							vmContext.Stack.Push((uint)doubleValue);
							break;
						case 8:
							vmContext.Stack.Push((ulong)doubleValue);
							break;
						case 9:
							vmContext.Stack.Push(doubleValue);
							break;
						case 10:
							vmContext.Stack.Push((float)doubleValue);
							break;
						case 11:
							vmContext.Stack.Push((StackValue)null);
							break;
						}
					}
				}
				else if (o.IsByte())
				{
					// A byte source fits every target except sbyte, so only code 1 in the
					// clear-bit table can change its value.
					byte byteValue = (byte)o.GetValue();
					if ((instruction.Flags & 4) != 0)
					{
						switch (type)
						{
						case 1:
							// Codes 1 and 5 push the byte unchanged when the bit is set.
							vmContext.Stack.Push(byteValue);
							break;
						case 2:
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
						switch (type)
						{
						case 1:
							// byte 200 becomes sbyte -56, and 127 or less stays the same.
							vmContext.Stack.Push((sbyte)byteValue);
							break;
						case 2:
							vmContext.Stack.Push((short)byteValue);
							break;
						case 3:
							vmContext.Stack.Push((int)byteValue);
							break;
						case 4:
							vmContext.Stack.Push((long)byteValue);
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
				}
				else if (o.IsDecimal())
				{
					// Unlike the other kinds, converting a decimal to an integer type throws
					// OverflowException when the truncated value is out of range, even in an
					// unchecked context. In that case Execute exits before the program counter
					// advances and state is assigned.
					decimal decimalValue = (decimal)o.GetValue();
					if ((instruction.Flags & 4) != 0)
					{
						switch (type)
						{
						case 1:
							// decimal 255.9 truncates to byte 255, while 256 throws rather than
							// wrapping to 0.
							vmContext.Stack.Push((byte)decimalValue);
							break;
						case 2:
							vmContext.Stack.Push((ushort)decimalValue);
							break;
						case 3:
							vmContext.Stack.Push((uint)decimalValue);
							break;
						case 4:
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
							// double keeps about 15–17 significant digits, so a 28-digit decimal
							// loses its trailing digits here.
							vmContext.Stack.Push((double)decimalValue);
							break;
						case 10:
							// Conversion to float rounds in the same way and does not throw for
							// any decimal value.
							vmContext.Stack.Push((float)decimalValue);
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
							vmContext.Stack.Push((sbyte)decimalValue);
							break;
						case 2:
							vmContext.Stack.Push((short)decimalValue);
							break;
						case 3:
							vmContext.Stack.Push((int)decimalValue);
							break;
						case 4:
							vmContext.Stack.Push((long)decimalValue);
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
				else if (o.IsSByte())
				{
					// A negative sbyte sign-extends into every wider unsigned target: -1 becomes
					// 255, 65535, 4294967295 or 18446744073709551615.
					sbyte sbyteValue = (sbyte)o.GetValue();
					if ((instruction.Flags & 4) != 0)
					{
						switch (type)
						{
						case 1:
							vmContext.Stack.Push((byte)sbyteValue);
							break;
						case 2:
							vmContext.Stack.Push((ushort)sbyteValue);
							break;
						case 3:
							vmContext.Stack.Push((uint)sbyteValue);
							break;
						case 4:
							vmContext.Stack.Push((ulong)sbyteValue);
							break;
						case 5:
							vmContext.Stack.Push((byte)sbyteValue);
							break;
						case 6:
							vmContext.Stack.Push((ushort)sbyteValue);
							break;
						case 7:
							vmContext.Stack.Push((uint)sbyteValue);
							break;
						case 8:
							vmContext.Stack.Push((ulong)sbyteValue);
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
					else
					{
						switch (type)
						{
						case 1:
							// Code 1 in the clear-bit table re-pushes the sbyte unchanged.
							vmContext.Stack.Push(sbyteValue);
							break;
						case 2:
							// Widening to short, int or long always keeps the sbyte value,
							// negatives included.
							vmContext.Stack.Push((short)sbyteValue);
							break;
						case 3:
							vmContext.Stack.Push((int)sbyteValue);
							break;
						case 4:
							vmContext.Stack.Push((long)sbyteValue);
							break;
						case 5:
							vmContext.Stack.Push((byte)sbyteValue);
							break;
						case 6:
							vmContext.Stack.Push((ushort)sbyteValue);
							break;
						case 7:
							vmContext.Stack.Push((uint)sbyteValue);
							break;
						case 8:
							vmContext.Stack.Push((ulong)sbyteValue);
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
				else if (o.IsSingle())
				{
					// The float block follows the double block's truncation rules for integer
					// targets: fractions drop toward zero, and out-of-range results are
					// unspecified.
					float floatValue = (float)o.GetValue();
					if ((instruction.Flags & 4) != 0)
					{
						switch (type)
						{
						case 1:
							vmContext.Stack.Push((byte)floatValue);
							break;
						case 2:
							vmContext.Stack.Push((ushort)floatValue);
							break;
						case 3:
							vmContext.Stack.Push((uint)floatValue);
							break;
						case 4:
							vmContext.Stack.Push((ulong)floatValue);
							break;
						case 5:
							vmContext.Stack.Push((byte)floatValue);
							break;
						case 6:
							vmContext.Stack.Push((ushort)floatValue);
							break;
						case 7:
							vmContext.Stack.Push((uint)floatValue);
							break;
						case 8:
							vmContext.Stack.Push((ulong)floatValue);
							break;
						case 9:
							vmContext.Stack.Push(Convert.ToDouble(floatValue));
							break;
						case 10:
							// Code 10 on a float pushes the same value through Convert.ToSingle.
							vmContext.Stack.Push(Convert.ToSingle(floatValue));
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
							vmContext.Stack.Push((sbyte)floatValue);
							break;
						case 2:
							vmContext.Stack.Push((short)floatValue);
							break;
						case 3:
							// float 2.5 becomes int 2, and -2.5 becomes -2.
							vmContext.Stack.Push((int)floatValue);
							break;
						case 4:
							vmContext.Stack.Push((long)floatValue);
							break;
						case 5:
							vmContext.Stack.Push((byte)floatValue);
							break;
						case 6:
							vmContext.Stack.Push((ushort)floatValue);
							break;
						case 7:
							vmContext.Stack.Push((uint)floatValue);
							break;
						case 8:
							vmContext.Stack.Push((ulong)floatValue);
							break;
						case 9:
							vmContext.Stack.Push(Convert.ToDouble(floatValue));
							break;
						case 10:
							vmContext.Stack.Push(Convert.ToSingle(floatValue));
							break;
						case 11:
							vmContext.Stack.Push((StackValue)null);
							break;
						}
					}
				}
				else if (o.IsChar())
				{
					// A char converts through its UTF-16 code unit value, which ranges from 0 to
					// 65535.
					char charValue = (char)o.GetValue();
					if ((instruction.Flags & 4) != 0)
					{
						switch (type)
						{
						case 1:
							vmContext.Stack.Push((byte)charValue);
							break;
						case 2:
							vmContext.Stack.Push((ushort)charValue);
							break;
						case 3:
							vmContext.Stack.Push((uint)charValue);
							break;
						case 4:
							vmContext.Stack.Push((ulong)charValue);
							break;
						case 5:
							vmContext.Stack.Push((byte)charValue);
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
							// Every code unit fits a double exactly.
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
						switch (type)
						{
						case 1:
							vmContext.Stack.Push((sbyte)charValue);
							break;
						case 2:
							vmContext.Stack.Push((short)charValue);
							break;
						case 3:
							vmContext.Stack.Push((int)charValue);
							break;
						case 4:
							vmContext.Stack.Push((long)charValue);
							break;
						case 5:
							vmContext.Stack.Push((byte)charValue);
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
			}
			// This runs after whichever push happened, including none. An unmatched kind or code
			// therefore still reports Continue and is not signalled to the caller.
			state = FlowResult.Continue;
			// The counter moves only if no conversion threw, so a decimal overflow leaves it on
			// this instruction.
			vmContext.ProgramCounter++;
		}

		/// <summary>
		/// Uses the runtime type, so a subclass reports its own class name rather than
		/// ConvertOperation.
		/// </summary>
		public override string GetName()
		{
			return GetType().Name;
		}
	}
}
