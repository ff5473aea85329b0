/*
 * Defines parameter groups that are shown in a property grid through Category, Description and
 * Browsable attributes, plus HKCAppParam, which creates and disposes one instance of each group.
 * HKCOptmParam stores weights and sigmas without validation. HKCZBarParam's setters silently
 * ignore any value outside its range, and any value that would put a minimum above its maximum.
 * HKCTestParam holds no settings. Each group declares a PropertyChanged event that its protected
 * raise_PropertyChanged invokes.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TelriTix;

namespace AppFrame
{
	[TypeConverter(typeof(SimpleTypeConverter))]
	public class HKCOptmParam : IDisposable
	{
		/// <summary>
		/// The constructor never assigns this field, so it starts at the enum's zero value.
		/// </summary>
		private HKEOptmM m_Method;

		private double m_NScale;

		private double m_WeightS;

		private double m_WeightR;

		private double m_SigmaS;

		private double m_SigmaR;

		private double m_SigmaM;

		private int m_MaxECNum;

		private bool m_NormRel;

		[Browsable(false)]
		public event ParamEventHandler PropertyChanged;

		[Category("Method")]
		public HKEOptmM Method
		{
			get
			{
				return this.m_Method;
			}
			set
			{
				this.m_Method = value;
			}
		}

		[Category("Parameters")]
		[Description("Numeric scale factor")]
		public double NScale
		{
			get
			{
				return this.m_NScale;
			}
			set
			{
				this.m_NScale = value;
			}
		}

		[Category("Parameters")]
		[Description("Weight of smoothness energy")]
		public double WeightS
		{
			get
			{
				return this.m_WeightS;
			}
			set
			{
				this.m_WeightS = value;
			}
		}

		[Category("Parameters")]
		[Description("Weight of reliability energy")]
		public double WeightR
		{
			get
			{
				return this.m_WeightR;
			}
			set
			{
				this.m_WeightR = value;
			}
		}

		[Description("Exp's sigma in edge smoothness term")]
		[Category("Parameters")]
		public double SigmaS
		{
			get
			{
				return this.m_SigmaS;
			}
			set
			{
				this.m_SigmaS = value;
			}
		}

		[Category("Parameters")]
		[Description("Exp's sigma in reliability term")]
		public double SigmaR
		{
			get
			{
				return this.m_SigmaR;
			}
			set
			{
				this.m_SigmaR = value;
			}
		}

		[Category("Parameters")]
		[Description("Exp's sigma of module's weit")]
		public double SigmaM
		{
			get
			{
				return this.m_SigmaM;
			}
			set
			{
				this.m_SigmaM = value;
			}
		}

		[Category("Parameters")]
		[Description("Maximum # of allowable error codewords (-1 indicates 50% of ECC)")]
		public int MaxECNum
		{
			get
			{
				return this.m_MaxECNum;
			}
			set
			{
				this.m_MaxECNum = value;
			}
		}

		[Category("Parameters")]
		[Description("If normalize pattern's reliability")]
		public bool NormRel
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_NormRel;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.m_NormRel = value;
			}
		}

		/// <summary>
		/// Sets the numeric defaults; MaxECNum starts at 0, not -1, and NormRel starts off.
		/// </summary>
		public HKCOptmParam()
		{
			this.m_NScale = 100.0;
			this.m_WeightS = 0.2;
			this.m_WeightR = 0.0;
			this.m_SigmaS = 20.0;
			this.m_SigmaR = 10.0;
			this.m_SigmaM = 10.0;
			this.m_MaxECNum = 0;
			this.m_NormRel = false;
		}

		public override string ToString()
		{
			return "Pattern Assignment Parameters";
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The delegate is copied to a local before the null check, so a handler removed between
		/// the check and the call cannot cause a null invocation.
		/// </summary>
		protected void raise_PropertyChanged(object sender, HKCParamEventArgs e)
		{
			ParamEventHandler handler = this.PropertyChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}
	}
	/// <summary>
	/// Every range setter validates against the bound currently stored, so the order in which the
	/// two bounds are assigned decides whether an edit is accepted.
	/// </summary>
	[TypeConverter(typeof(SimpleTypeConverter))]
	public class HKCZBarParam : IDisposable
	{
		/// <summary>
		/// Hidden from the grid, starts at 0 and is stored without any range check.
		/// </summary>
		private float m_EstimatedReliability;
		private bool m_Enabled;

		private int _LOOPTIMES;

		private int _SCL_MIN;

		private int _SCL_MAX;

		private double _ROTX_MIN;

		private double _ROTX_MAX;

		private double _ROTY_MIN;

		private double _ROTY_MAX;

		private int _TRSX_MIN;

		private int _TRSX_MAX;

		private int _TRSY_MIN;

		private int _TRSY_MAX;

		[Browsable(false)]
		public event ParamEventHandler PropertyChanged;

		[Browsable(false)]
		public float estimatedReliability
		{
			get
			{
				return this.m_EstimatedReliability;
			}
			set
			{
				this.m_EstimatedReliability = value;
			}
		}

		[Category("Enabled")]
		public bool Enabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_Enabled;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.m_Enabled = value;
			}
		}

		[Description("The looping time of ZBar vecification. (1~200)")]
		[Category("LOOPTIMES")]
		public int LOOPTIMES
		{
			get
			{
				return this._LOOPTIMES;
			}
			set
			{
				// Values outside 1..199 are dropped and the previous value is kept, so 200 is
				// rejected.
				if (value >= 1 && value <= 199)
				{
					this._LOOPTIMES = value;
				}
			}
		}

		[Description("The minimum value of scaling. (3~18)")]
		[Category("SCL_MIN")]
		public int SCL_MIN
		{
			get
			{
				return this._SCL_MIN;
			}
			set
			{
				// Accepted only when scl_check passes against the current maximum. For example,
				// with a maximum of 9, setting 12 is ignored, so raising the range means setting
				// SCL_MAX first.
				if (this.scl_check(value, this._SCL_MAX))
				{
					this._SCL_MIN = value;
				}
			}
		}

		[Category("SCL_MAX")]
		[Description("The maximum value of scaling. (3~18)")]
		public int SCL_MAX
		{
			get
			{
				return this._SCL_MAX;
			}
			set
			{
				// Checked against the current minimum. For example, with a minimum of 6, 15 is
				// stored, but 16 (not a multiple of 3) and 3 (below the minimum) are ignored.
				if (this.scl_check(this._SCL_MIN, value))
				{
					this._SCL_MAX = value;
				}
			}
		}

		[Description("The minimum value of rotating around x-axis. (-10~10 degrees)")]
		[Category("ROTX_MIN")]
		public double ROTX_MIN
		{
			get
			{
				return this._ROTX_MIN;
			}
			set
			{
				double max = this._ROTX_MAX;
				// Stored only if the value and the current maximum both lie in -3..3 and the value
				// does not exceed the maximum. Because the tests are negated comparisons, a NaN
				// passes them all and is stored.
				if (!(value < -3.0) && !(value > 3.0) && !(max < -3.0) && !(max > 3.0) && !(value > max))
				{
					this._ROTX_MIN = value;
				}
			}
		}

		[Category("ROTX_MAX")]
		[Description("The maximum value of rotating around x-axis. (-10~10 degrees)")]
		public double ROTX_MAX
		{
			get
			{
				return this._ROTX_MAX;
			}
			set
			{
				double min = this._ROTX_MIN;
				// Mirrors ROTX_MIN: the current minimum must also lie in -3..3 and must not exceed
				// the new value.
				if (!(min < -3.0) && !(min > 3.0) && !(value < -3.0) && !(value > 3.0) && !(min > value))
				{
					this._ROTX_MAX = value;
				}
			}
		}

		[Description("The minimum value of rotating around y-axis. (-3~3 degrees)")]
		[Category("ROTY_MIN")]
		public double ROTY_MIN
		{
			get
			{
				return this._ROTY_MIN;
			}
			set
			{
				double max = this._ROTY_MAX;
				// Same -3..3 rule as the x-axis setters, applied against the stored y maximum.
				if (!(value < -3.0) && !(value > 3.0) && !(max < -3.0) && !(max > 3.0) && !(value > max))
				{
					this._ROTY_MIN = value;
				}
			}
		}

		[Description("The maximum value of rotating around y-axis. (-3~3 degrees)")]
		[Category("ROTY_MAX")]
		public double ROTY_MAX
		{
			get
			{
				return this._ROTY_MAX;
			}
			set
			{
				double min = this._ROTY_MIN;
				// Same rule, applied against the stored y minimum.
				if (!(min < -3.0) && !(min > 3.0) && !(value < -3.0) && !(value > 3.0) && !(min > value))
				{
					this._ROTY_MAX = value;
				}
			}
		}

		[Description("The minimum value of translating in x-axis. (-1~1 pixel)")]
		[Category("TRSX_MIN")]
		public int TRSX_MIN
		{
			get
			{
				return this._TRSX_MIN;
			}
			set
			{
				int max = this._TRSX_MAX;
				// Integer bounds in -1..1 with min <= max. For example, with a maximum of 0,
				// setting 1 is ignored.
				if (value >= -1 && value <= 1 && max >= -1 && max <= 1 && value <= max)
				{
					this._TRSX_MIN = value;
				}
			}
		}

		[Description("The maximum value of translating in x-axis. (-1~1 pixel)")]
		[Category("TRSX_MAX")]
		public int TRSX_MAX
		{
			get
			{
				return this._TRSX_MAX;
			}
			set
			{
				int min = this._TRSX_MIN;
				// Rejects a value below the current minimum; with the default minimum of -1, any
				// value in -1..1 is accepted.
				if (min >= -1 && min <= 1 && value >= -1 && value <= 1 && min <= value)
				{
					this._TRSX_MAX = value;
				}
			}
		}

		[Category("TRSY_MIN")]
		[Description("The minimum value of translating in y-axis. (-1~1 pixel)")]
		public int TRSY_MIN
		{
			get
			{
				return this._TRSY_MIN;
			}
			set
			{
				int max = this._TRSY_MAX;
				// Same -1..1 rule as TRSX_MIN, checked against the stored y maximum.
				if (value >= -1 && value <= 1 && max >= -1 && max <= 1 && value <= max)
				{
					this._TRSY_MIN = value;
				}
			}
		}

		[Description("The maximum value of translating in y-axis. (-1~1 pixel)")]
		[Category("TRSY_MAX")]
		public int TRSY_MAX
		{
			get
			{
				return this._TRSY_MAX;
			}
			set
			{
				int min = this._TRSY_MIN;
				// Same rule, checked against the stored y minimum.
				if (min >= -1 && min <= 1 && value >= -1 && value <= 1 && min <= value)
				{
					this._TRSY_MAX = value;
				}
			}
		}

		/// <summary>
		/// Every default passes its setter's check, so each bound starts with a consistent partner:
		/// 100 loops, scaling 6..9, rotation -3..3, translation -1..1, and ZBar disabled.
		/// </summary>
		public HKCZBarParam()
		{
			this.m_Enabled = false;
			this._LOOPTIMES = 100;
			this._SCL_MIN = 6;
			this._SCL_MAX = 9;
			this._ROTX_MIN = -3.0;
			this._ROTX_MAX = 3.0;
			this._ROTY_MIN = -3.0;
			this._ROTY_MAX = 3.0;
			this._TRSX_MIN = -1;
			this._TRSX_MAX = 1;
			this._TRSY_MIN = -1;
			this._TRSY_MAX = 1;
			this.m_EstimatedReliability = 0f;
		}

		public override string ToString()
		{
			return "ZBar Parameters";
		}

		/// <summary>
		/// Applies the same 1..199 test that the LOOPTIMES setter writes inline.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool loop_check(int loop)
		{
			if (loop < 1 || loop > 199)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Values failing the multiple-of-3 test are rejected before the range test; 0 and -3 pass
		/// that test but fail the range. Only 3, 6, 9, 12, 15 and 18 pass both, and minN must not
		/// exceed maxN.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool scl_check(int minN, int maxN)
		{
			if (minN % 3 != 0 || maxN % 3 != 0)
			{
				return false;
			}
			if (minN >= 3 && minN <= 18)
			{
				if (maxN >= 3 && maxN <= 18)
				{
					if (minN <= maxN)
					{
						return true;
					}
					return false;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// Same rule as the ROTX setters, written as nested negated comparisons: both bounds in
		/// -3..3 and min &lt;= max.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool rotx_check(double minN, double maxN)
		{
			if (!(minN < -3.0) && !(minN > 3.0))
			{
				if (!(maxN < -3.0) && !(maxN > 3.0))
				{
					if (minN <= maxN)
					{
						return true;
					}
					return false;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// The same rotation rule, written as a single expression.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool roty_check(double minN, double maxN)
		{
			return !(minN < -3.0) && !(minN > 3.0) && !(maxN < -3.0) && !(maxN > 3.0) && !(minN > maxN);
		}

		/// <summary>
		/// Integer counterpart for the x translation bounds: both in -1..1, min not above max.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool trsx_check(int minN, int maxN)
		{
			if (minN >= -1 && minN <= 1)
			{
				if (maxN >= -1 && maxN <= 1)
				{
					if (minN <= maxN)
					{
						return true;
					}
					return false;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// Same as trsx_check, for the y translation bounds.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool trsy_check(int minN, int maxN)
		{
			if (minN >= -1 && minN <= 1)
			{
				if (maxN >= -1 && maxN <= 1)
				{
					return minN <= maxN;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// Frees nothing; it exists so HKCAppParam.ReleaseParams can dispose this group like the
		/// others.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected void raise_PropertyChanged(object sender, HKCParamEventArgs e)
		{
			ParamEventHandler handler = this.PropertyChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}
	}
	/// <summary>
	/// A group with no settings, still created and disposed by HKCAppParam and exposed under Test.
	/// </summary>
	[TypeConverter(typeof(SimpleTypeConverter))]
	public class HKCTestParam : IDisposable
	{
		[Browsable(false)]
		public event ParamEventHandler PropertyChanged;

		public override string ToString()
		{
			return "Test Parameters";
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected void raise_PropertyChanged(object sender, HKCParamEventArgs e)
		{
			ParamEventHandler handler = this.PropertyChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}
	}
	/// <summary>
	/// Owns one instance of each parameter group and exposes them read-only; callers change
	/// settings through the groups' own setters.
	/// </summary>
	public class HKCAppParam : IDisposable
	{
		private HKCFiltrParam mp_Filtr;

		private HKCFetrParam mp_Fetr;

		private HKCImpParam mp_Imp;

		private HKCHftnParam mp_Hftn;

		private HKCQRCParam mp_QRC;

		private PatternDatabaseParam mp_PDB;

		private HKCOptmParam mp_Optm;

		private HKCZBarParam mp_ZBar;

		private HKCTestParam mp_Test;

		[Category("Image Filter Parameters")]
		public HKCFiltrParam Filter
		{
			get
			{
				return this.mp_Filtr;
			}
		}

		[Category("Feature Map Parameters")]
		public HKCFetrParam FetrMap
		{
			get
			{
				return this.mp_Fetr;
			}
		}

		[Category("Importance Map Parameters")]
		public HKCImpParam ImpMap
		{
			get
			{
				return this.mp_Imp;
			}
		}

		[Category("Halftone Parameters")]
		public HKCHftnParam Halftone
		{
			get
			{
				return this.mp_Hftn;
			}
		}

		[Category("QR Code Parameters")]
		public HKCQRCParam QRCode
		{
			get
			{
				return this.mp_QRC;
			}
		}

		[Category("Pattern Database Parameters")]
		public PatternDatabaseParam PDB
		{
			get
			{
				return this.mp_PDB;
			}
		}

		[Category("Pattern Assignment Parameters")]
		public HKCOptmParam Optimize
		{
			get
			{
				return this.mp_Optm;
			}
		}

		[Category("ZBar Parameters")]
		public HKCZBarParam ZBar
		{
			get
			{
				return this.mp_ZBar;
			}
		}

		[Category("Test Parameters")]
		public HKCTestParam Test
		{
			get
			{
				return this.mp_Test;
			}
		}

		/// <summary>
		/// All nine groups are created here, so every getter returns a non-null group until
		/// Dispose.
		/// </summary>
		public HKCAppParam()
		{
			this.mp_Filtr = new HKCFiltrParam();
			this.mp_Fetr = new HKCFetrParam();
			this.mp_Imp = new HKCImpParam();
			this.mp_Hftn = new HKCHftnParam();
			this.mp_QRC = new HKCQRCParam();
			this.mp_PDB = new PatternDatabaseParam();
			this.mp_Optm = new HKCOptmParam();
			this.mp_ZBar = new HKCZBarParam();
			this.mp_Test = new HKCTestParam();
		}

		/// <summary>
		/// Disposes each group and nulls its field. The null checks make a second call do nothing,
		/// and after release every getter returns null.
		/// </summary>
		private void ReleaseParams()
		{
			HKCFiltrParam filtr = this.mp_Filtr;
			if (filtr != null)
			{
				filtr.Dispose();
			}
			this.mp_Filtr = null;
			HKCFetrParam fetr = this.mp_Fetr;
			if (fetr != null)
			{
				fetr.Dispose();
			}
			this.mp_Fetr = null;
			HKCImpParam imp = this.mp_Imp;
			if (imp != null)
			{
				imp.Dispose();
			}
			this.mp_Imp = null;
			HKCHftnParam hftn = this.mp_Hftn;
			if (hftn != null)
			{
				hftn.Dispose();
			}
			this.mp_Hftn = null;
			HKCQRCParam qrc = this.mp_QRC;
			if (qrc != null)
			{
				qrc.Dispose();
			}
			this.mp_QRC = null;
			PatternDatabaseParam pdb = this.mp_PDB;
			if (pdb != null)
			{
				pdb.Dispose();
			}
			this.mp_PDB = null;
			HKCOptmParam optm = this.mp_Optm;
			if (optm != null)
			{
				optm.Dispose();
			}
			this.mp_Optm = null;
			HKCZBarParam zbar = this.mp_ZBar;
			if (zbar != null)
			{
				zbar.Dispose();
			}
			this.mp_ZBar = null;
			HKCTestParam test = this.mp_Test;
			if (test != null)
			{
				test.Dispose();
			}
			this.mp_Test = null;
		}

		public override string ToString()
		{
			return "Application Parameters";
		}

		/// <summary>
		/// The groups are released only on the disposing path.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseParams();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
