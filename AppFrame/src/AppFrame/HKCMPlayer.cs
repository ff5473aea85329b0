using System;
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

		/// <summary>
		/// FWD, RWD, START and END move the selected movie to the next, the previous, the first or
		/// the last frame; the frame becomes the item's original (the first Mat of the app data)
		/// and the item is updated. Past the last frame it wraps to frame 0 with Repeat on, and
		/// without it stays there and turns Enabled off, which stops playback. A picture needs
		/// nothing. False when there is no item, the action is unknown or no frame could be read.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe override bool Action(string action, HKCAppItem item)
		{
			if (item == null || item.Item == null || item.Item.Media == null)
			{
				return false;
			}
			HKCMedia* media = item.Item.Media;
			// The type is the int at 4 (HKCMedia's managed layout puts it at 8 in a 64-bit process).
			if (((int*)media)[1] != (int)HKCAppItem.TYPE.MOVIE)
			{
				return true;
			}
			mp_MPlyrProp.FPS = *Module1.GetMovieFPS(media);
			int count = *Module1.GetMovieCount(media);
			int index = *Module1.GetMovieIndex(media);
			if (action == "FWD")
			{
				index = index + 1;
			}
			else if (action == "RWD")
			{
				index = Math.Max(index - 1, 0);
			}
			else if (action == "START")
			{
				index = 0;
			}
			else if (action == "END")
			{
				index = count - 1;
			}
			else
			{
				return false;
			}
			bool read = index < count && Module1.ReadMovieFrame(media, index);
			if (!read && action == "FWD")
			{
				// The end; a count from the file's header can be too high, so it is cut back to
				// the frames there are.
				if (index < count)
				{
					*Module1.GetMovieCount(media) = index;
				}
				if (!mp_MPlyrProp.Repeat)
				{
					mp_MPlyrProp.Enabled = false;
					return true;
				}
				index = 0;
				read = Module1.ReadMovieFrame(media, index);
			}
			if (!read)
			{
				return false;
			}
			mp_MPlyrProp.Frame = index;
			Module1.CopyMat(Module1.GetMediaFrame(media), (cv.Mat*)item.Data);
			return item.Item.Update();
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
