/*
 * Draws a frame. One overload lets every tool draw its overlay in the tool manager's list order.
 * The other draws those media items of an app item that belong to the given panel, inside a GL
 * state that is saved first and restored afterwards.
 */
using TelriTix;
using DalviRia;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	public class HKCRenderDef : HKCAppRender
	{
		public override void Render(HKCAppToolMgr toolMgr, DalviRiaControl panel)
		{
			if (toolMgr == null)
			{
				return;
			}
			List<HKCAppTool>.Enumerator enumerator = toolMgr.Tools.GetEnumerator();
			if (enumerator.MoveNext())
			{
				do
				{
					enumerator.Current.Render();
				}
				while (enumerator.MoveNext());
			}
		}

		public override void Render(HKCAppItem item, DalviRiaControl panel)
		{
			if (item == null)
			{
				return;
			}
			// Pushes all attributes so the fixed state set here does not leak into later drawing.
			Module1.glPushAttrib(1048575u);
			Module1.glEnable(2903u);
			Module1.glDisable(2896u);
			Module1.glDisable(2929u);
			Module1.glDisable(2881u);
			Module1.glDisable(3042u);
			Module1.glDisable(2884u);
			Module1.glBlendFunc(770u, 771u);
			List<HKCMediaItem>.Enumerator enumerator = item.Items.GetEnumerator();
			if (enumerator.MoveNext())
			{
				do
				{
					HKCMediaItem current = enumerator.Current;
					// Items bound to another panel's context are skipped.
					if (current.glContext == panel)
					{
						current.Render();
					}
				}
				while (enumerator.MoveNext());
			}
			Module1.glPopAttrib();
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
