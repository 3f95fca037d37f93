/*
 * Holds named CyveDex objects keyed by their Name and passes object-search requests upward. Each
 * object added, or restored from a stream, gets its ObjectSearch hooked to this collection, which
 * raises the request again through its own ObjectSearch so the owner can answer it. Keys must stay
 * equal to each object's Name, which is why Add and both Rename overloads set the name and the key
 * together. Connect and Disconnect go to every stored object in index order.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace CyveDex
{
	#region Change Information

	[Copyright("Copyright 2003 CyveDex Ltd.")]
	[ChangeRecord(1, "17 02 2003", "A. Developer", "Added IConnectable, Rename methods and renamed to ChannelCollection from ObjectCollection")]
	[ChangeRecord(1, "01 01 2003", "A. Developer", "Original version")]
	[Reference(ProjectNumber="P9790", ProjectName="CyveDex")]
	#endregion

	/// <summary>
	/// Summary description for ChannelCollection.
	/// </summary>
	[Serializable]
	public class ChannelCollection : NameObjectCollectionBase, ISerializable, IConnectable
	{
		public ChannelCollection()
		{
			
		}
		#region ISerializable Members

		/// <summary>
		/// Writes one entry per stored object with its key as the entry name, so the stream is a
		/// flat name-to-object map with no count or order entry.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			for (int i = 0; i < Count; i++)
				info.AddValue(BaseGetKey(i),BaseGet(i));
		}

		protected ChannelCollection(SerializationInfo info, StreamingContext context)
		{
			// Entries whose value is not a CyveDex Object are skipped, and each kept child is
			// hooked again because Object's stream holds only its name, not its subscribers.
			foreach (SerializationEntry entry in info)
			{
				if (entry.Value is Object)
				{
					BaseAdd(entry.Name,entry.Value);
					((Object)entry.Value).ObjectSearch += new ObjectSearchEventHandler(Children_OnObjectSearch);
				}
			}
		}

		#endregion
		public object FindObject(string name)
		{
			return BaseGet(name);
		}
		public void Rename(Object theObject, string newName)
		{
			// Removes by the name the object holds now, and NameObjectCollectionBase drops every
			// entry under that key; the object is then added again under newName and keeps its
			// search subscription.
			BaseRemove(theObject.Name);
			theObject.Name = newName;
			BaseAdd(newName, theObject);
		}
		public void Rename(string oldName, string newName)
		{
			// An unknown name, or a stored value that is not an Object, makes this call do
			// nothing.
			Object theObject = BaseGet(oldName) as Object;
			if (theObject != null)
			{
				BaseRemove(oldName);
				theObject.Name = newName;
				BaseAdd(newName, theObject);
			}
		}
		public	void Add(Object newObject)
		{
			// BaseAdd does not reject duplicate names, so adding two objects named "A" keeps both,
			// and FindObject("A") returns the first one.
			BaseAdd(newObject.Name, newObject);
			newObject.ObjectSearch += new ObjectSearchEventHandler(Children_OnObjectSearch);

		}
		public void Remove(Object deleteObject)
		{
			// A new delegate still unsubscribes because delegates compare by target and method;
			// removal uses the object's current Name as the key.
			deleteObject.ObjectSearch -= new ObjectSearchEventHandler(Children_OnObjectSearch);
			BaseRemove(deleteObject.Name);
		}

		public	void Add(string name, Object newObject)
		{
			// Name is set first so that the key and the object's Name agree; this raises the
			// object's PropertyChanged when the name differs.
			newObject.Name = name;
			BaseAdd(newObject.Name, newObject);
			newObject.ObjectSearch += new ObjectSearchEventHandler(Children_OnObjectSearch);

		}
		#region Object Search
		public event ObjectSearchEventHandler ObjectSearch;
		/// <summary>
		/// With several subscribers the result comes from the last one called; with none, the
		/// search stops here with null.
		/// </summary>
		protected virtual object OnObjectSearch(string ObjectName)
		{
			if (ObjectSearch != null)
				return ObjectSearch.Invoke(ObjectName);
			return null;
		}
		private object Children_OnObjectSearch(string objectName)
		{
			return OnObjectSearch(objectName);
		}
		#endregion

		#region GetNames
		/// <summary>
		/// Names are read from the objects, not from the keys, so they match the keys only while
		/// names are changed through Rename.
		/// </summary>
		public string[] GetNames()
		{
			string[] names = new string[Count];
			for (int i = 0; i < Count; i++)
				names[i] = ((Object)BaseGet(i)).Name;
			return names;
		}
		#endregion

		public virtual void Connect()
		{
			for (int i = 0; i < Count; i++)
				((Object)BaseGet(i)).Connect();
		}

		public virtual void Disconnect()
		{
			for (int i = 0; i < Count; i++)
				((Object)BaseGet(i)).Disconnect();
		}
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
