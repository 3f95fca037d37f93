/*
 * A Collection that starts as the root named "Server" with an empty child collection; assigning it
 * through Children hooks the child searches. When loaded from a stream, the name and children come
 * from the stream instead.
 */
using System;
using System.Runtime.Serialization;
namespace CyveDex
{
	#region Change Information

	[Copyright("Copyright 2003 CyveDex Ltd.")]
	[ChangeRecord(1, "01 01 2003", "A. Developer", "Original version")]
	[Reference(ProjectNumber="P9790", ProjectName="CyveDex")]
	#endregion

	/// <summary>
	/// Summary description for Server.
	/// </summary>
	[Serializable]
	public class Server:Collection
	{
		public Server()
		{
			Children = new ChannelCollection();
			Name = "Server";
		}
		protected Server(SerializationInfo info, StreamingContext context):base(info, context)
		{}
	}
}
