/*
 * Repeatable attribute for any target that carries project and document reference strings, which
 * callers set as named fields.
 */
using System;

namespace CyveDex
{
	/// <summary>
	/// Summary description for Reference.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple=true)]
	public class ReferenceAttribute:Attribute
	{
		public string ProjectNumber;
		public string ProjectName;
		public string DocumentReference;
		public string DocumentName;
		public ReferenceAttribute()
		{
		}
	}
}
