using TelriTix;
using DalviRia;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	/// <summary>
	/// Algorithm entry under QRCGen.
	/// </summary>
	public class QrCodeGenerator : HKCAlgorithm
	{
		/// <summary>
		/// This short key identifies the algorithm, so it should stay unique.
		/// </summary>
		public override string Abbrev
		{
			get
			{
				return "QRCGen";
			}
		}

		/// <summary>
		/// Encodes the text at the version and level asked for. Without the version lock a larger
		/// version (up to 20) may be taken and is reported back. Fills the QR parameters and the
		/// QR code data, whose code image has PSize cells a module (3 unless already set).
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe override bool Execute(HKCAppItem item)
		{
			if (item == null || item.Param.QRCode.Text == null)
			{
				return false;
			}
			HKCQRCParam param = item.Param.QRCode;
			byte[] text = System.Text.Encoding.UTF8.GetBytes(param.Text + "\0");
			QRcode* code;
			fixed (byte* p = text)
			{
				code = Module1.QRcode_encodeString((sbyte*)p, param.Version, (QRecLevel)param.ECLvl, QRencodeMode.QR_MODE_8, 1);
			}
			if (code == null)
			{
				return false;
			}
			try
			{
				if (code->version > 20 || (param.VerLock && code->version != param.Version))
				{
					return false;
				}
				int* spec = stackalloc int[5];
				Module1.QRspec_getEccSpec(code->version, (QRecLevel)param.ECLvl, spec);
				if (item.Param.PDB.PSize <= 0)
				{
					item.Param.PDB.PSize = 3;
				}
				int cell = item.Param.PDB.PSize;
				int width = code->width;
				param.Version = code->version;
				param.RSNum = spec[0] + spec[3];
				param.ECCap = spec[2] / 2;
				param.QRSize = new System.Drawing.Size(width, width);
				param.ImgSize = new System.Drawing.Size(width * cell, width * cell);
				param.QZSize = new System.Drawing.Size(4 * cell, 4 * cell);

				HKCQRCData* data = (HKCQRCData*)((byte*)item.Data + 0x01C0);
				Module1.ReleaseQRCData(data);
				*(int*)data = code->version;
				*(int*)((byte*)data + 4) = width;
				*(int*)((byte*)data + 8) = (int)param.ECLvl;
				cv.Mat* image = (cv.Mat*)((byte*)data + 96);
				Module1.CreateMat(image, width * cell, width * cell, Module1.CV_8UC1);
				byte* pixels = (byte*)*(int*)((byte*)image + 16);
				int step = *(int*)((byte*)image + 48);
				for (int y = 0; y < width * cell; y++)
				{
					for (int x = 0; x < width * cell; x++)
					{
						bool dark = (code->data[(y / cell) * width + x / cell] & 1) != 0;
						pixels[y * step + x] = (byte)(dark ? 0 : 255);
					}
				}
				return true;
			}
			finally
			{
				Module1.QRcode_free(code);
			}
		}

		public override string ToString()
		{
			return "Default QR code generator";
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
