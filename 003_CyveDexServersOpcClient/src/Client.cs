using System;
using CyveDex.Channels;

namespace CyveDex.Servers.OpcClient
{
	public class Client : CyveDex.Object
	{
		private EvlaFen.ClientClass opcClient;
		private string serverName;

		public Client()
		{
		}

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
				return opcClient.VendorInfo.ToString();
			}
		}

		/// <summary>
		/// Each connect creates a new server object and gives it the current Server name. Changing
		/// Server later has no effect until the next Connect.
		/// </summary>
		public override void Connect()
		{
			base.Connect ();
			opcClient = new EvlaFen.ClientClass();
			opcClient.Server = serverName;
		}

		public override void Disconnect()
		{
			// OpcClient reads null until Connect runs again.
			opcClient = null;
			base.Disconnect ();
		}
	}
}
