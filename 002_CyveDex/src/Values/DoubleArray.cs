using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;

namespace CyveDex.Values
{
	/// <summary>
	/// Summary description for DoubleArray.
	/// </summary>
	[TypeConverter(typeof(DoubleArray.TypeConverter))]
	[ChangeRecord(1.0,"01 01 2003","A. Developer","Original version")]
	[Copyright("Copyright 2003 CyveDex Ltd.")]
	[ImmutableObject(true)]
	[Reference(ProjectNumber="P9790",ProjectName="CyveDex")]
	[Serializable]
	public class DoubleArray : Value
		, IConvertible
		, IFormattable
	{
		private double[] val;
		public DoubleArray(double[] value)
		{
			val = value;
		}
		/// <summary>
		/// Text yields a single-element array holding the parsed number, or NaN if parsing fails.
		/// </summary>
		public DoubleArray(string value)
		{
			val = new double[1];

			if(!double.TryParse(value,NumberStyles.Any,NumberFormatInfo.CurrentInfo,out val[0]))
				val[0] = double.NaN;
		}
		#region IConvertible Members

		/// <summary>
		/// A double[] does not implement IConvertible, so every Convert call from here to ToUInt64
		/// except ToString throws InvalidCastException.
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
		/// Convert falls back to the array's own ToString, giving the type name rather than the
		/// elements.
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

		/// <summary>
		/// ChangeType succeeds only when the target is double[] itself, returning the same array;
		/// other targets throw InvalidCastException.
		/// </summary>
		public object ToType(Type type, IFormatProvider provider)
		{
			return Convert.ChangeType(val,type,provider);
		}

		/// <summary>
		/// An array is not IConvertible, so the code is TypeCode.Object.
		/// </summary>
		public TypeCode GetTypeCode()
		{
			return Convert.GetTypeCode(val);
		}
    public virtual double[] ToDoubleArray()
      { return val;}
		#endregion
		/// <summary>
		/// Gives {1, 2.5} for two elements and {} for an empty array.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append('{');
			if(val.Length > 0)
			{
				sb.Append(val[0].ToString());
				for(int i = 1; i < val.Length; i++)
				{
					sb.Append(", ");
					sb.Append(val[i].ToString());
				}
			}
			sb.Append('}');
			return sb.ToString();
		}
		/// <summary>
		/// Each element gets the same format; "F1" turns 1 and 2.5 into {1.0, 2.5}.
		/// </summary>
		public override string ToString(string format,IFormatProvider formatProvider)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append('{');
			if(val.Length > 0)
			{
				sb.Append(val[0].ToString(format,formatProvider));
				for(int i = 1; i < val.Length; i++)
				{
					sb.Append(", ");
					sb.Append(val[i].ToString(format,formatProvider));
				}
			}
			sb.Append('}');
			return sb.ToString();
		}
		#region TypeConverter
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
					return new CyveDex.Values.DoubleArray((string)value);
				}
				return null;
			}
			public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
			{
				if(destinationType == typeof(string))
				{
					return ((DoubleArray)value).ToString();
				}

				return "Type Mismatch";
			}
		}
		#endregion
	}
}
