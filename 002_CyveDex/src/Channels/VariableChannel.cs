using System;
using System.Runtime.Serialization;
using System.Windows.Forms;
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
	/// This Is an InfoChannel which can accept data of any type and hold it.
	/// You can add this Channel to the Server object within a configuration to enable you to access other data types in script.
	/// This channel for example is used to enable you to get a single value to expressions rather than as an array of Object.
	/// </summary>
	[Serializable, DefaultProperty("Value")]
	public class VariableChannel : InfoChannel, ISerializable
	{
		public VariableChannel():base()
		{
		}
		#region ISerializable Members

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info,context);
		}

		protected new void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info,context);
		}
		/// <summary>
		/// Reads Value again after InfoChannel has already done so. Here a missing entry shows a
		/// modal message box instead of being ignored. Only SerializationException is caught.
		/// </summary>
		protected VariableChannel(SerializationInfo info, StreamingContext context):base(info,context)
		{
			try
			{
				// This instance only supplies the type passed to GetValue.
				Value theValue = new Value();
				Value = info.GetValue("Value", theValue.GetType()) as Value;
			}
			catch (SerializationException)
			{
				MessageBox.Show("Configuration is missing a property for "+GetType().ToString());
			}
		}
		#endregion
	}
}
