/*
 * Keeps a list of records, each an integer X, Y position with a 32-bit unsigned value; AddData
 * wraps each triple and appends it.
 */
using System.Windows.Forms;
using BitMapEditor.Properties;

namespace BitMapEditor{
	internal class CTurnBackDataList {
		public CTurnBackDataList() {
		}
		internal void AddData( int _X, int _Y, uint _Data ) {
			Data.Add( new CTurnBackData( _X, _Y, _Data ) );
		}
		/// <summary>
		/// Entries stay in the order added, and repeated positions are not merged.
		/// </summary>
		internal System.Collections.Generic.List<CTurnBackData> Data = new System.Collections.Generic.List<CTurnBackData>();
	}
	internal class CTurnBackData {
		internal CTurnBackData( int _X, int _Y, uint _Data ) {
			X = _X;
			Y = _Y;
			Data = _Data;
		}
		internal int	X;
		internal int	Y;
		internal uint	Data;
	}
}
