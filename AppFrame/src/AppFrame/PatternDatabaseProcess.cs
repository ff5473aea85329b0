using TelriTix;
using DalviRia;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	/// <summary>
	/// Algorithm listed under the abbreviation PDBProc.
	/// </summary>
	public class PatternDatabaseProcess : HKCAlgorithm
	{
		/// <summary>
		/// Builds the pattern database of the app data (at 836): every PDB.PSize by PDB.PSize
		/// pattern of light (255) and dark (0) cells, one a row of the Mat at 56, the built flag at
		/// 0 and the pattern size at 4. A database of the current size is kept.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe override bool Execute(HKCAppItem item)
		{
			if (item == null || item.Param.PDB.PSize <= 0 || item.Param.PDB.PSize > 4)
			{
				return false;
			}
			byte* database = (byte*)item.Data + 836;
			int size = item.Param.PDB.PSize;
			if (*database != 0 && *(int*)(database + 4) == size)
			{
				return true;
			}
			int cells = size * size;
			Module1.CreateMat((cv.Mat*)(database + 56), 1 << cells, cells, Module1.CV_8UC1);
			byte* patterns = (byte*)*(int*)(database + 56 + 16);
			int step = *(int*)(database + 56 + 48);
			for (int pattern = 0; pattern < 1 << cells; pattern++)
			{
				for (int cell = 0; cell < cells; cell++)
				{
					patterns[pattern * step + cell] = (byte)(((pattern >> cell) & 1) != 0 ? 255 : 0);
				}
			}
			*database = 1;
			*(int*)(database + 4) = size;
			return true;
		}

		/// <summary>
		/// This short key identifies the algorithm, so it should stay unique among algorithms.
		/// </summary>
		public override string Abbrev
		{
			get
			{
				return "PDBProc";
			}
		}

		public override string ToString()
		{
			return "Pattern Database Process";
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				base.Dispose(true);
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
