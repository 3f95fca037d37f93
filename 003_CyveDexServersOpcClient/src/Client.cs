/*
 * Keeps the name of a server as a serializable setting and, on Connect, builds a fresh
 * EvlaFen.ClientClass pointed at that name; Disconnect drops it. Group finds a Client by name and
 * reaches the server's group collection through OpcClient, so a Client must connect before its
 * groups.
 */
using System;
using System.Runtime.Serialization;
using CyveDex.Channels;

namespace CyveDex.Servers.OpcClient
{
	[Serializable]
	public class Client : CyveDex.Object, ISerializable
	{
		private EvlaFen.ClientClass opcClient;
		/// <summary>
		/// Only serverName is written to the serialization stream; opcClient exists only between
		/// Connect and Disconnect.
		/// </summary>
		private string serverName;

		public Client()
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
			info.AddValue("Server", serverName);
		}

		protected Client(SerializationInfo info, StreamingContext context):base(info, context)
		{
			try
			{
				// A stream without a "Server" entry leaves serverName null, because the failed
				// lookup is swallowed.
				serverName = (string)info.GetValue("Server", typeof(string));
			}
			catch
			{}
		}
		#endregion

		protected internal EvlaFen.ClientClass OpcClient
		{
			get
			{
				return opcClient;
			}
		}

		public string Server
		{
			get
			{
				return serverName;
			}
			set
			{
				if ( serverName != value )
				{
					serverName = value;
					OnPropertyChanged("Server");
				}
			}
		}

		public string VendorInfo
		{
			get
			{
				// Null before Connect and after Disconnect.
				return opcClient == null ? null : opcClient.VendorInfo.ToString();
			}
		}

		public override void Connect()
		{
			base.Connect ();
			// The name is copied once here, so setting Server afterwards takes effect only at the
			// next Connect.
			opcClient = new EvlaFen.ClientClass();
			opcClient.Server = serverName;
		}

		public override void Disconnect()
		{
			opcClient = null;
			base.Disconnect ();
		}
	}
}
