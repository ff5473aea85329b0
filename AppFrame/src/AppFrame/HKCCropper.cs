using System;
using TelriTix;
using DalviRia;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	/// <summary>
	/// The cropping tool: the ROI, the region the result covers, is an IntRect at 948 of the app
	/// data (x, y, width, height in picture pixels, row 0 at the top; width 0 is the whole
	/// picture), shown on the "ROI" canvas while the tool is active.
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

		/// <summary>The ROI in the app data.</summary>
		public static unsafe cv.IntRect* GetROI(HKCAppItem item)
		{
			return (cv.IntRect*)((byte*)item.Data + 948);
		}

		/// <summary>
		/// Shows the ROI canvas; a ROI that is unset or does not fit the picture becomes the whole
		/// picture. False without a picture.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe override bool Activate(HKCAppItem item)
		{
			HKCMediaItem canvas = Module1.ShowCanvas(item, AppGlobal.g_CropCanvas, null, true);
			if (canvas == null)
			{
				return false;
			}
			mp_CropProp.Enabled = true;
			cv.Mat* frame = Module1.GetMediaFrame(canvas.Media);
			int rows = *(int*)((byte*)frame + 8);
			int cols = *(int*)((byte*)frame + 12);
			cv.IntRect* roi = GetROI(item);
			if (roi->width <= 0 || roi->height <= 0 || roi->x < 0 || roi->y < 0 || roi->x + roi->width > cols || roi->y + roi->height > rows)
			{
				*roi = new cv.IntRect { x = 0, y = 0, width = cols, height = rows };
			}
			Module1.DrawRoi(frame, roi);
			return canvas.Update(1);
		}

		/// <summary>
		/// Always returns true. mp_CropProp must be non-null.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool DeActivate(HKCAppItem item)
		{
			mp_CropProp.Enabled = false;
			Module1.HideCanvas(item, AppGlobal.g_CropCanvas);
			return true;
		}

		/// <summary>
		/// Moves the ROI by (dx, dy) pixels, or with <paramref name="resize"/> its size, keeping it
		/// inside the picture and at least one pixel, and redraws it.
		/// </summary>
		public unsafe void Drag(HKCAppItem item, int dx, int dy, bool resize)
		{
			HKCMediaItem canvas = item != null && mp_CropProp.Enabled ? item.Find(AppGlobal.g_CropCanvas) : null;
			if (canvas == null)
			{
				return;
			}
			cv.Mat* frame = Module1.GetMediaFrame(canvas.Media);
			int rows = *(int*)((byte*)frame + 8);
			int cols = *(int*)((byte*)frame + 12);
			cv.IntRect* roi = GetROI(item);
			if (resize)
			{
				roi->width = Math.Max(1, Math.Min(roi->width + dx, cols - roi->x));
				roi->height = Math.Max(1, Math.Min(roi->height + dy, rows - roi->y));
			}
			else
			{
				roi->x = Math.Max(0, Math.Min(roi->x + dx, cols - roi->width));
				roi->y = Math.Max(0, Math.Min(roi->y + dy, rows - roi->height));
			}
			Module1.DrawRoi(frame, roi);
			canvas.Update(1);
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
