using System;
using System.ComponentModel;

namespace CyveDex.Channels
{
	/// <summary>
	/// Channels which support a boolean type value should support this interface.
	/// </summary>
	[Copyright("Copyright 2003 CyveDex Ltd.")]
	public interface IBooleanChannel : IInfoChannel
	{
		/// <summary>
		/// Display text for each state, so displays need not show the raw True or False.
		/// </summary>
		[Category("Boolean")]
		[Description("Text to display when value is true."
		)]string TrueText {get; set;}
		[Category("Boolean")]
		[Description("Text to display when value is false."
		)]string FalseText {get; set;}

	}
}
