/*
 * A named Object that owns a ChannelCollection and passes Connect, Disconnect and name lookups on
 * to it. Searches raised by children arrive through the collection's ObjectSearch and go to
 * Object's handler, which checks this object's direct children first and then asks its own parent,
 * so a name request climbs the tree until something answers. The default constructor leaves
 * Children null, and each member here copes with that.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace CyveDex
{
	#region Change Information

	[Copyright("Copyright 2003 CyveDex Ltd.")]
	[ChangeRecord(1, "01 01 2003", "A. Developer", "Original version")]
	[Reference(ProjectNumber="P9790", ProjectName="CyveDex")]
	#endregion

	/// <summary>
	/// A Collection is an Object that holds a ChannelCollection of child objects.
	/// </summary>
	[Serializable, DefaultProperty("Children")]
	public class Collection: Object, ISerializable
	{
		ChannelCollection objChildren;
		
		public Collection()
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
			// The children are written as one nested ChannelCollection entry, which writes its own
			// name-to-object pairs.
			info.AddValue("Children", objChildren);
		}

		protected Collection(SerializationInfo info, StreamingContext context):base(info, context)
		{
			try
			{
				objChildren = new ChannelCollection();
				// A stored entry that is not a ChannelCollection leaves Children null. If GetValue
				// throws, the load fails rather than going on with the children lost.
				objChildren = info.GetValue("Children", objChildren.GetType()) as ChannelCollection;
				// The loaded collection has to be hooked here because the search link is not
				// carried in the stream.
				if (objChildren != null)
					objChildren.ObjectSearch += new ObjectSearchEventHandler(Children_OnObjectSearch);
			}
			catch
			{
				throw;
			}
		}
		#endregion
		[Description("The objects children collection."),
		Category("Object")]
		public virtual ChannelCollection Children
		{
			#region Get and Set
			get {return objChildren;}
			set
			{
				if (objChildren != value)
				{
					// Unhooking the old collection first stops it from still passing searches to
					// this object after it is replaced.
					if (objChildren != null)
						objChildren.ObjectSearch -= new ObjectSearchEventHandler(Children_OnObjectSearch);
					objChildren = value;
					if (objChildren != null)
						objChildren.ObjectSearch += new ObjectSearchEventHandler(Children_OnObjectSearch);
					OnPropertyChanged("Children");
				}
			}
		#endregion
		}

		#region Connect
		public override void Connect()
		{
			if (objChildren != null)
				objChildren.Connect();
		}
		#endregion
		#region Disconnect
		public override void Disconnect()
		{
			if (objChildren != null)
				objChildren.Disconnect();
		}
		#endregion
		#region FindObject
		public override object FindObject(string objectName)
		{
			if (objChildren == null)
				return null;
			return objChildren.FindObject(objectName);
		}
		#endregion
	}
}
