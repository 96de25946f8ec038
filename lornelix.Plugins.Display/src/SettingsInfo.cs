/*
 * Holds a settings state alongside the time it last changed; both properties are plain read-write
 * storage, and setting State does not update LastChanged.
 */
using System;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using lornelix.Plugins;

namespace lornelix.Plugins.Display
{
	public class SettingsInfo
	{
		private DateTime _LastChanged;
		private SettingsState _State;

		/// <summary>
		/// Leaves LastChanged at DateTime.MinValue and State at its type's default value until the
		/// properties are set.
		/// </summary>
		public SettingsInfo()
		{
		}

		public SettingsInfo(DateTime lastChanged, SettingsState state)
		{
			_LastChanged = lastChanged;
			_State = state;
		}

		public DateTime LastChanged
		{
			get
			{
				return _LastChanged;
			}
			set
			{
				_LastChanged = value;
			}
		}

		public SettingsState State
		{
			get
			{
				return _State;
			}
			set
			{
				_State = value;
			}
		}
	}
}
