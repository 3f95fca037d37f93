using System.ComponentModel;

namespace CyveDex
{
	/// <summary>
	///  The delegate declaration used for connecting objects.  This is a delegate that is used to
	///  search for names of objects that reside in a collection or in another object.  When a component
	///  is a parameter of another component (for example in an expression) it is referenced by name. To convert this
	///  property from a name to an object it asks the containing object to search for it.
	/// </summary>
	[Copyright("Copyright 2003 CyveDex Ltd.")]
	public delegate object ObjectSearchEventHandler(string ObjectName);

	/// <summary>
	/// Interface definition of an object which can be connected to other objects.  A 
	/// connectable object can reference other objects which reside in the same collection
	/// or class hierachy.
	/// </summary>
	[Copyright("Copyright 2003 CyveDex Ltd.")]
	public interface IConnectable
	{
		/// <summary>
		/// Request that the connectable object connect itself to referenced objects.
		/// </summary>
		void Connect();

		/// <summary>
		/// Request that the connectable object disconnect itself from referenced objects.
		/// </summary>
		void Disconnect();

		/// <summary>
		///  The event handler for searching deeper into the class hierachy.  For example if
		///  an object A is part of a composite object B which is part of a collection of 
		///  composite objects C,  then the A thinks of B as its parent.  B as A's parent
		///  thinks of C as its parent.  When A wants to connect to C it must find it through 
		///  B
		/// </summary>
		event ObjectSearchEventHandler ObjectSearch;

		/// <summary>
		/// Ask this object for a link to an object in the hierachy.
		/// </summary>
		object FindObject(string objectName);

		// Must be publicly available for the data binding functions to work.
		/// <summary>
		/// Raised when a property of the object changes.  Used for data bindings.
		/// </summary>
		event PropertyChangedEventHandler PropertyChanged;
	}
}
