/*
 * Toggle deactivates every other togglable tool before switching the named one, and then restacks
 * the item's canvases. Action forwards a command to the tool with the given label.
 */
using TelriTix;
using DalviRia;
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	public class HKCToolMgrDef : HKCAppToolMgr
	{
		public HKCToolMgrDef()
		{
		}

		private void ReleaseResources()
		{
		}

		public override void Toggle(string label, [MarshalAs(UnmanagedType.U1)] bool activate, HKCAppItem item)
		{
			// An unknown label changes nothing, not even the canvas order.
			if (Find(label) == null)
			{
				return;
			}
			// Other tools are deactivated first, so their canvases are hidden before the chosen
			// tool shows its own. Tools that are not togglable are left alone.
			List<HKCAppTool>.Enumerator enumerator = this.mp_Tools.GetEnumerator();
			if (enumerator.MoveNext())
			{
				do
				{
					HKCAppTool current = enumerator.Current;
					if (current.Prop.Togglable && string.Compare(current.Label, label) != 0)
					{
						current.DeActivate(item);
					}
				}
				while (enumerator.MoveNext());
			}
			List<HKCAppTool>.Enumerator enumerator2 = this.mp_Tools.GetEnumerator();
			if (enumerator2.MoveNext())
			{
				do
				{
					HKCAppTool current2 = enumerator2.Current;
					if (current2.Prop.Togglable && string.Compare(current2.Label, label) == 0)
					{
						if (activate)
						{
							current2.Activate(item);
						}
						else
						{
							current2.DeActivate(item);
						}
					}
				}
				while (enumerator2.MoveNext());
			}
			// The order values -999, -1 and 999 keep the source, the painter canvas and the crop
			// canvas in that relative order, whichever tool was switched.
			item.MoveTo(AppGlobal.g_SrcLabel, -999);
			item.MoveTo(AppGlobal.g_PntrCanvas, -1);
			item.MoveTo(AppGlobal.g_CropCanvas, 999);
		}

		public override void Action(string label, string action, HKCAppItem item)
		{
			HKCAppTool tool = this.Find(label);
			if (tool != null)
			{
				// The tool's result is dropped, and an unknown label does nothing.
				tool.Action(action, item);
			}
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
