using System;
using System.ComponentModel;

namespace CyveDex.Servers.OpcClient
{
    [Editor(typeof(Design.ItemEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public class Item : CyveDex.Channels.Channel
    {
		private EvlaFen.ItemClass        opcItem;
		private string                      itemID;
		private string						groupName;
		private Group                       group;

		public Item()
		{
		}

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
