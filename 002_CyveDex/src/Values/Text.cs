using System;
using System.ComponentModel;
using System.Globalization;

namespace CyveDex.Values
{
	/// <summary>
	/// Summary description for Text.
	/// </summary>
	[TypeConverter(typeof(Text.TypeConverter))]
	[ChangeRecord(1.0,"01 01 2003","A. Developer","Original version")]
	[Copyright("Copyright 2003 CyveDex Ltd.")]
	[ImmutableObject(true)]
	[Reference(ProjectNumber="P9790",ProjectName="CyveDex")]
	[Serializable]
	public class Text : Value
		, IConvertible
		, IFormattable
	{
		private string val;
		public Text(string newVal)
		{
			val = newVal;
		}
		#region IConvertible Members

		/// <summary>
		/// Convert.ToBoolean accepts "true" or "false" in any case, gives false for null and throws
		/// FormatException otherwise.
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
		/// Succeeds only for a one-character string; other lengths throw FormatException and null
		/// throws ArgumentNullException.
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
		#region Value Overrides
		/// <summary>
		/// Convert the string value to a double value.
		/// </summary>
		/// <returns></returns>
		public override double ToDouble()
		{
			// TryParse leaves ret at 0 on failure, so "abc" gives 0 where Double's string
			// constructor would give NaN; "12.5" gives 12.5.
			double ret = 0;
			double.TryParse(val,
				NumberStyles.Any,
				NumberFormatInfo.CurrentInfo,out ret);
			return ret;
		}
		/// <summary>
		/// Convert the value to a string.
		/// </summary>
		public override string ToString()
		{ 
			return val.ToString();
		}
		/// <summary>
		/// Convert the value to a string using the format provider.
		/// </summary>
		/// <param name="format"></param>
		/// <param name="formatProvider"></param>
		/// <returns></returns>
		public override string ToString(string format,IFormatProvider formatProvider)
		{ 
			// The format argument is ignored and string.ToString(IFormatProvider) returns the same
			// text.
			return val.ToString(formatProvider);
		}
		/// <summary>
		/// Compare this value with an object.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override int CompareTo(object obj)
		{
			// string.CompareTo compares with the current culture's rules; non-Text objects and
			// null get 1.
			Text rhs = obj as Text;
			if(rhs == null)
				return 1;
			else
				return val.CompareTo(rhs.val);
		}
		/// <summary>
		/// Add to this value another value.
		/// </summary>
		/// <param name="rhs"></param>
		/// <returns></returns>
		public override Value Add(Value rhs)
		{
			// Text("A") plus Double(2) gives "A2", and plus Text("B") gives "AB".
			if(rhs is Text)
				return new Text(val + ((Text)rhs).val);
			else
				return new Text(val + rhs.ToString());
		}

		#endregion
		public class TypeConverter : System.ComponentModel.TypeConverter
		{
			public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
			{
				return sourceType == typeof(string);
			}
			/// <summary>
			/// Any string, empty or not, becomes a Text holding exactly that string.
			/// </summary>
			public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, System.Object value)
			{
				if(value is string)
				{
					return new CyveDex.Values.Text((string)value);
				}
				return null;
			}
			public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
			{
				if(destinationType == typeof(string))
				{
					return ((Text)value).ToString();
				}

				return "Type Mismatch";
			}
		}
	}
}
