using TelriTix;
using DalviRia;
using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	/// <summary>
	/// Default loader. It chooses image or video by file extension and stores the result under a
	/// label in the app item.
	/// </summary>
	public class IoManagerDefault : HKCAppIOMgr
	{
		public IoManagerDefault()
		{
			// If any field setup throws, the finally block disposes the base so a half-built
			// manager is not left holding resources.
			bool constructed = false;
			try
			{
				mp_Prop = new HKCAppIOProp();
				// These strings use the file-dialog filter format. Read also matches extensions
				// against them.
				m_ImageExts = "Windows bitmaps (*.bmp)|*.bmp|JPEG files (*.jpeg;*.jpg;*.jpe)|*.jpeg;*.jpg;*.jpe|PNG files (*.png)|*.png|TIFF files (*.tif)|*.tif";
				m_VideoExts = "AVI files (*.avi)|*.avi|WMV files (*.wmv)|*.wmv";
				m_AuxExts = "Config files (*.qrca)|*.qrca";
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

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Save(string filePath, string label, HKCAppItem appItem)
		{
			throw new NotImplementedException("IoManagerDefault::Save()");
		}

		/// <summary>
		/// Reads the picture with the colour type of the IO parameters (the imread flag at 28 of
		/// the image block); null when it cannot be read.
		/// </summary>
		private unsafe HKCMedia* Read_Image(string filePath)
		{
			std.ByteString* path = Module1.MakeString(filePath);
			cv.Mat* mat = (cv.Mat*)Module1.calloc(1u, 56u);
			HKCMedia* media = null;
			try
			{
				Module1.gmg(mat, path, *(int*)((byte*)((HKCIIOProp)mp_Prop).Param + 28));
				if (*(int*)((byte*)mat + 16) != 0)
				{
					media = (HKCMedia*)Module1.gbp((HKCImage*)Module1.@new(104u), mat);
				}
			}
			finally
			{
				Module1.cdh(mat);
				Module1.free(mat);
				Module1.FreeString(path);
			}
			return media;
		}

		/// <summary>
		/// A movie block with frame 0 read; null, with everything freed, when the file does not
		/// open or has no frame.
		/// </summary>
		private unsafe HKCMedia* Read_Video(string filePath)
		{
			HKCMedia* ptr = (HKCMedia*)Module1.@new(104U);
			bool constructed = false;
			HKCMedia* movie;
			try
			{
				if (ptr != null)
				{
					movie = Module1.ConstructMovie(ptr);
				}
				else
				{
					movie = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(ptr);
				}
			}
			if (movie != null && !Module1.OpenMovie(movie, filePath))
			{
				Module1.DestroyMovie(movie);
				Module1.delete(movie);
				movie = null;
			}
			return movie;
		}

		private void ReleaseResources()
		{
		}

		/// <summary>
		/// Images are checked before videos, so an extension found in both lists loads as an image.
		/// Each failure logs a message and returns false without touching appItem.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe override bool Read(string filePath, string label, HKCAppItem appItem, DalviRia.DalviRiaControl panel)
		{
			if (appItem == null)
			{
				return false;
			}
			// The panel's GL context must be current before loading, because media are created
			// against that panel.
			panel.Make_Current();
			string extension = Path.GetExtension(filePath).ToLowerInvariant();
			if (m_ImageExts.Contains(extension))
			{
				HKCMedia* media = Read_Image(filePath);
				if (media == null)
				{
					Console.WriteLine("IoManagerDefault::Read() : Open image failed");
					return false;
				}
				// Replaces any item already under this label rather than adding a duplicate.
				if (appItem.Find(label) != null)
				{
					appItem.Delete(label);
				}
				appItem.Item = appItem.New(media, label, panel);
				return true;
			}
			else
			{
				if (m_VideoExts.Contains(extension))
				{
					HKCMedia* video = Read_Video(filePath);
					if (video == null)
					{
						Console.WriteLine("IoManagerDefault::Read() : Open video failed");
						return false;
					}
					if (appItem.Find(label) != null)
					{
						appItem.Delete(label);
					}
					appItem.Item = appItem.New(video, label, panel);
					return true;
				}
				else
				{
					Console.WriteLine("IoManagerDefault::Read() : File extension is not supported");
					return false;
				}
			}
		}

		/// <summary>
		/// Loads under the global source label.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Read(string filePath, HKCAppItem appItem, DalviRia.DalviRiaControl panel)
		{
			if (appItem == null)
			{
				return false;
			}
			return this.Read(filePath, AppGlobal.g_SrcLabel, appItem, panel);
		}

		/// <summary>
		/// ReleaseResources sits in try so the base is disposed even if it throws.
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
