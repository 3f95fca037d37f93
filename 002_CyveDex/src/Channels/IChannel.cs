using CyveDex.Values;

namespace CyveDex.Channels
{
	/// <summary>
	/// Defines how to update objects that are publishing their values.
	/// </summary>
	[Copyright("Copyright 2003 CyveDex Ltd.")]
	public delegate void ValueChangedEventHandler(IChannel sender,CyveDex.Values.Value newVal);
	/// <summary>
	/// Define the minimum requirements for a channel.
	/// </summary>
	[Copyright("Copyright 2003 CyveDex Ltd.")]
	public interface IChannel : IConnectable
	{
		/// <summary>
		/// Channels publish not-connected or error states through this property by using the Values
		/// sentinels, so it may hold text where a number is expected.
		/// </summary>
		Value Value
		{ get; set;}

		/// <summary>
		/// Raised with the sender so one handler can serve several channels.
		/// </summary>
		event ValueChangedEventHandler ValueChanged;
	}
}
