/*
 * Extends IInfoChannel with display settings for numeric channels: units, decimal places, scale
 * limits and a format string.
 */
using System.ComponentModel;

using CyveDex.Values;

namespace CyveDex.Channels
{
	/// <summary>
	/// Used for all numeric channels.
	/// </summary>
	[Copyright("Copyright 2003 CyveDex Ltd.")]
	public interface INumericChannel : IInfoChannel
	{
		[Category("Numeric")]
   	[Description("Units of channel.  For example Kg or m²."
		)]string			Units				{get;set;}

		[Category("Numeric")]
		[Description("Number of digits to display after the decimal point in fixed point or number formats."
		)]int				DecimalDigits		{get;set;}

		/// <summary>
		/// Minimum and Maximum only set display scales; nothing in this interface requires Minimum
		/// to be below Maximum.
		/// </summary>
		[Category("Numeric")]
		[Description("Minimum value of channel.  This is used to set the scales of display components such as the dial.  It will not limit the values accepted by this Channel."
		)]double			Minimum				{get;set;}
		
		[Category("Numeric")]
		[Description("Maximum value of channel.  This is used to set the scales of display components such as the dial.  It will not limit the values accepted by this Channel."
		)]double			Maximum				{get; set;}

			/// <summary>
			/// The letters match standard .NET numeric format strings, the kind
			/// Double.ToString(format, provider) accepts.
			/// </summary>
			[Category("Numeric")]
			[Description("Format of channel.  This is used to convert the value to text. Eg. C,E,F,G,N")]
			string Format {get;set;}
	}
}
