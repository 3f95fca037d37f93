/*
 * An InfoChannel for numbers that turns Value into text using a .NET format string and its own
 * NumberFormatInfo. Units, Minimum and Maximum are stored and serialized, but they do not affect
 * ToString and do not clamp Value. DecimalDigits is kept both in a field and in the format info;
 * the setter and the stream loader keep the two in step. Every setter raises PropertyChanged only
 * on a real change.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Globalization;

namespace CyveDex.Channels
{
	#region Change Information
	[Copyright("Copyright 2003 CyveDex Ltd.")]
	[ChangeRecord(1, "01 01 2003", "A. Developer", "Original version")]
	[ChangeRecord(1.1, "13 03 2003", "A. Developer", "Added serialization of decimalDigits")]
	[Reference(ProjectNumber="P9790", ProjectName="CyveDex")]
	#endregion

	/// <summary>
	/// This is a Channel which is an Information Channel with a double or integer value.
	/// The Format property can be used to set how this value is converted to text, see the Double Overviews from Microsoft in .Net Framework SDK
	/// </summary>
	[Serializable, DefaultProperty("Value")]
	public class NumericChannel : InfoChannel, INumericChannel, ISerializable
	{
		/// <summary>
		/// This is a private, writable copy of the current culture's number format, so setting
		/// DecimalDigits never touches the culture's shared read-only instance.
		/// </summary>
		NumberFormatInfo info;
		string units = "";
		double min = 0;
		double max = 100;
		string format = "G";
		/// <summary>
		/// Until DecimalDigits is set or loaded from a stream, info keeps the culture's own digit
		/// count rather than this field's 2.
		/// </summary>
		int decimalDigits = 2;
		public NumericChannel():base()
		{
			info = (NumberFormatInfo)NumberFormatInfo.CurrentInfo.Clone();
		}
		#region ISerializable Members

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info,context);
		}

		protected new void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info,context);
			info.AddValue("Units",units);
			info.AddValue("Min", min);
			info.AddValue("Max", max);
			info.AddValue("Format", format);
			info.AddValue("DecimalDigits", decimalDigits);
		}
		protected NumericChannel(SerializationInfo info, StreamingContext context):base(info, context)
		{
			// The parameter named info hides the field, which is why this.info is used; the format
			// info is not serialized and is built again from the current culture on load.
			this.info = (NumberFormatInfo)NumberFormatInfo.CurrentInfo.Clone();
			try
			{
				units = (string)info.GetValue("Units", typeof(string));
			}
			catch
			{}
			try
			{
				min = (double)info.GetValue("Min", typeof(double));
			}
			catch
			{}
			try
			{
				max = (double)info.GetValue("Max", typeof(double));
			}
			catch
			{}
			try
			{
				format = (string)info.GetValue("Format", typeof(string));
			}
			catch
			{}
			try
			{
				decimalDigits = (int)info.GetValue("DecimalDigits", typeof(int));
				// This runs only when DecimalDigits was read, so a stream without that key leaves
				// the culture's digit count in place.
				this.info.NumberDecimalDigits = decimalDigits;
			}
			catch
			{}
		}
		#endregion
		public override string ToString()
		{
			try
			{
				// A formatting error, such as a bad format string, returns the exception message
				// as the text instead of throwing.
				return Value.ToString(format,info);
			}
			catch (FormatException e)
			{
				return e.Message;
			}
		}
		[Description("Units of channel.  For example Kg or m²."),
		DefaultValue(""),
		Category("Numeric")]
		public string Units
		{
			get {return units;}
			set
			{
				if (units != value)
				{
					units= value;
					OnPropertyChanged("Units");
				}
			}
		}
		[Description("Number of digits to display after the decimal point in fixed point or number formats."),
		DefaultValue(2),
		Category("Numeric")]
		public int DecimalDigits
		{
			get {return decimalDigits;}
			set
			{
				if (decimalDigits != value)
				{
					decimalDigits= value;
					// For the F and N formats with no precision digit, .NET reads
					// NumberDecimalDigits, so DecimalDigits 3 turns a double 2.5 into "2.500".
					// NumberFormatInfo accepts only 0 to 99 here.
					info.NumberDecimalDigits = decimalDigits;
					OnPropertyChanged("DecimalDigits");
				}
			}
		}

		[CategoryAttribute("Numeric"),
		Description("Minimum value of channel.  This is used to set the scales of display components such as the dial.  It will not limit the values accepted by this Channel."),
		DefaultValue(0.0)]
		public double Minimum
		{
			get {return min;}
			set
			{
				if (min != value)
				{
					min = value;
					OnPropertyChanged("Minimum");
				}
			}
		}
		[CategoryAttribute("Numeric"),
		Description("Maximum value of channel.  This is used to set the scales of display components such as the dial.  It will not limit the values accepted by this Channel."),
		DefaultValue(100.0)]
		public double Maximum
		{
			get {return max;}
			set
			{
				if (max != value)
				{
					max = value;
					OnPropertyChanged("Maximum");
				}
			}
		}
		[CategoryAttribute("Numeric"),
		Description("Format of channel.  This is used to convert the value to text. Eg. C,E,F,G,N"),
		DefaultValue("G")]
		public string Format
		{
			get {return format;}
			set
			{
				if (format != value)
				{
					format = value;
					OnPropertyChanged("Format");
				}
			}
		}
	}
}
