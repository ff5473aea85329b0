/*
 * Property holders for three tools (crop, painter, transform) and for the application, each marked
 * with ComponentModel attributes so a property grid groups members by Category, hides the events
 * and shows the Enabled and Togglable flags as read-only. The tools start disabled and togglable.
 * Only the painter's Size, Color and Alpha setters notify listeners: each compares the new value
 * with the stored one and raises PropertyChanged with a matching argument only on a real change.
 * Every other setter just stores its value. Each Dispose(bool) is empty, so disposal releases
 * nothing at this level.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using HKOGL;
using HKImage;
using TelriTix;
using HKSystem;

namespace AppFrame
{
    [TypeConverter(typeof(SimpleTypeConverter))]
    public class HKCCropProp : HKCToolProp, IDisposable
    {
        bool mp_Enabled;
        bool mp_Togglable;

        public HKCCropProp()
        {
            // Assigned through the virtual properties, so a subclass override of Enabled or
            // Togglable already runs here, before the subclass's own constructor body.
            Enabled = false;
            Togglable = true;
        }

        #region Events
        [Browsable(false)]
        public virtual event PropEventHandler PropertyChanged;

        #endregion

        #region Events Exec
        protected virtual void raise_PropertyChanged(object sender, HKCPropEventArgs args)
        {
            // With no subscribers the event field is null and raising is a silent no-op.
            if (PropertyChanged != null)
                PropertyChanged(sender, args);
        }
        #endregion

        #region Properties
        [Category("Painter Properties")]
        [ReadOnly(true)]
        public virtual bool Enabled { get { return mp_Enabled; } set { mp_Enabled = value; } }
        [Category("Painter Properties")]
        [ReadOnly(true)]
        public virtual bool Togglable { get { return mp_Togglable; } set { mp_Togglable = value; } }


        #endregion

        #region Report
        public override string ToString()
        {
            return "Cropping Properties";
        }
        #endregion

        #region Finalizers

        /// <summary>
        /// Nothing to release here; overrides receive true when reached through Dispose().
        /// </summary>
        protected virtual void Dispose(bool isDisposeCalled)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime to skip finalization for this instance once it has been disposed
            // explicitly.
            GC.SuppressFinalize(this);
        }

        #endregion
    }

    [TypeConverter(typeof(SimpleTypeConverter))]
    public class HKCPntrProp : HKCToolProp, IDisposable
    {
        bool mp_Enabled;
        bool mp_Togglable;
        bool mp_Cursor;
        protected int m_Size;
        protected Color m_Color;
        protected Byte m_Alpha;

        public HKCPntrProp()
        {
            Enabled = false;
            Togglable = true;
            // The fields are set directly rather than through Size, Color and Alpha, so
            // construction raises no STROKE_* events: size 0, red, alpha at the top of the Byte
            // range (255).
            mp_Cursor = false;
            m_Size = 0;
            m_Color = Color.Red;
            m_Alpha = 255;
        }
        #region Events
        [Browsable(false)]
        public virtual event PropEventHandler PropertyChanged;

        #endregion

        #region Events Exec
        protected virtual void raise_PropertyChanged(object sender, HKCPropEventArgs args)
        {
            // Same guard as the other classes: no handlers, no call.
            if(PropertyChanged != null)
                PropertyChanged(sender, args);            
        }
        #endregion

        #region Properties

        [Category("Painter Properties")]
        [ReadOnly(true)]
        public virtual bool Enabled { get { return mp_Enabled; } set { mp_Enabled = value; } }
        [Category("Painter Properties")]
        [ReadOnly(true)]
        public virtual bool Togglable { get { return mp_Togglable; } set { mp_Togglable = value; } }

        [Category("Painter Properties")]
        [ReadOnly(true)]
        public bool Cursor { get { return mp_Cursor; } set { mp_Cursor = value; } }
        [Category("Painter Properties")]
        public int Size
        {
            get { return m_Size; }
            // Example: with Size at 0, assigning 0 does nothing, while assigning 5 stores 5 and
            // raises one STROKE_SIZE event with this object as sender.
            set { if (value != m_Size) { m_Size = value; raise_PropertyChanged(this, new HKCPropEventArgs(HKEPropArg.STROKE_SIZE)); } }
        }
        [Category("Painter Properties")]
        public virtual Color Color
        {
            get { return m_Color; }
            // Color's != compares the name and known-color state as well as the ARGB value, so
            // replacing Color.Red with an ARGB-built red of the same shade still counts as a
            // change and raises STROKE_COLOR.
            set { if (value != m_Color) { m_Color = value; raise_PropertyChanged(this, new HKCPropEventArgs(HKEPropArg.STROKE_COLOR)); } }
        }
        [Category("Painter Properties")]
        public Byte Alpha
        {
            get { return m_Alpha; }
            // Being a Byte, Alpha can only hold 0 to 255; re-assigning the current value raises
            // nothing.
            set { if (value != m_Alpha) { m_Alpha = value; raise_PropertyChanged(this, new HKCPropEventArgs(HKEPropArg.STROKE_ALPHA)); } }
        }
        #endregion

        #region Report
        public override string ToString()
        {
            return "Painter Properties";
        }
        #endregion

        #region Finalizers

        protected virtual void Dispose(bool isDisposeCalled)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
    [TypeConverter(typeof(SimpleTypeConverter))]
    public class HKCXFormProp : HKCToolProp, IDisposable
    {
        bool mp_Enabled;
        bool mp_Togglable;
        /// <summary>
        /// Two-element arrays; the rotation value is a single double.
        /// </summary>
        protected double[] mp_MovRes;
        protected double[] mp_SclRes;
        protected double m_RotRes;

        public HKCXFormProp()
        {
            Enabled = false;
            Togglable = true;
            // Both arrays start as two zeros; m_RotRes is never assigned and keeps the double
            // default of 0.
            mp_MovRes = new double[2] { 0, 0 };
            mp_SclRes = new double[2] { 0, 0 };
        }

        #region Events
        [Browsable(false)]
        public virtual event PropEventHandler PropertyChanged;

        #endregion

        #region Events Exec
        protected virtual void raise_PropertyChanged(object sender, HKCPropEventArgs args)
        {
            if (PropertyChanged != null)
                PropertyChanged(sender, args);
        }
        #endregion

        #region Properties

        [Category("XForm Properties")]
        [ReadOnly(true)]
        public virtual bool Enabled { get { return mp_Enabled; } set { mp_Enabled = value; } }

        [Category("XForm Properties")]
        [ReadOnly(true)]
        public virtual bool Togglable { get { return mp_Togglable; } set { mp_Togglable = value; } }

        [Category("XForm Properties")]
        public double[] MoveRes { 
            // The getter hands out the stored array itself, so writing MoveRes[0] changes this
            // object directly without any event.
            get { return mp_MovRes; } 
            // The setter swaps the reference, accepts any length or null, and raises nothing; the
            // same holds for ScaleRes and RotateRes.
            set { mp_MovRes = value; }}
        [Category("XForm Properties")]
        public double[] ScaleRes { 
            get { return mp_SclRes; } 
            set { mp_SclRes = value; }}
        [Category("XForm Properties")]
        public double RotateRes { 
            get { return m_RotRes; } 
            set { m_RotRes = value; }}        

        #endregion

        #region Report
        public override string ToString()
        {
            return "Transformation Properties";
        }
        #endregion

        #region Finalizers

        protected virtual void Dispose(bool isDisposeCalled)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
    /// <summary>
    /// Not a tool property holder: it only carries one media reference, which stays null until
    /// Media is assigned.
    /// </summary>
    public class HKCAppProp : IDisposable
    {
        HKCMediaProp mp_Media;

        public HKCAppProp()
        {
            mp_Media = null;
        }
        #region Events

        [Browsable(false)]
        public event PropEventHandler PropertyChanged;

        #endregion

        #region Events Exec

        /// <summary>
        /// Non-virtual here, unlike the tool classes, so subclasses cannot change how the event is
        /// raised.
        /// </summary>
        protected void raise_PropertyChanged(object sender, HKCPropEventArgs args)
        {
            if (PropertyChanged != null)
                PropertyChanged(sender, args);
        }
        #endregion

        #region Properties
        [Category("Media Properties")]
        public HKCMediaProp Media { get { return mp_Media; } set { mp_Media = value; } }
        #endregion
        #region Report
        public override string ToString()
        {
            return "Application Properties";
        }
        #endregion
        #region Finalizers

        protected virtual void Dispose(bool isDisposeCalled)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
