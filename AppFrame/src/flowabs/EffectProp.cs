/*
 * Wraps unmanaged parameter structs for two image filters in classes a property grid can edit.
 * Each class keeps the struct pointer given to its constructor, and every property reads or writes
 * that struct in place, so edits reach whatever code uses the same pointer. Dispose leaves the
 * struct untouched, so the caller must keep it alive and at a fixed address while a wrapper is in
 * use.
 */
using System;
using System.ComponentModel;
using TelriTix;

namespace flowabs
{
    /// <summary>
    /// Smoothed structure tensor
    /// </summary>
    [TypeConverter(typeof(SimpleTypeConverter))]
    public class CSSTProp : IDisposable
    {
        /// <summary>
        /// Every property dereferences this pointer directly.
        /// </summary>
        unsafe private CSSTParam* mp_Param;

        public unsafe CSSTProp(CSSTParam* _param)
        {
            mp_Param = _param;
        }

        [Description("Sigma for the smoothing kernel, higher the value results smoother image")]

        public unsafe float Sigma
        {
            get { return mp_Param->sigma; }
            set { mp_Param->sigma = value; }
        }

        #region Base
		/// <summary>
		/// Browsable(false) keeps the raw pointer out of the property grid; it returns the same
		/// pointer the constructor received.
		/// </summary>
		[Browsable(false)]
		public virtual unsafe CSSTParam* Param
		{
			get { return mp_Param; }
		}

		public override string ToString()
		{
			return "Smoothed Structure Tensor Properties";
		}

		#region IDisposable Members

		protected virtual void Dispose(bool hasToBeDisposed)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			// The class declares no finalizer, so this only matters for a subclass that adds one.
			GC.SuppressFinalize(this);
		}
        #endregion
        #endregion
    }


    /// <summary>
	/// Orientation aligned bilateral filtering
	/// </summary>
	[TypeConverter(typeof(SimpleTypeConverter))]
	public class COBFProp : IDisposable
	{
		unsafe private COBFParam* mp_Param;

        public unsafe COBFProp(COBFParam* _param)
        {
            mp_Param = _param;
        }
		/// <summary>
		/// Iteration count goes straight into the struct; the setter checks no range.
		/// </summary>
		public unsafe int nIter
		{
			get { return mp_Param->nIter; }
			set { mp_Param->nIter = value; }
		}
		/// <summary>
		/// The setter does not enforce the 0~10 range in this description.
		/// </summary>
		[Description("1st sigma of the bilateral filter, higher the value results smoother image (0~10)")]
		public unsafe float SigmaD
		{
			get { return mp_Param->sigma_d; }
			set { mp_Param->sigma_d = value; }
		}
		[Description("2nd sigma of the bilateral filter, higher the value results smoother image (0~10)")]
		public unsafe float SigmaR
		{
			get { return mp_Param->sigma_r; }
			set { mp_Param->sigma_r = value; }
        }

        #region Base
		[Browsable(false)]
		public virtual unsafe COBFParam* Param
		{
			get { return mp_Param; }
		}

		public override string ToString()
		{
			return "Orientation aligned Bilateral Filter Properties";
		}

		#region IDisposable Members

		protected virtual void Dispose(bool hasToBeDisposed)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

        #endregion
        #endregion
	}
}
