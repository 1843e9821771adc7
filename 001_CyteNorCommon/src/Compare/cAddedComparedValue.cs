using System;

namespace CyteNor.Common.Compare
{
	/// <summary>
	/// Handle value added.
	/// </summary>
	public abstract class cAddedComparedValue : cComparedValue
	{
		/// <summary>
		/// The value that has been added.
		/// </summary>
		private Object _newValue;

		/// <summary>
		/// Value constructor.
		/// </summary> 
		public cAddedComparedValue(string pStrLabel, Object pNewValue)
			: base(pStrLabel)
		{
			_newValue = pNewValue;
		}

		/// <summary>
		/// The new value.
		/// </summary>
		public Object newValue
		{
			get { return _newValue; }
		}

		/// <summary>
		/// The state of the value.
		/// </summary>
		public override eValueState state
		{
			// An added value always reports the Added state, whatever value it holds.
			get { return eValueState.Added; }
		}
	}

	/// <summary>
	/// Specify type of an added value.
	/// </summary>
	public class cAddedComparedValue<T> : cAddedComparedValue
	{
		/// <summary>
		/// Value constructor.
		/// </summary> 
		public cAddedComparedValue(string pStrLabel, T pNewValue)
			: base(pStrLabel, pNewValue)
		{
		}

		/// <summary>
		/// The new value.
		/// </summary>
		public new T newValue
		{
			// This cast always succeeds because the only constructor stores a T, boxed when T is a
			// value type.
			get { return (T)base.newValue; }
		}
	}
}
