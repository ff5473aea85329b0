/*
 * Holds application I/O options shown in a property grid and reads hidden values straight from the
 * inherited native parameter blocks. The sizes, scale and save flags are plain fields with
 * designer attributes that set their category, description and read-only state. The hidden
 * properties cast mp_IParam and mp_VParam to typed pointers and read at fixed offsets, so they
 * depend on the layout of those blocks. HKCParamEventArgs wraps one HKEParamArg for event
 * handlers.
 */
using System;
using System.Security.Permissions;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.ExceptionServices;


namespace AppFrame
{
	public class HKCAppIOProp : TelriTix.HKCVIOProp
	{
		/// <summary>
		/// Backing storage only: the setters store any value with no range checks, so zero or
		/// negative sizes and scales pass through.
		/// </summary>
		private Size m_OrgSize, m_SizeWithQZ, m_NewSize;
		private int m_Scale;
		private bool m_SaveAsImages, m_SaveCurFrame, m_AddQuietZone;

		public HKCAppIOProp()
			: base()
		{

		}
		[ReadOnly(true)]
		[Description("Original image/frame resolution")]
		[Category("QR Code Info")]
		public Size Org_Size
		{
			get
			{
				return m_OrgSize;
			}
			set
			{
				m_OrgSize = value;
			}
		}

		[Description("Original image/frame resolution with quiet zone")]
		[ReadOnly(true)]
		[Category("QR Code Info")]
		public Size Size_With_QZ
		{
			get
			{
				return m_SizeWithQZ;
			}
			set
			{
				m_SizeWithQZ = value;
			}
		}

		[Category("Options")]
		[Description("New image/frame resolution")]
		public Size New_Size
		{
			get
			{
				return m_NewSize;
			}
			set
			{
				m_NewSize = value;
			}
		}

		[Description("Image scaling, if the value is >= 1, the New_Size parameter will be ignored")]
		[Category("Options")]
		public int Scale
		{
			get
			{
				return m_Scale;
			}
			set
			{
				m_Scale = value;
			}
		}

		[Description("Save video to image sequences")]
		[Category("Options")]
		public bool Save_As_Images
		{
			get
			{
				return m_SaveAsImages;
			}
			set
			{
				m_SaveAsImages = value;
			}
		}

		[Description("Save current frame only")]
		[Category("Options")]
		public bool Save_Current_Frame
		{
			get
			{
				return m_SaveCurFrame;
			}
			set
			{
				m_SaveCurFrame = value;
			}
		}

		[Category("Options")]
		[Description("Add quiet zone")]
		public bool Add_Quiet_Zone
		{
			get
			{
				return m_AddQuietZone;
			}
			set
			{
				m_AddQuietZone = value;
			}
		}

		/// <summary>
		/// A fixed label, so a grid that displays the object by its string shows this text instead
		/// of the type name.
		/// </summary>
		public override String ToString()
		{
			return "Application I/O Parameters";
		}

		[Browsable(false)]
		public unsafe TelriTix.HKEColorT Color_Type
		{
			get
			{
				// The pointer is int*, so index 7 is byte offset 28; -1 maps to UNCHANGE, 0 to
				// GRAY_SCALE, and every other value to COLOR.
				int val = *((int*)mp_IParam + 7);
				if (val == -1/*_UNCHANGE*/)
					return TelriTix.HKEColorT.UNCHANGE;
				else if (val == /*_REDUCE_TO_GRAY*/0)
					return TelriTix.HKEColorT.GRAY_SCALE;
				else
					return TelriTix.HKEColorT.COLOR;
			}
		}
		[Browsable(false)]
		public unsafe Boolean Normalize
		{
			get
			{
				// Offset counts bytes because the pointer is bool*: 8*4 = 32, just after the eight
				// ints that end with the one Color_Type reads.
				return (*((bool*)mp_IParam + 8*sizeof(int)) != false);
			}
		}
		[Browsable(false)]
		public unsafe Boolean Center
		{
			get
			{
				// 32 + 1 = byte 33, the flag right after Normalize.
				return (*((bool*)mp_IParam + 8*sizeof(int) + sizeof(bool)) != false);
			}
		}
		[Browsable(false)]
		public TelriTix.HKCTexProp Texture
		{
			get
			{
				return mp_Texture;
			}
		}
		[Browsable(false)]
		public virtual unsafe int FOURCC
		{
			get
			{
				// int* index 9 is byte offset 36 of the video block.
				return *((int*)mp_VParam + 9);
			}
		}
		[Browsable(false)]
		public virtual unsafe double FPS
		{
			get
			{
				// double* index 5 is byte offset 40.
				return *((double*)mp_VParam + 5);
			}
		}
		[Browsable(false)]
		public unsafe bool isColor
		{
			get
			{
				// Counts in bytes because the pointer is bool*: 2*sizeof(int) + 12*sizeof(int) = 8 +
				// 48 = 56 bytes into the video block, past the frame size at 48.
				return (*((bool*)mp_VParam + 2*sizeof(int) + 12*sizeof(int)) != false);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// Both branches forward the same flag to the base class, which does all release work.
			if (disposing) //destructor
			{
				try
				{
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else //finalizer
				base.Dispose(false);
		}

	}

	/// <summary>
	/// The value is set once in the constructor and is read-only afterwards.
	/// </summary>
	public class HKCParamEventArgs : EventArgs
	{
		private HKEParamArg m_Param;

		public HKCParamEventArgs(HKEParamArg _param)
		{
			m_Param = _param;
		}

		public HKEParamArg Param
		{
			get
			{
				return m_Param;
			}
		}
	}
}
