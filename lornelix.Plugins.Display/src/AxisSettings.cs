using System;
using System.Text;

namespace lornelix.Plugins.Display
{
	/// <summary>
	/// Min and Max apply to a static axis and are printed by ToString only in Static mode. They are
	/// still compared in every mode.
	/// </summary>
	public class AxisSettings
	{
		#region Private Members
		/// <summary>
		/// The Minimum value for a static axis.
		/// </summary>
		private decimal _Min;

		/// <summary>
		/// The Maximum value for a static axis
		/// </summary>
		private decimal _Max;
		
		/// <summary>
		/// The Current mode the axis is set to use
		/// </summary>
		private ChartAxisMode _Mode;
		#endregion

		/// <summary>
		/// Leaves Min and Max at 0 and Mode at the enum value 0.
		/// </summary>
		public AxisSettings()
		{
		}

		public AxisSettings(decimal min, decimal max, ChartAxisMode mode)
		{
			_Min = min;
			_Max = max;
			_Mode = mode;
		}

		#region Public Properties 
		/// <summary>
		/// The Minimum value for a static axis.
		/// </summary>
		public decimal Min
		{
			get { return _Min; }
			set { _Min = value; }
		}

		/// <summary>
		/// The Maximum value for a static axis
		/// </summary>
		public decimal Max
		{
			get { return _Max; }
			set { _Max = value; }
		}

		/// <summary>
		/// The Current mode the axis is set to use
		/// </summary>
		public ChartAxisMode Mode
		{
			get { return _Mode; }
			set { _Mode = value; }
		}
		#endregion

		#region Overriden Methods  //////////////////////////////////////////////////////////
		/// <summary>
		/// For example, Static with 0 and 100 gives "Static (Min: 0, Max: 100)", and other modes
		/// give just the mode name. The numbers use the current culture.
		/// </summary>
		public override string ToString()
		{
			StringBuilder toReturn = new StringBuilder();
			toReturn.Append(_Mode.ToString());
			switch (_Mode)
			{
				case ChartAxisMode.Static:
					toReturn.Append(String.Format(" (Min: {0}, Max: {1})",_Min,_Max));
					break;
			}
			return toReturn.ToString();
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(obj, null)) 
				return false;
			if (!(obj is AxisSettings)) 
				return false;

			AxisSettings other = (AxisSettings) obj;
			// Decimal comparison ignores scale, so a Min of 1.0 equals a Min of 1.00.
			if (_Min != other._Min)
				return false;
			if (_Max != other._Max)
				return false;

			if (_Mode != other.Mode)
				return false;

			return true;
		}
		#endregion

		#region Methods  ///////////////////////////////////////////////////////////////////////
		public AxisSettings DeepCopy()
		{
			// Every field is a value type, so the copy shares no state with the original.
			return new AxisSettings(this._Min, this._Max, this._Mode);
		}
		#endregion
	} // End of Class
} // End of Namespace
