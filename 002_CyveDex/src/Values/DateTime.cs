using System;
using System.ComponentModel;
using System.Globalization;

namespace CyveDex.Values
{
	/// <summary>
	/// Summary description for DateTime.
	/// </summary>
	[TypeConverter(typeof(DateTime.TypeConverter))]
	[ChangeRecord(1.0,"01 01 2003","A. Developer","Original version")]
	[Copyright("Copyright 2003 CyveDex Ltd.")]
	[ImmutableObject(true)]
	[Reference(ProjectNumber="P9790",ProjectName="CyveDex")]
	[Serializable]
	public class DateTime : Value
		, IConvertible
		, IFormattable
	{
		private System.DateTime val;
		public DateTime(System.DateTime value)
		{
			val = value;
		}
		/// <summary>
		/// Convert.ToDateTime parses with the current culture, returns DateTime.MinValue for null
		/// and throws FormatException for text it cannot read.
		/// </summary>
		public DateTime(string value)
		{
			val = Convert.ToDateTime(value);
		}
		#region IConvertible Members

		/// <summary>
		/// A DateTime converts only to itself and to string; Convert throws InvalidCastException
		/// for this and the other bool, char and numeric conversions below.
		/// </summary>
		public bool ToBoolean(IFormatProvider provider)
		{
			return Convert.ToBoolean(val);
		}

		public byte ToByte(IFormatProvider provider)
		{
			return Convert.ToByte(val);
		}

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

		/// <summary>
		/// The provider is ignored; the text comes from the current culture.
		/// </summary>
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

		#region Value Overrides
		/// <summary>
		/// Convert the value to a double value (the OLE Automation date: days since 30 December 1899).
		/// </summary>
		/// <returns></returns>
		public override double ToDouble()
		{
			// The fraction carries the time of day: noon on 1 January 1900 gives 2.5.
			return val.ToOADate();
		}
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
		/// <summary>
		/// Compare this value with an object.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override int CompareTo(object obj)
		{
			// Non-DateTime objects and null get 1, ranking this value above them; two DateTime
			// values compare by their ticks.
			DateTime rhs = obj as DateTime;
			if(rhs == null)
				return 1;
			else
				return val.CompareTo(rhs.val);
		}
		#endregion
		public class TypeConverter : System.ComponentModel.TypeConverter
		{
			public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
			{
				return sourceType == typeof(string);
			}
			public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, System.Object value)
			{
				if(value is string)
				{
					return new DateTime((string)value);
				}
				return null;
			}
			/// <summary>
			/// Text from ToString uses the current culture, the same culture ConvertFrom parses
			/// with, so a value round-trips within one culture to the second but loses fractions of
			/// a second.
			/// </summary>
			public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
			{
				if(destinationType == typeof(string))
				{
					return ((DateTime)value).ToString();
				}

				// Other destination types receive the text "Type Mismatch" rather than an
				// exception.
				return "Type Mismatch";
			}
		}
	}
}
