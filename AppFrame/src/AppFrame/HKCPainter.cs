/*
 * Lets the user paint on a transparent overlay of the picture. Activate shows the painter canvas
 * backed by the app data's Mat 1 and picks a brush; Paint draws the current stroke between two
 * panel points onto that canvas; Render draws a ring at the cursor over the panel. Action swaps
 * the stroke or clears the canvas. The painter owns its stroke and its native cursor point and
 * frees both on dispose, and the Stroke setter disposes any stroke it replaces.
 */
using TelriTix;
using DalviRia;
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	public class HKCPainter : HKCAppTool
	{
		/// <summary>
		/// The current stroke, owned by the painter: disposed when replaced or on dispose. It is
		/// null until Activate or an Action picks one.
		/// </summary>
		protected HKCStroke mp_Stroke;

		/// <summary>
		/// Native point made in the constructor and freed in ReleaseResources, with x at offset 0
		/// and y at offset 8.
		/// </summary>
		protected unsafe cv.DoublePoint* mp_Cursor;

		protected HKCPntrProp mp_PntrProp;

		public HKCPainter(string label) : this(label, new HKCPntrProp())
		{
		}

		/// <summary>
		/// The cursor is a native point pair (x, y doubles) so the stroke code can read it.
		/// </summary>
		public unsafe HKCPainter(string label, HKCToolProp prop) : base(label, prop)
		{
			mp_PntrProp = (HKCPntrProp)prop;
			// 16 bytes hold the two doubles; they are zeroed so the cursor starts at (0, 0).
			mp_Cursor = (cv.DoublePoint*)Module1.@new(16u);
			Module1.ZeroDoublePoint(mp_Cursor);
		}

		/// <summary>
		/// Disposes the stroke first and then frees the cursor. Both fields are set to null
		/// afterwards.
		/// </summary>
		private unsafe void ReleaseResources()
		{
			IDisposable stroke = this.mp_Stroke;
			if (stroke != null)
			{
				stroke.Dispose();
			}
			this.mp_Stroke = null;
			Module1.delete(this.mp_Cursor);
			this.mp_Cursor = null;
		}

		public unsafe override void Render()
		{
			if (mp_PntrProp.Enabled)
			{
				// Saves GL attributes so that glPopAttrib undoes the state changes below.
				Module1.glPushAttrib(16462u);
				HKCPntrProp props = this.mp_PntrProp;
				if (props.Cursor)
				{
					// The ring's radius is half the brush size, so a Size of 10 draws a ring of
					// radius 5 around the cursor.
					double radius = props.Size * 0.5;
					Module1.glEnable(3042u);
					Module1.glDisable(2896u);
					Module1.glLineWidth(1.5f);
					Module1.glColor4f(1f, 0f, 1f, 0.7f);
					Module1.glBegin(2u);
					float angle = 0f;
					cv.DoublePoint* cursor;
					// The angle steps by 0.1 from 0 to just past a full turn (2π plus 0.1), so the
					// last vertex meets the first and the ring closes. sin goes to x and cos to y,
					// so angle 0 lies at (x, y + radius).
					do
					{
						float cos = (float)Math.Cos(angle);
						float sin = (float)Math.Sin(angle);
						cursor = this.mp_Cursor;
						Module1.glVertex2d(sin * radius + *(double*)cursor, cos * radius + *(double*)((byte*)cursor + 8));
						angle += 0.1f;
					}
					while (angle <= 6.383185307179586);
					Module1.glEnd();
				}
				Module1.glPopAttrib();
			}
		}

		/// <summary>
		/// Shows the "Painter" canvas, whose pixels are the app data's Mat 1 (BGRA, alpha above 0
		/// where painted), and the cursor; the brush is the first stroke. False without a picture.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe override bool Activate(HKCAppItem item)
		{
			// Mat 1 sits at byte 56 of the app data. A null item or a null canvas (no picture)
			// fails the activation before any property changes.
			if (item == null || Module1.ShowCanvas(item, AppGlobal.g_PntrCanvas, (cv.Mat*)((byte*)item.Data + 56), true) == null)
			{
				return false;
			}
			mp_PntrProp.Enabled = true;
			mp_PntrProp.Cursor = true;
			// A stroke chosen earlier is kept across activations.
			if (mp_Stroke == null)
			{
				Stroke = new HKCStrkBrush();
			}
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool DeActivate(HKCAppItem item)
		{
			// Turns off painting and the cursor ring. The stroke is kept for the next activation.
			mp_PntrProp.Enabled = false;
			mp_PntrProp.Cursor = false;
			Module1.HideCanvas(item, AppGlobal.g_PntrCanvas);
			return true;
		}

		/// <summary>STROKE_BRUSH and STROKE_ERASE choose the stroke; CLEAN clears the canvas.</summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe override bool Action(string action, HKCAppItem item)
		{
			if (action == "STROKE_BRUSH")
			{
				Stroke = new HKCStrkBrush();
			}
			else if (action == "STROKE_ERASE")
			{
				Stroke = new HKCStrkErase();
			}
			else if (action == "CLEAN")
			{
				HKCMediaItem canvas = item != null ? item.Find(AppGlobal.g_PntrCanvas) : null;
				if (canvas == null)
				{
					return false;
				}
				// All four channels are set to 0, so with alpha 0 everywhere the overlay becomes
				// fully transparent.
				Module1.FillMat(Module1.GetMediaFrame(canvas.Media), 0, 0, 0, 0);
				return canvas.Update(1);
			}
			else
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Paints the stroke from one panel point to another on the canvas, in the properties'
		/// size, colour and alpha, and shows it.
		/// </summary>
		public unsafe virtual void Paint(HKCAppItem item, cv.DoublePoint* from, cv.DoublePoint* to)
		{
			// Painting is ignored while the tool is disabled, and also without an item, a canvas
			// or a stroke.
			HKCMediaItem canvas = item != null && mp_PntrProp.Enabled ? item.Find(AppGlobal.g_PntrCanvas) : null;
			if (canvas == null || mp_Stroke == null)
			{
				return;
			}
			Color color = mp_PntrProp.Color;
			// The channel order is B, G, R, then the properties' Alpha, which matches the BGRA
			// canvas. For example, pure red with an Alpha of 128 gives (0, 0, 255, 128).
			double* scalar = stackalloc double[4] { color.B, color.G, color.R, mp_PntrProp.Alpha };
			Module1.PaintStroke(mp_Stroke, Module1.GetMediaFrame(canvas.Media), from, to, (cv.Scalar*)scalar, mp_PntrProp.Size);
			canvas.Update(1);
		}

		public HKCStroke Stroke
		{
			get
			{
				return mp_Stroke;
			}
			set
			{
				HKCStroke stroke = this.mp_Stroke;
				// Setting the same instance again does nothing, so the live stroke is never
				// disposed by its own reassignment.
				if (stroke != value)
				{
					if (stroke != null)
					{
						stroke.Dispose();
					}
					this.mp_Stroke = value;
				}
			}
		}

		public unsafe cv.DoublePoint* Cursor
		{
			get
			{
				return mp_Cursor;
			}
			set
			{
				cv.DoublePoint* ptr = this.mp_Cursor;
				// Copies the coordinates into the painter's own point instead of keeping the
				// caller's pointer, so the caller keeps ownership of value.
				if (ptr != value)
				{
					*(double*)ptr = *(double*)value;
					*(double*)((byte*)ptr + 8) = *(double*)((byte*)value + 8);
				}
			}
		}

		public HKCPntrProp PainterProp
		{
			get
			{
				return mp_PntrProp;
			}
		}

		public override string ToString()
		{
			return "Application Painter Tool";
		}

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
