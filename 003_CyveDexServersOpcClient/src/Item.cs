using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace CyveDex.Servers.OpcClient
{
    [Editor(typeof(Design.ItemEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Serializable]
	public class Item : CyveDex.Channels.Channel, ISerializable
    {
		private EvlaFen.ItemClass        opcItem;
		private string                      itemID;
		private string						groupName;
		private Group                       group;
		private EvlaFen._IKRT_EventEvents_EventProvider itemEvents;

		public Item()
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
			info.AddValue("ItemID", itemID);
			info.AddValue("Group", groupName);
		}

		protected Item(SerializationInfo info, StreamingContext context):base(info, context)
		{
			try
			{
				itemID = (string)info.GetValue("ItemID", typeof(string));
			}
			catch
			{}
			try
			{
				groupName = (string)info.GetValue("Group", typeof(string));
			}
			catch
			{}
		}
		#endregion

		public string ItemID
		{
			get
			{
				return itemID;
			}
			set
			{
				if ( itemID != value )
				{
					itemID = value;

					// While unconnected, the ID is only stored.
					if ( opcItem != null )
					{
						opcItem.ItemID = itemID;
					}

					OnPropertyChanged("ItemID");
				}
			}
		}

		public string Group
		{
			get
			{
				return groupName;
			}
			set
			{
				if ( groupName != value )
				{
					groupName = value;

					OnPropertyChanged("Group");
				}
			}
		}

		public override CyveDex.Values.Value Value
		{
			get
			{
				return base.Value;
			}
			// This only forwards the value, as a double, to the server item. The stored value is
			// not changed here; Variable_OnValueChanged sets it.
			set
			{
				if ( opcItem != null )
				{
					opcItem.Value = value.ToDouble();
				}
			}
		}

		public override void Connect()
		{
			base.Connect ();
			// The group is found by name at connect time. If it is missing or not connected, the
			// item stays unconnected and reads and writes nothing.
			group = (OnObjectSearch( (string)groupName )) as Group;
			if (group==null || group.OpcGroup==null)
			{
				System.Diagnostics.Trace.WriteLine(this.Name+": Group not found-"+groupName, "Connect");
				return;
			}

			EvlaFen.ItemCollectionClass itemCollection = group.OpcGroup.Items as EvlaFen.ItemCollectionClass;
			// The item is added and then looked up again under its ID.
			string id = itemID;
			itemCollection.Add(id);
			opcItem = itemCollection.get_FindObject(ref id) as EvlaFen.ItemClass;
			if (opcItem != null)
			{
				// The provider is what the runtime makes for the item's OnChange event; Mono makes
				// none, so it is made here.
				itemEvents = new EvlaFen._IKRT_EventEvents_EventProvider(opcItem);
				itemEvents.add_OnChange(new EvlaFen._IKRT_EventEvents_OnChangeEventHandler(Variable_OnValueChanged));
			}
		}

		public override void Disconnect()
		{
			// Dispose unadvises every sink that the provider holds.
			if (itemEvents != null)
			{
				itemEvents.Dispose();
				itemEvents = null;
			}
			opcItem = null;
			group = null;
			base.Disconnect ();
		}

		private void Variable_OnValueChanged(object newVal)
		{
			// Doubles become numeric values; anything else, such as integers or booleans, is
			// stored as text.
			if ( newVal is double )
			{
				base.Value = new CyveDex.Values.Double(Convert.ToDouble(newVal));
			}
			else
			{
				base.Value = new CyveDex.Values.Text(Convert.ToString(newVal));
			}
		}
	}	
}
