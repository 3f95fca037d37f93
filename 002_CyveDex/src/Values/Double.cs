/*
 * Wraps a double as an immutable Value, with NaN marking "no number" for the default constructor
 * and failed parsing. Add, Subtract, Multiply and Divide each return a new Double when the other
 * operand is a Double; Add also accepts Text that parses as a number, and every other case returns
 * the shared Values.TypeMismatch text instead of throwing.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace CyveDex.Values
{
	/// <summary>
	/// Summary description for Double.
	/// </summary>
	[TypeConverter(typeof(Double.TypeConverter))]
	[ChangeRecord(1.0,"01 01 2003","A. Developer","Original version")]
	[Copyright("Copyright 2003 CyveDex Ltd.")]
	[ImmutableObject(true)]
	[Serializable]
	[Reference(ProjectNumber="P9790",ProjectName="CyveDex")]
	public class Double : Value
		, IConvertible
		, IFormattable
	{
		private double val;
		#region IConvertible Members

		/// <summary>
		/// Any non-zero value gives true, and NaN does too because NaN != 0 holds.
		/// </summary>
		public bool ToBoolean(IFormatProvider provider)
		{
			return Convert.ToBoolean(val);
		}

		public byte ToByte(IFormatProvider provider)
		{
			return Convert.ToByte(val);
		}

		/// <summary>
		/// Convert has no double-to-char or double-to-DateTime conversion, so these two throw
		/// InvalidCastException.
		/// </summary>
		public char ToChar(IFormatProvider provider)
		{
			return Convert.ToChar(val);
		}

		public System.DateTime ToDateTime(IFormatProvider provider)
		{
			return Convert.ToDateTime(val);
		}

		public decimal ToDecimal(IFormatProvider provider)
		{
			return Convert.ToDecimal(val);
		}

		public double ToDouble(IFormatProvider provider)
		{
			return Convert.ToDouble(val);
		}

		public short ToInt16(IFormatProvider provider)
		{
			return Convert.ToInt16(val);
		}

		public int ToInt32(IFormatProvider provider)
		{
			return Convert.ToInt32(val);
		}

		public long ToInt64(IFormatProvider provider)
		{
			return Convert.ToInt64(val);
		}

		public sbyte ToSByte(IFormatProvider provider)
		{
			return Convert.ToSByte(val);
		}

		public float ToSingle(IFormatProvider provider)
		{
			return Convert.ToSingle(val);
		}

		public string ToString(IFormatProvider provider)
		{
			return Convert.ToString(val);
		}

		public ushort ToUInt16(IFormatProvider provider)
		{
			return Convert.ToUInt16(val);
		}

		public uint ToUInt32(IFormatProvider provider)
		{
			return Convert.ToUInt32(val);
		}

		public ulong ToUInt64(IFormatProvider provider)
		{
			return Convert.ToUInt64(val);
		}

		public object ToType(Type type, IFormatProvider provider)
		{
			return Convert.ChangeType(val,type,provider);
		}

		public TypeCode GetTypeCode()
		{
			return Convert.GetTypeCode(val);
		}

		#endregion

		/// <summary>
		/// NaN makes an empty Double fail every Value &lt; and &gt; test, since any comparison with
		/// NaN is false.
		/// </summary>
		public Double()
		{
			val = double.NaN;
		}
		public Double(double value)
		{
			val = value;
		}
		/// <summary>
		/// NumberStyles.Any with the current culture lets "1,234.5" parse as 1234.5 under an
		/// English culture; null or unreadable text gives NaN without throwing.
		/// </summary>
		public Double(string newVal)
		{
			if(!double.TryParse(newVal,NumberStyles.Any,NumberFormatInfo.CurrentInfo,out val))
				val = double.NaN;
		}
		public Double(float newVal)
		{
			val = newVal;
		}
		/// <summary>
		/// Compare this value with an object.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override int CompareTo(object obj)
		{
			// Non-Double objects and null get 1; double.CompareTo ranks NaN below every other
			// number, negative infinity included.
			Double rhs = obj as Double;
			if(rhs == null)
				return 1;
			else
				return val.CompareTo(rhs.val);
		}
		#region Value Overrides
		/// <summary>
		/// Convert the value to a double value.
		/// </summary>
		/// <returns></returns>
		public override double ToDouble()
		{return val;}
		/// <summary>
		/// Convert the value to a string.
		/// </summary>
		public override string ToString()
		{ 
				return val.ToString();
		}
		/// <summary>
		/// Convert the value to a string using the format provided.
		/// </summary>
		/// <param name="format"></param>
		/// <param name="formatProvider"></param>
		/// <returns></returns>
		public override string ToString(string format,IFormatProvider formatProvider)
		{
				return val.ToString(format,formatProvider);
		}
		#endregion
		#region Value operations (Add, Subtract, Multiply, Divide)
		/// <summary>
		/// With Text("2.5") on the right, Double(1.0) gives Double(3.5); Text("abc") gives
		/// TypeMismatch.
		/// </summary>
		public override Value Add(Value rhs)
		{
			if(rhs is Double)
				return new Double(val + (rhs as Double).val);
			else if(rhs is Text)
			{
				double result;
				if(double.TryParse(rhs.ToString(),
					NumberStyles.Any,
					NumberFormatInfo.CurrentInfo,out result))
					return new Double(val + result);
				else
					return Values.TypeMismatch;
			}
			return Values.TypeMismatch;
		}
		public override Value Subtract(Value rhs)
		{
			if(rhs is Double)
				return new Double(val - (rhs as Double).val);
			return Values.TypeMismatch;
		}
		public override Value Multiply(Value rhs)
		{
			if(rhs is Double)
				return new Double(val * (rhs as Double).val);
			return Values.TypeMismatch;
		}
		/// <summary>
		/// Division follows IEEE rules without throwing: 1/0 gives positive infinity and 0/0 gives
		/// NaN.
		/// </summary>
		public override Value Divide(Value rhs)
		{
			if(rhs is Double)
				return new Double((val / (rhs as Double).val));
			return Values.TypeMismatch;
		}
		#endregion
		public class TypeConverter : System.ComponentModel.TypeConverter
		{
			public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
			{
				return sourceType == typeof(string);
			}
			/// <summary>
			/// Text that fails to parse becomes a NaN Double rather than an exception.
			/// </summary>
			public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, System.Object value)
			{
				if(value is string)
				{
						return new CyveDex.Values.Double((string)value);
				}
				return null;
			}
			public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
			{
				if(destinationType == typeof(string))
				{
					return ((Double)value).ToString();
				}

				return "Type Mismatch";
			}
		}
	}
}
