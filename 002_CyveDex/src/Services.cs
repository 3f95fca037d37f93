namespace CyveDex
{
	/// <summary>
	/// Static services.  This class is provided as a way of providing "Global" data items in an 
	/// object oriented way.
	/// </summary>
	[ChangeRecord(1.0,"01 01 2003","A. Developer","Original version")]
	[Copyright("Copyright 2003 CyveDex Ltd.")]
	[Reference(ProjectNumber="P9790",ProjectName="CyveDex")]
	public class Services
	{
		/// <summary>
		/// The updater thread starts when this field is first initialised, so the 20 ms timer
		/// begins running on first use of Services, not at program start.
		/// </summary>
		static private Updater fastUpdater = new Updater("FastUpdate",20);		// 50Hz

		/// <summary>
		/// An updater which fires events once every 20 ms (50Hz).  This Updater is accessed through the 
		/// Services class.  The public static property CyveDex.Services.FastUpdater can be referenced 
		/// by any code in this environment.
		/// </summary>
		public static Updater FastUpdater
		{
			// Every caller shares this one instance and its single background thread.
			get{ return fastUpdater;}
		}
	}
}
