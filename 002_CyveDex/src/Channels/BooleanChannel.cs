/*
 * An InfoChannel whose text is one of two labels: ToString returns FalseText when Value compares
 * equal to the False value and TrueText for anything else. Both labels are added to the inherited
 * serialization data under their own keys, and each raises PropertyChanged only when it actually
 * changes.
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
	/// Summary description for BooleanChannel.
	/// </summary>
	[Serializable, DefaultProperty("Value")]
	public class BooleanChannel: InfoChannel, ISerializable
	{
		string trueText = "True", falseText = "False";
		public BooleanChannel():base()
		{}
		#region ISerializable Members

		/// <summary>
		/// Implementing ISerializable again here makes serialization reach this class's
		/// GetObjectData; the hidden, non-virtual base versions would leave out the label keys.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info,context);
		}

		protected new void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info,context);
			info.AddValue("TrueText", trueText);
			info.AddValue("FalseText", falseText);
		}
		protected BooleanChannel(SerializationInfo info, StreamingContext context):base(info, context)
		{
			// A stream without these keys keeps the defaults "True" and "False".
			try
			{
				trueText = (string)info.GetValue("TrueText", typeof(string));
			}
			catch
			{}
			try
			{
				falseText = (string)info.GetValue("FalseText", typeof(string));
			}
			catch
			{}
		}
		#endregion
		public override string ToString()
		{
			// Any value that compares unequal to False, including numbers other than that value,
			// shows TrueText.
			if (Value.CompareTo(Values.Values.False) == 0)
				return falseText;
			return trueText;
		}
		[DefaultValue("True"),
		Description("Text to display when value is true."),
		Category("Boolean")]
		public string TrueText
		{
			get {return trueText;}
			set
			{
				if (trueText != value)
				{
					trueText = value;
					OnPropertyChanged("TrueText");
				}
			}
		}
		[DefaultValue("False"),
		Description("Text to display when value is false."),
		Category("Boolean")]
		public string FalseText
		{
			get {return falseText;}
			set
			{
				if (falseText != value)
				{
					falseText = value;
					OnPropertyChanged("FalseText");
				}
			}
		}
	}
}
