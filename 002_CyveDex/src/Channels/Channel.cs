using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using CyveDex.Values;

namespace CyveDex.Channels
{
	#region Change Information

	[Copyright("Copyright 2003 CyveDex Ltd.")]
	[ChangeRecord(1, "01 01 2003", "A. Developer", "Original version")]
	[Reference(ProjectNumber="P9790", ProjectName="CyveDex")]
	#endregion

	/// <summary>
	/// A channel is an object that can have a value applied to it at Runtime.
	/// As .Net does not support multiple inheritance it was necessary to collect all the common
	/// values and methods into a base class from which User Interface components can be derived.
	/// 
	/// A Channel may be connected to its data source, using the Connect and disconnect methods,
	/// it will not consume any resources from the source environment until it is connected.
	/// </summary>
	[Serializable,DefaultProperty("Value")]
	public class Channel: Object, ISerializable, IChannel
	{
		/// <summary>
		/// This initializer also runs before the deserialization constructor, so a deserialized
		/// channel starts with a Double of 0.0 until a stored value replaces it.
		/// </summary>
		Value objValue = new CyveDex.Values.Double(0.0);
		public override string ToString()
		{
			return objValue.ToString();
		}

		/// <summary>
		/// Formatting is left to the held value. Value must be non-null here.
		/// </summary>
		public string ToString(string format, IFormatProvider info)
		{
			return objValue.ToString(format, info);
		}
		public Channel():base()
		{
			objValue = new CyveDex.Values.Double();
		}
		#region ISerializable Members

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info,context);
		}

		/// <summary>
		/// Adds nothing to the base data. A plain Channel therefore saves only its name and not its
		/// value.
		/// </summary>
		protected new void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info,context);
		}
		
		protected Channel(SerializationInfo info, StreamingContext context):base(info, context)
		{}

		#endregion
		[Description("Value of channel."),
		Category("Channel")]
		public virtual Value Value
		{
			#region Get and Set
			get {return objValue;}
			// Events fire only on a real change: null to non-null, non-null to null, or a value
			// that Equals reports as different. ValueChanged is raised before PropertyChanged.
			set
			{
				if (objValue == null)
				{
					if (value != null)
					{
						objValue = value;
						OnValueChanged(value);
						OnPropertyChanged("Value");
					}
				}
				else
				{
					if (value == null)
					{
						objValue = value;
						OnValueChanged(value);
						OnPropertyChanged("Value");
					}
					else
					{
						// A new instance that Value.Equals reports as equal raises no events.
						if (!objValue.Equals(value))
						{
							objValue = value;
							OnValueChanged(value);
							OnPropertyChanged("Value");
						}
					}
				}
			}
			#endregion
		}
		#region OnValueChanged
		public event ValueChangedEventHandler ValueChanged;
		private void OnValueChanged(Value newVal)
		{
			if (ValueChanged != null)
				ValueChanged(this, newVal);
		}
		#endregion
	}
}
