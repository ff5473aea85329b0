using TelriTix;
using DalviRia;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	public partial class HKCGrabCutr : HKCPainter
	{
		protected unsafe HKCV.HKCGrabCut* mp_GrabCut;

		/// <summary>
		/// mp_GrabCut starts null. If setup throws, the base is disposed.
		/// </summary>
		public unsafe HKCGrabCutr(string label, HKCToolProp prop) : base(label, prop)
		{
			bool constructed = false;
			try
			{
				this.mp_GrabCut = null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Uses an HKCGCProp as the tool properties.
		/// </summary>
		public unsafe HKCGrabCutr(string label) : base(label, new HKCGCProp())
		{
			bool constructed = false;
			try
			{
				this.mp_GrabCut = null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>The kind the brush paints: one of Module1.STROKE_FGD … STROKE_MSKW.</summary>
		protected int m_Kind = Module1.STROKE_FGD;

		/// <summary>
		/// Shows the "GrabCut" canvas and the cursor; a new canvas (a new picture) gets a new cut
		/// object with no strokes. False without a picture.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe override bool Activate(HKCAppItem item)
		{
			HKCMediaItem old = item != null ? item.Find(AppGlobal.g_GCCanvas) : null;
			HKCMediaItem canvas = Module1.ShowCanvas(item, AppGlobal.g_GCCanvas, null, true);
			if (canvas == null)
			{
				return false;
			}
			if (canvas != old || this.mp_GrabCut == null)
			{
				this.ReleaseGrabCut();
				cv.Mat* frame = Module1.GetMediaFrame(canvas.Media);
				this.mp_GrabCut = Module1.NewGrabCut(*(int*)((byte*)frame + 8), *(int*)((byte*)frame + 12));
			}
			mp_PntrProp.Enabled = true;
			mp_PntrProp.Cursor = true;
			if (mp_Stroke == null)
			{
				Action("STROKE_FGD", item);
			}
			return Show(item);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool DeActivate(HKCAppItem item)
		{
			Module1.HideCanvas(item, AppGlobal.g_GCCanvas);
			return base.DeActivate(item);
		}

		/// <summary>
		/// STROKE_FGD, STROKE_BGD, STROKE_MSKB and STROKE_MSKW choose the brush kind (its colour
		/// becomes the properties' colour), STROKE_ERASE the eraser; CUT runs grabCut on the
		/// original picture, ADD adds what the cut keeps to the picture's mask (the app data's
		/// Mat 2), RESET drops the strokes and the cut.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe override bool Action(string action, HKCAppItem item)
		{
			int kind = System.Array.IndexOf(new[] { "", "STROKE_FGD", "STROKE_BGD", "STROKE_MSKB", "STROKE_MSKW" }, action);
			if (kind > 0)
			{
				m_Kind = kind;
				mp_PntrProp.Color = Module1.StrokeColors[kind - 1];
				Stroke = new HKCStrkBrush();
				return true;
			}
			if (action == "STROKE_ERASE")
			{
				Stroke = new HKCStrkErase();
				return true;
			}
			if (this.mp_GrabCut == null || item == null)
			{
				return false;
			}
			if (action == "CUT")
			{
				if (!Module1.CutGrabCut(this.mp_GrabCut, (cv.Mat*)item.Data))
				{
					return false;
				}
			}
			else if (action == "ADD")
			{
				Module1.AddGrabCut(this.mp_GrabCut, (cv.Mat*)((byte*)item.Data + 112));
			}
			else if (action == "RESET")
			{
				Module1.ResetGrabCut(this.mp_GrabCut);
			}
			else
			{
				return false;
			}
			return Show(item);
		}

		/// <summary>Paints the stroke kind (the eraser: no stroke) between the panel points and shows it.</summary>
		public unsafe override void Paint(HKCAppItem item, cv.DoublePoint* from, cv.DoublePoint* to)
		{
			if (this.mp_GrabCut == null || mp_Stroke == null || !mp_PntrProp.Enabled)
			{
				return;
			}
			double* scalar = stackalloc double[4];
			scalar[0] = m_Kind;
			Module1.PaintStroke(mp_Stroke, Module1.GetGrabCutStrokes(this.mp_GrabCut), from, to, (cv.Scalar*)scalar, mp_PntrProp.Size);
			Show(item);
		}

		/// <summary>Draws the strokes and the cut on the canvas and uploads it.</summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private unsafe bool Show(HKCAppItem item)
		{
			HKCMediaItem canvas = item.Find(AppGlobal.g_GCCanvas);
			if (canvas == null)
			{
				return false;
			}
			Module1.DrawGrabCut(this.mp_GrabCut, Module1.GetMediaFrame(canvas.Media), mp_PntrProp.Alpha);
			return canvas.Update(1);
		}

		/// <summary>Frees the cut object, if one was made.</summary>
		private unsafe void ReleaseGrabCut()
		{
			if (this.mp_GrabCut != null)
			{
				Module1.DeleteGrabCut(this.mp_GrabCut);
			}
			this.mp_GrabCut = null;
		}

		/// <summary>
		/// Null until the tool is first activated on a picture. Callers must check before use.
		/// </summary>
		public unsafe HKCV.HKCGrabCut* GrabCut
		{
			get
			{
				return mp_GrabCut;
			}
		}

		/// <summary>
		/// ReleaseGrabCut runs before the painter's cleanup. The base is disposed in finally, even
		/// if ReleaseGrabCut throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.ReleaseGrabCut();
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
