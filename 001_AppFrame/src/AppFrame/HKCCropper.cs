using TelriTix;
using DalviRia;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	/// <summary>
	/// No Activate override is declared here. Deactivation only clears the crop properties' Enabled
	/// flag.
	/// </summary>
	public class HKCCropper : HKCAppTool
	{
		protected HKCCropProp mp_CropProp;

		public HKCCropper(string label) : base(label, new HKCCropProp())
		{
			mp_CropProp = (HKCCropProp)mp_Prop;
		}

		private void ReleaseResources()
		{
		}

		/// <summary>
		/// Always returns true. mp_CropProp must be non-null.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool DeActivate(HKCAppItem item)
		{
			mp_CropProp.Enabled = false;
			return true;
		}

		public HKCCropProp CropProp
		{
			get
			{
				return mp_CropProp;
			}
		}

		public override string ToString()
		{
			return "Application Cropping Tool";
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
