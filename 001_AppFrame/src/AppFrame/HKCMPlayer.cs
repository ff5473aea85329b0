using TelriTix;
using DalviRia;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	/// <summary>
	/// Tool whose active state is mirrored in its property object's Enabled flag.
	/// </summary>
	public class HKCMPlayer : HKCAppTool
	{
		protected HKCMPlyrProp mp_MPlyrProp;

		public HKCMPlayer(string label) : base(label, new HKCMPlyrProp())
		{
			mp_MPlyrProp = (HKCMPlyrProp)mp_Prop;
		}

		private void ReleaseResources()
		{
		}

		/// <summary>
		/// Always succeeds. It only enables the properties, so mp_MPlyrProp must be set before
		/// activation.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Activate(HKCAppItem item)
		{
			mp_MPlyrProp.Enabled = true;
			return true;
		}

		/// <summary>
		/// Always succeeds and leaves playback state to the property object.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool DeActivate(HKCAppItem item)
		{
			mp_MPlyrProp.Enabled = false;
			return true;
		}

		public HKCMPlyrProp MPlyrProp
		{
			get
			{
				return mp_MPlyrProp;
			}
		}

		public override string ToString()
		{
			return "Application Media Player Tool";
		}

		/// <summary>
		/// The base is disposed in finally, even if ReleaseResources throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
