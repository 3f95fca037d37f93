using System;
using System.ComponentModel;

namespace CyveDex.Values
{
	/// <summary>
	/// Setup a base class for value types.
	/// </summary>
	[ChangeRecord(1.0,"01 01 2003","A. Developer","Original version")]
	[ChangeRecord(1.0,"17 02 2003","A. Developer","Added operators (++, >, <) for use in the sequences.")]
	[Copyright("Copyright 2003 CyveDex Ltd.")]
	[Reference(ProjectNumber="P9790",ProjectName="CyveDex")]
	[Serializable]
	[ImmutableObject(true)]
	public class Value:IComparable
	{
		public static Value operator ++ (Value value)
		{
			// Goes through the virtual Add, so on types that do not support Add the result is the
			// OperationNotSupported text, not a number.
			return ( value.Add(Values.One) );
		}

		public static bool operator > (Value value1, Value value2)
		{
			if (value1.ToDouble() > value2.ToDouble())
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		public static bool operator < (Value value1, Value value2)
		{
			if (value1.ToDouble() < value2.ToDouble())
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public static bool operator > (Value value1, double value2)
		{
			if (value1.ToDouble() > value2)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		public static bool operator < (Value value1, double value2)
		{
			if (value1.ToDouble() < value2)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		#region IComparable Members

		/// <summary>
		/// The base type has no ordering; every subclass that may be sorted must override this or
		/// sorting throws.
		/// </summary>
		public virtual int CompareTo(object obj)
		{
			throw new ArgumentException();
		}

		#endregion

		#region Operations on values
		/// <summary>
		/// Add to this value another value.
		/// </summary>
		/// <param name="rhs"></param>
		/// <returns></returns>
		public virtual Value Add(Value rhs)
		{
			// Unsupported operations return a sentinel value instead of throwing, so callers must
			// check the result against the Values sentinels.
			return Values.OperationNotSupported;
		}
		/// <summary>
		/// Subtract a value from this value.
		/// </summary>
		/// <param name="rhs"></param>
		/// <returns></returns>
		public virtual Value Subtract(Value rhs)
		{
			return Values.OperationNotSupported;
		}
		/// <summary>
		/// Multiply this value by another value.
		/// </summary>
		/// <param name="rhs"></param>
		/// <returns></returns>
		public virtual Value Multiply(Value rhs)
		{
			return Values.OperationNotSupported;
		}
		/// <summary>
		/// Divide this value by another value.
		/// </summary>
		/// <param name="rhs"></param>
		/// <returns></returns>
		public virtual Value Divide(Value rhs)
		{
			return Values.OperationNotSupported;
		}
		#endregion

		#region Operations for converting between value types.
		public virtual double ToDouble()
		{ 
			// NaN marks a value with no numeric meaning.
			return double.NaN;
		}

		public override string ToString()
		{ return "???";}

		public virtual string ToString(string format,IFormatProvider formatProvider)
		{
			return "???";
		}
		#endregion
	}
}
