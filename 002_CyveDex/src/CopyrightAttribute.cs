using System;

namespace CyveDex
{
	/// <summary>
	/// Summary description for CopyrightAttribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class CopyrightAttribute : System.Attribute
    {
        /// <summary>
        /// Holds text only. The attribute has no behaviour.
        /// </summary>
        public string message;

        //Constructor
        public CopyrightAttribute(string message)
        {
            this.message = message;
        }
    }
}
