using System;
using System.Threading;
namespace CyveDex
{
	/// <summary>
	/// Thread based execution of code at a set rate.
	/// </summary>
	[ChangeRecord(1.0,"01 01 2003","A. Developer","Original version")]
	[Copyright("Copyright 2003 CyveDex Ltd.")]
	[Reference(ProjectNumber="P9790",ProjectName="CyveDex")]
  public class Updater
	{
		private int updateRate;						// The rate of the updates in milliseconds.
		/// <summary>
		/// Create an updater and specify the desired update rate in milliseconds.  
		/// NOTE - probably not much value in creating an updater with a value 
		/// faster than 20 milliseconds (50Hz).
		/// </summary>
		/// <param name="name"></param>
		/// <param name="updateRate"></param>
		public Updater(string name,int updateRate)
		{
			this.updateRate = updateRate;
			Thread t = new Thread(new ThreadStart(ThreadMethod));
			t.Name = "CyveDex Updater: " + name;
			// Highest priority lets ticks preempt normal threads, so handlers should return
			// quickly.
			t.Priority = System.Threading.ThreadPriority.Highest;
			// As a background thread it never keeps the process alive, and the infinite loop needs
			// no shutdown path.
			t.IsBackground = true;
			t.Start();
		}
		/// <summary>
		/// Return the update rate of the service in seconds.
		/// </summary>
		public double UpdateRate
		{
			// Stored in milliseconds but reported in seconds, e.g. 20 ms gives 0.02.
			get{ return updateRate/1000.0;}
		}

		/// <summary>
		/// Defines the signature for the update event.
		/// </summary>
		public delegate void UpdateEventHandler();
		/// <summary>
		/// The event which will be fired at a specified rate. This event is fired on a separate thread from 
		/// the main thread.  Care should be taken when an event handler is attached to this event to insure
		/// that any code inside the handler does not modify shared data.  For example:
		/// 
		///		CyveDex.Services.FastUpdater.Update += new CyveDex.Updater.UpdateEventHandler(FastUpdate);
		///
		///		private void FastUpdate()
		///		{
		///			// USE INVOKE TO ACCESS SHARED DATA
		///			this.Invoke(new EventHandler(ImmediateFastUpdate));
		///		}
		///		
		///		private void ImmediateFastUpdate(object s,EventArgs e)
		///		{
		///			// This code runs on the main thread.
		///		}
		/// </summary>
		public event UpdateEventHandler Update;

		private void ThreadMethod()
		{
			while(true)
			{
				// The handlers are read once, so a handler removed meanwhile cannot leave a null to
				// call. A handler that throws misses this tick alone; the others still run.
				UpdateEventHandler update = Update;
				if(update != null)
					foreach(UpdateEventHandler handler in update.GetInvocationList())
						try
						{
							handler();
						}
						catch(Exception)
						{}
				// The sleep follows the handlers, so the real period is 20 ms plus handler time,
				// and a slow handler stretches every tick.
				Thread.Sleep(updateRate);
			}
		}
	}
}
