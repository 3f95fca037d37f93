/*
 * An InfoChannel with no state of its own: serialization passes straight through, so its stream
 * holds only the inherited Name, Value, Description and ToolTip.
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
	/// Summary description for TextChannel.
	/// </summary>
	[Serializable, DefaultProperty("Value")]
	public class TextChannel:InfoChannel, ISerializable
	{
		public TextChannel():base(){}
		#region ISerializable Members

		/// <summary>
		/// Implemented again so that serialization still goes through the hidden GetObjectData
		/// chain.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info,context);
		}

		protected new void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info,context);
		}
		protected TextChannel(SerializationInfo info, StreamingContext context):base(info, context)
		{}
		#endregion

	}
}
