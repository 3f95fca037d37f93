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
	/// This is the base object class for the CyveDex Runtime Environment.
	/// All objects in the REE are serializable and have a name through which they are to be used.
	/// It is possible to use the name to get hold of the actual object, see ChannelCollection class.
	/// 
	/// As .Net does not support multiple inheritance it was necessary to make the model object a base class.
	/// Many objects implement other interfaces for types and behaviour.
	/// 
	/// All CyveDex objects are derived from this class.
	/// </summary>
	[Serializable, DefaultProperty("Name")]
	public class Object : ISerializable, IConnectable
	{
		string objName;
		public Object()
		{
		}
		#region ISerializable Members

		/// <summary>
		/// Explicit interface member that forwards to the protected method, so subclasses can chain
		/// their own data through base.GetObjectData.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info,context);
		}

		/// <summary>
		/// Writes only the name. Derived classes call this first and then add their own fields.
		/// </summary>
		protected void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Name",objName);
		}
		/// <summary>
		/// Deserialization constructor. GetString throws SerializationException if the stream has
		/// no "Name" entry.
		/// </summary>
		protected Object(SerializationInfo info, StreamingContext context)
		{
			objName = info.GetString("Name");
		}

		#endregion
		[CategoryAttribute("Object"),
		Description("Name of object.  This is used to identify the object from other objects.  E.G. in an Expression or in the Source property of a Dial.")]
		public virtual string Name
		{
			get {return objName;}
			set
			{
				// Raises PropertyChanged only on a real change, so assigning the current name is
				// silent.
				if (objName != value)
				{
					objName = value;
					OnPropertyChanged("Name");
				}
			}
		}

		#region OnPropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		public virtual void Connect()
		{
		}
		public virtual void Disconnect()
		{
		}
		#region Object Search
		public event ObjectSearchEventHandler ObjectSearch;
		/// <summary>
		/// Returns null when there is no subscriber, so a search from an object with no parent ends
		/// unresolved.
		/// </summary>
		protected object OnObjectSearch(string ObjectName)
		{
			if (ObjectSearch != null)
				return ObjectSearch.Invoke(ObjectName);
			return null;
		}
		/// <summary>
		/// A plain object has no children, so it never finds anything. Collection overrides this.
		/// </summary>
		public virtual object FindObject(string objectName)
		{
			return null;
		}
		/// <summary>
		/// Looks in this object's own children first, then passes the search up through
		/// ObjectSearch. The search climbs until some level finds the name or has no subscriber.
		/// </summary>
		protected object Children_OnObjectSearch(string objectName)
		{
			object theObject = FindObject(objectName);
			if (theObject == null) 
				theObject = OnObjectSearch(objectName);
			return theObject;
		}
		#endregion
	}
}
