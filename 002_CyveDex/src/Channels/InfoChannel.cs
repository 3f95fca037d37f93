/*
 * Adds a short description and a tooltip to Channel, and is the layer that writes the channel's
 * Value into the stream. Serialization runs the base first, so the stream holds Name, then Value,
 * Description and ToolTip, and subclasses add their keys after these. Each key is read in its own
 * try block, so a missing or mistyped entry keeps that field's default and does not stop the rest
 * from loading.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using CyveDex.Values;

namespace CyveDex.Channels
{
	#region Change Information

	[Copyright("Copyright 2003 CyveDex Ltd.")]
	[ChangeRecord(1, "01 01 2003", "A. Developer", "Original version")]
	[Reference(ProjectNumber="P9790", ProjectName="CyveDex")]
	#endregion

	/// <summary>
	/// A Channel with a Description and a ToolTip
	/// </summary>
	[Serializable, DefaultProperty("Value")]
	public abstract class InfoChannel : Channel, IInfoChannel, ISerializable
	{
		string description = "", toolTip = "";
		public InfoChannel():base()
		{}

		#region ISerializable Members
		/// <summary>
		/// Implemented again so that serialization calls this class's hidden GetObjectData rather
		/// than Channel's.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info,context);
		}

		protected new void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info,context);
			info.AddValue("Value", Value);
			info.AddValue("Description", description);
			info.AddValue("ToolTip",toolTip);
		}
		protected InfoChannel(SerializationInfo info, StreamingContext context):base(info, context)
		{
			try
			{
				// Assigning through the property runs Channel's change check. An entry that is not
				// a Value sets null, and a failed read keeps the Double 0.0 from Channel's field
				// initializer.
				Value = info.GetValue("Value", typeof(CyveDex.Values.Value)) as Value;
			}
			catch
			{}
			try
			{
				description = (string)info.GetValue("Description", typeof(string));
			}
			catch
			{}
			try
			{
				toolTip = (string)info.GetValue("ToolTip", typeof(string));
			}
			catch
			{}
		}
		#endregion
		[DefaultValue(""),
		Description("Description of channel.  Keep this short so that it will fit onto the faces of display components, a longer description can be put in the ToolTip property"),
		Category("Channel")]
		public string Description
		{
			#region Set and Get
			get {return description;}
			set 
			{
				if (description != value)
				{
					description = value;
					OnPropertyChanged("Description");
				}
			}
			#endregion
		}
		[Category("Channel"),
		Description("Tooltip for channel. This can be as long as you want."),
		DefaultValue("")]
		public string ToolTip
		{
			#region Get and Set
			get {return toolTip;}
			set 
			{
				if (toolTip != value)
				{
					toolTip = value;
					OnPropertyChanged("ToolTip");
				}
			}
			#endregion
		}
	}
}
