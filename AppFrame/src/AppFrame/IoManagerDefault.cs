/*
 * Reads pictures and videos from files into an app item and writes an item's frame back out. The
 * file's extension picks the path: it is looked up in the image or video filter strings set in the
 * constructor. Save keeps one video writer open between calls, so repeated calls for the same file
 * append frames. A call for another file, a non-video file or no item closes it, and dispose
 * closes it through Save(null, null, null).
 */
using TelriTix;
using DalviRia;
using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	public class IoManagerDefault : HKCAppIOMgr
	{
		public IoManagerDefault()
		{
			// If a step throws, the base is disposed before the exception leaves the constructor.
			bool constructed = false;
			try
			{
				mp_Prop = new HKCAppIOProp();
				// These are file-dialog filter strings; the extension tests below search them for
				// substrings such as ".png".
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

		/// <summary>
		/// The open video writer, or null when none is open; m_WriterFile is the path it was opened
		/// for.
		/// </summary>
		private unsafe cv.VideoWriter* mp_Writer;

		private string m_WriterFile;

		/// <summary>
		/// Writes the frame of the item under label: a picture file with imwrite, or one more
		/// frame of a video file (AVI/WMV) opened on its first frame with the IO properties'
		/// FOURCC, FPS and isColor. A null label closes the video.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe override bool Save(string filePath, string label, HKCAppItem appItem)
		{
			HKCMediaItem item = (label != null && appItem != null) ? appItem.Find(label) : null;
			string extension = Path.GetExtension(filePath ?? "").ToLowerInvariant();
			// Requiring a length above 1 keeps an empty extension or a bare dot from matching,
			// since both are contained in the filter string.
			bool video = extension.Length > 1 && m_VideoExts.Contains(extension);
			// Closes the open writer before anything else whenever this call cannot append to it.
			if (mp_Writer != null && (item == null || !video || m_WriterFile != filePath))
			{
				Module1.DestroyVideoWriter(mp_Writer);
				Module1.free(mp_Writer);
				mp_Writer = null;
			}
			if (item == null || item.Media == null)
			{
				// With nothing to write, a null label is a close request and succeeds; a missing
				// item under a real label fails.
				return label == null;
			}
			cv.Mat* frame = Module1.GetMediaFrame(item.Media);
			std.ByteString* path = Module1.MakeString(filePath);
			// Zeroed scratch native blocks, freed in the finally block on every return path.
			cv._InputArray* input = (cv._InputArray*)Module1.calloc(1u, 16u);
			cv.Mat* colour = (cv.Mat*)Module1.calloc(1u, 56u);
			std.IntVector* noParams = (std.IntVector*)Module1.calloc(1u, 12u);
			try
			{
				if (!video)
				{
					Module1.ConstructInputArray(input, frame);
					return Module1.imwrite(path, input, noParams);
				}
				HKCAppIOProp io = (HKCAppIOProp)mp_Prop;
				// When isColor is set and none of the 0xFF8 bits are set in the frame's flags
				// word, GreyToColour writes into the scratch Mat, which is then written instead of
				// the frame.
				if (io.isColor && (*(int*)frame & 0xFF8) == 0)
				{
					Module1.GreyToColour(frame, colour);
					frame = colour;
				}
				if (mp_Writer == null)
				{
					// The writer is opened on the first frame for a file, and its size comes from
					// that frame: cols at 12 as the width and rows at 8 as the height.
					mp_Writer = (cv.VideoWriter*)Module1.calloc(1u, 4u);
					Module1.ConstructVideoWriter(mp_Writer);
					m_WriterFile = filePath;
					if (!Module1.hkcv_VideoWriter_open(mp_Writer, path, io.FOURCC, io.FPS, *(int*)((byte*)frame + 12), *(int*)((byte*)frame + 8), io.isColor))
					{
						Console.WriteLine("IoManagerDefault::Save() : Open video failed");
						return false;
					}
				}
				Module1.ConstructInputArray(input, frame);
				Module1.hkcv_VideoWriter_write(mp_Writer, input);
				return true;
			}
			finally
			{
				Module1.ReleaseMat(colour);
				Module1.free(colour);
				Module1.free(noParams);
				Module1.free(input);
				Module1.FreeString(path);
			}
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
				// The imread flag is the int at offset 28 of the IO parameter block.
				Module1.imread(mat, path, *(int*)((byte*)((HKCIIOProp)mp_Prop).Param + 28));
				// A zero data pointer at offset 16 means imread read nothing, so media stays null.
				if (*(int*)((byte*)mat + 16) != 0)
				{
					media = (HKCMedia*)Module1.ConstructPicture((HKCImage*)Module1.@new(104u), mat);
				}
			}
			finally
			{
				Module1.ReleaseMat(mat);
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
				// ConstructMovie runs only on a non-null block. If it throws, the raw block is
				// deleted in the finally block.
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
			// A movie that does not open is destroyed and deleted here, so the caller gets null
			// and owns nothing.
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
			// A null label makes Save close the video writer and return without writing.
			Save(null, null, null);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe override bool Read(string filePath, string label, HKCAppItem appItem, DalviRia.DalviRiaControl panel)
		{
			if (appItem == null)
			{
				return false;
			}
			// The panel's context is made current before any media is created, so panel must be
			// non-null here.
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
				// Any item under the same label is deleted first, so each label holds one media.
				// This happens only after the new media has been read, so a failed read leaves the
				// old item in place.
				if (appItem.Find(label) != null)
				{
					appItem.Delete(label);
				}
				// The new media item also becomes the app item's current Item.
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

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Read(string filePath, HKCAppItem appItem, DalviRia.DalviRiaControl panel)
		{
			if (appItem == null)
			{
				return false;
			}
			// Reads into the source label.
			return this.Read(filePath, AppGlobal.g_SrcLabel, appItem, panel);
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
