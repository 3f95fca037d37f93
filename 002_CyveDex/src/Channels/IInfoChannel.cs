/*
 * Extends IChannel with three user-facing strings, Name, Description and ToolTip; the Category and
 * Description attributes tell a property grid how to group and explain them.
 */
using System;
using System.ComponentModel;

namespace CyveDex.Channels
{
	/// <summary>
	/// This interface is used by displays to augment IChannel for user feedback.
	/// </summary>
	[Copyright("Copyright 2003 CyveDex Ltd.")]
	public interface IInfoChannel : IChannel
	{
		[Category("Object")]
		[Description("Name of channel.  This is used to identify the object from other objects.  E.G. in an Expression or in the Source property of a Dial.")]
		string	Name				{get;set;}

		/// <summary>
		/// Name sits in the "Object" category, while Description and ToolTip share the "Channel"
		/// category.
		/// </summary>
		[Category("Channel")]
		[Description("Description of channel.  Keep this short so that it will fit onto the faces of display components, a longer description can be put in the ToolTip property")]
		string Description{get;set;}
		[Category("Channel")]
		[Description("Tooltip for channel. This can be as long as you want.")]
		string ToolTip{get;set;}
	}
}
