/*
 * Describes one server group under a named Client: the client's name, an update rate and a dead
 * band, all serialized. Connect looks up the Client by name, adds a server group named after this
 * object to that client's group collection and pushes the stored rate and dead band to it. Rate
 * and dead band changes made while connected are sent straight to the server group. Items look up
 * their Group at their own Connect and require its OpcGroup, so the order is Client, then Group,
 * then Item.
 */
using System;
using System.Runtime.Serialization;
using CyveDex.Channels;

namespace CyveDex.Servers.OpcClient
{
	[Serializable]
	public class Group : CyveDex.Object, ISerializable
	{
		private EvlaFen.GroupClass opcGroup;
		private Client client;

		private string clientName;
		/// <summary>
		/// Scaled by 1000 and truncated to int before it reaches the server group: 0.25 gives 250,
		/// 1.9999 gives 1999.
		/// </summary>
		private double updateRate;
		private double deadBand;

		public Group()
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
			info.AddValue("Client", clientName);
			info.AddValue("UpdateRate", updateRate);
			info.AddValue("DeadBand", deadBand);
		}

		protected Group(SerializationInfo info, StreamingContext context):base(info, context)
		{
			try
			{
				// Each entry is read separately, so a missing one keeps its default (null or 0)
				// without affecting the others.
				clientName = (string)info.GetValue("Client", typeof(string));
			}
			catch
			{}
			try
			{
				updateRate = (double)info.GetValue("UpdateRate", typeof(double));
			}
			catch
			{}
			try
			{
				deadBand = (double)info.GetValue("DeadBand", typeof(double));
			}
			catch
			{}
		}
		#endregion

		protected internal EvlaFen.GroupClass OpcGroup
		{
			get
			{
				return opcGroup;
			}
		}

		public string Client
		{
			get
			{
				return clientName;
			}
			set
			{
				if ( clientName != value )
				{
					clientName = value;
					OnPropertyChanged("Client");
				}
			}
		}

		public double UpdateRate
		{
			get
			{
				return updateRate;
			}
			set
			{
				if ( updateRate != value )
				{
					updateRate = value;

					// Before Connect the value is only stored; Connect applies it to the new
					// server group.
					if ( opcGroup != null )
					{
						opcGroup.UpdateRate = (int)(updateRate*1000.0);
					}

					OnPropertyChanged("UpdateRate");
				}
			}
		}

		public double DeadBand
		{
			get
			{
				return deadBand;
			}
			set
			{
				if ( deadBand != value )
				{
					deadBand = value;
					
					if ( opcGroup != null )
					{
						opcGroup.Deadband = deadBand;
					}

					OnPropertyChanged("DeadBand");
				}
			}
		}

		public override void Connect()
		{
			base.Connect ();
			// If no Client with this name is found, opcGroup stays null and every Item naming this
			// group stays unconnected.
			client = (OnObjectSearch( (string)clientName )) as Client;
			if (client==null)
			{
				System.Diagnostics.Trace.WriteLine(this.Name+": Client not found-"+clientName, "Connect");
				return;
			}

			// The found Client must already be connected, since its OpcClient is dereferenced
			// here.
			object groups = client.OpcClient.Groups;
			EvlaFen.GroupCollectionClass groupCollection = groups as EvlaFen.GroupCollectionClass;
			// The group is added and then looked up again under this object's name, so each
			// Group has a server group of its own.
			string groupName = Name;
			// Adding and then finding by this object's name gives each Group its own server group,
			// looked up by the same name.
			groupCollection.Add(groupName);
			groups = groupCollection.get_FindObject(ref groupName);

			opcGroup = groups as EvlaFen.GroupClass;
			if(opcGroup!=null)
			{
				opcGroup.UpdateRate = (int)(this.updateRate*1000.0);
				opcGroup.Deadband = this.deadBand;
			}
		}

		public override void Disconnect()
		{
			client = null;
			opcGroup = null;
			base.Disconnect ();
		}
	}
}
