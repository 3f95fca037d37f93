using System;

namespace CyveDex.Values
{
	/// <summary>
	/// Summary description for Values.
	/// </summary>
	[ChangeRecord(1.0,"01 01 2003","A. Developer","Original version")]
	[Copyright("Copyright 2003 CyveDex Ltd.")]
	[Reference(ProjectNumber="P9790",ProjectName="CyveDex")]
	public sealed class Values
	{
		#region Common value definitions (e.g. TypeMismatch, OutOfRange etc)
		/// <summary>
		/// These sentinels are shared single instances, so callers can test for them by reference
		/// as well as by text.
		/// </summary>
		static private Text operationNotSupported = new Text("Operation Not Supported");
		/// <summary>
		/// The value returned when an operation is not supported.
		/// </summary>
		static public Value OperationNotSupported
		{
			get{return operationNotSupported;}
		}

		/// <summary>
		/// Double arithmetic returns this when the other operand's type is not handled.
		/// </summary>
		static private Text typeMismatch = new Text("Type Mismatch");
		/// <summary>
		/// The value returned when the types of values do not match.
		/// </summary>
		static public Value TypeMismatch
		{
			get{return typeMismatch;}
		}

		static private Text notConnected = new Text("Not Connected");
		/// <summary>
		/// The value used when a channel is not connected.
		/// </summary>
		static public Value NotConnected
		{
			get{return notConnected;}
		}

		static private Text outOfRange = new Text("Out of Range");
		/// <summary>
		/// The value used when a value is out of range.
		/// </summary>
		static public Value OutOfRange
		{
			get{return outOfRange;}
		}
		static private Text underRange = new Text("Under Range");
		/// <summary>
		/// The value used when a value is under range.
		/// </summary>
		static public Value UnderRange
		{
			get{return underRange;}
		}
		static private Text overRange = new Text("Over Range");
		/// <summary>
		/// The value used when a value is over range.
		/// </summary>
		static public Value OverRange
		{
			get{return overRange;}
		}
		#endregion

		#region Common Math Values
		/// <summary>
		/// The CyveDex representation of pi.
		/// </summary>
		static private Double pi = new Double(3.141592653589793);
		static public Value Pi
		{
			get{return pi;}
		}
		/// <summary>
		/// The CyveDex representation of positive infinity.
		/// </summary>
		static private Double positiveInfinity = new Double(double.PositiveInfinity);
		static public Value PositiveInfinity
		{
			get{return positiveInfinity;}
		}
		/// <summary>
		/// The CyveDex representation of negative infinity.
		/// </summary>
		static private Double negativeInfinity = new Double(double.NegativeInfinity);
		static public Value NegativeInfinity
		{
			get{return negativeInfinity;}
		}
		/// <summary>
		/// Shared instances; Boolean values have no mutators, so sharing them is harmless.
		/// </summary>
		static private Boolean _true = new Boolean(true);
		static public Value True
		{
			get{return _true;}
		}
		static private Boolean _false = new Boolean(false);
		static public Value False
		{
			get{return _false;}
		}
		/// <summary>
		/// Common numbers;
		/// </summary>
		static private Double zero = new Double(0.0);
		static public Value Zero
		{
			get{return zero;}
		}

		/// <summary>
		/// The ++ operator adds this value, so incrementing only works on types whose Add accepts a
		/// Double.
		/// </summary>
		static private Double one = new Double(1.0);
		static public Value One
		{
			get{return one;}
		}
		static private Double minusOne = new Double(-1.0);
		static public Value MinusOne
		{
			get{return minusOne;}
		}
		#endregion

	}
}
