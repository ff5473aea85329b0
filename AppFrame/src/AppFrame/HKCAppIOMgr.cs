/*
 * Abstract base for loading and saving an HKCAppItem from files, used with a DalviRiaControl when
 * reading. It also holds the image, video and auxiliary file extensions that subclasses fill in,
 * and it owns an IO property object. Read has two overloads, one taking a label, and Save always
 * takes a label; all of these report success as a bool. The extension lists are exposed as strings
 * joined with "|". Setting Prop to a different object disposes the old one, and Dispose releases
 * whichever Prop is current.
 */
using System;

using System.Windows.Forms;

using IntPtr = System.IntPtr;
using Rectangle = System.Drawing.Rectangle;

using HKL = DalviRia;

namespace AppFrame
{
    public abstract class HKCAppIOMgr: IDisposable
    {
        protected TelriTix.HKCIOProp mp_Prop;
        
        protected string m_ImageExts;

        protected string m_VideoExts;
        
        protected string m_AuxExts;

        ////

        public TelriTix.HKCIOProp Prop { get { return mp_Prop; } set { if (mp_Prop != value) (mp_Prop as IDisposable)?.Dispose(); mp_Prop = value; } }

        public string Image_Exts { get { return m_ImageExts; } }

        public string Video_Exts { get { return m_VideoExts; } }

        public string Aux_Exts { get { return m_AuxExts; } }

        /// <summary>
        /// With the constructor's empty lists this returns just "|", so an empty category still
        /// leaves its separator in the string.
        /// </summary>
        public string Media_Exts { get { return m_ImageExts + "|" + m_VideoExts; } }

        ///

        public abstract bool Read(string _fn, HKCAppItem _item, HKL.DalviRiaControl _ogl);

        /// <summary>
        /// Same as the other overload, for the item under the given label.
        /// </summary>
        public abstract bool Read(string _fn, string _label, HKCAppItem _item, HKL.DalviRiaControl _ogl);

        /// <summary>
        /// Subclasses decide the format; false reports a failed save.
        /// </summary>
        public abstract bool Save(string _fn, string _label, HKCAppItem _item);

        /// <summary>
        /// Joins all three lists, giving "||" when none has been filled in.
        /// </summary>
        public string Supported_Exts { get { return m_ImageExts + "|" + m_VideoExts + "|" + m_AuxExts; } }

        public override string ToString() { return "Application IO Manager"; }

        protected HKCAppIOMgr()
        {
            mp_Prop = null;

            // Starting from empty strings means the joined properties never concatenate a null.
            m_ImageExts = m_VideoExts = m_AuxExts = "";
        }

        protected virtual void Dispose(bool _owning)
        {
            // Prop is released only on explicit disposal, because the class has no finalizer path
            // that reaches here with false.
            if (_owning)
            {
                (mp_Prop as IDisposable)?.Dispose(); mp_Prop = null;
            }
        }

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
    }
}
