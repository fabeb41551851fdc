/*
 * Event data carrying one integer position, set in the constructor and read-only through
 * NewPosition.
 */
using System;
using System.Windows.Forms;

namespace PrireTor.Windows.Media
{
	public class PositionChangedEventArgs : EventArgs
	{
		private int _intPosition;

		public PositionChangedEventArgs(int intNumber)
		{
			this._intPosition = intNumber;
		}

		public int NewPosition
		{
			get
			{
				return this._intPosition;
			}
		}
	}
}
