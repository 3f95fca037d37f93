/*
 * Wraps a bool as an immutable Value that converts through System.Convert, maps to 1 or 0 for
 * Value's numeric comparisons, and parses or prints "True"/"False" through its nested
 * TypeConverter for property editing.
 */
using System;
using System.ComponentModel;
using System.Globalization;


namespace CyveDex.Values
{
	/// <summary>
	/// Bool related value.
	/// </summary>
	[TypeConverter(typeof(Boolean.TypeConverter))]
	[ChangeRecord(1.0,"01 01 2003","A. Developer","Original version")]
	[Copyright("Copyright 2003 CyveDex Ltd.")]
	[ImmutableObject(true)]
	[Reference(ProjectNumber="P9790",ProjectName="CyveDex")]
	[Serializable]
	public class Boolean : Value
		, IConvertible
	{
		private bool val;
		public Boolean(bool value)
		{
			val = value;
		}

		/// <summary>
		/// Convert.ToBoolean accepts "true" or "false" in any case, gives false for null, and
		/// throws FormatException for other text such as "1".
		/// </summary>
		public Boolean(string value)
		{
			val = Convert.ToBoolean(value);
		}
		#region IConvertible Members

		public bool ToBoolean(IFormatProvider provider)
		{
			return Convert.ToBoolean(val);
		}

		public byte ToByte(IFormatProvider provider)
		{
			return Convert.ToByte(val);
		}

		/// <summary>
		/// Convert has no bool-to-char or bool-to-DateTime conversion, so ToChar and ToDateTime
		/// throw InvalidCastException.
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

		/// <summary>
		/// The provider is ignored; the result is always "True" or "False".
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
			return Convert.ChangeType(val, type, provider);
		}

		public TypeCode GetTypeCode()
		{
			return Convert.GetTypeCode(val);
		}

		#endregion

		public override double ToDouble()
		{
			// This is what Value's < and > compare, so Boolean(false) < Boolean(true) holds
			// because 0 < 1.
			return val ? 1 : 0;
		}
		public override string ToString()
		{
			return val ? "True" : "False";
		}
		/// <summary>
		/// Returns 1 for any non-Boolean or null, ranking this value above it; between two Booleans
		/// false ranks below true.
		/// </summary>
		public override int CompareTo(object obj)
		{
			Boolean rhs = obj as Boolean;
			if(rhs == null)
				return 1;
			else
				return val.CompareTo(rhs.val);
		}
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
					return new CyveDex.Values.Boolean((string)value);
				}
				return null;
			}
			/// <summary>
			/// Any destination other than string gets the text "Type Mismatch" back instead of an
			/// exception.
			/// </summary>
			public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
			{
				if(destinationType == typeof(string))
				{
					return ((CyveDex.Values.Boolean)value).ToString();
				}

				return "Type Mismatch";
			}
		}
	}
}
