/*
 * Repeatable attribute for any target that records one change: a version number, date text, author
 * and description, all kept in public fields set by the constructor.
 */
using System;

namespace CyveDex
{
	/// <summary>
	/// Summary description for ChangeRecordAttribute.
	/// </summary>

	[AttributeUsage(
		AttributeTargets.All ,
		AllowMultiple=true)]
		public class ChangeRecordAttribute : Attribute
	{
		public string date;
		public double version;
		public string description;
		public string author;
		public ChangeRecordAttribute(double version, string date, string author, string description)
		{
			this.author = author;
			this.date = date;
			this.version = version;
			this.description = description;

		}
	}
}
