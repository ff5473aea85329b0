/*
 * Holds the trackball settings: an enabled flag, three resolution values, a constant-resolution
 * flag, and three triggers for rotate, move and zoom, each pairing a key with a mouse button.
 * Keyboard_Trigger and Mouse_Trigger take input events, with state 1 for press and 0 for release,
 * and set or clear Key_Down and Mouse_Down on every trigger bound to that input. The scalar
 * setters raise PropertyChanged only when the value really changes. Dispose releases the triggers
 * and nulls their fields, so it must come after the last Assign or input call, since those read
 * the trigger fields.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DalviRia
{
    [TypeConverter(typeof(SimpleTypeConverter))]
    public class HKCTrackballProp : IDisposable
    {
        /// <summary>
        /// Defaults are enabled, move 1000, zoom 100, delta 500 and constant resolution off. Each
        /// instance creates its own three triggers, and DisposeTriggers later disposes them.
        /// </summary>
        public HKCTrackballProp()
        {
            m_Enabled = true;
            m_MoveRes = 1000d;
            m_ZoomRes = 100d;
            m_DeltaRes = 500d;
            m_ConstRes = false;
            mp_RotTrig = new HKCTrackballTrig();
            mp_MoveTrig = new HKCTrackballTrig();
            mp_ZoomTrig = new HKCTrackballTrig();
        }

        public override string ToString()
        {
            return "Trackball Property";
        }

        /// <summary>
        /// Only the public Dispose passes true. This class declares no finalizer, so the false path
        /// does nothing here; derived classes may override to add their own cleanup.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeTriggers();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        [Browsable(false)]
        public event PanelPropEventHandler PropertyChanged
        {
            // Synchronized locks on the instance, so two threads subscribing at once cannot both
            // read the old delegate and lose one handler in the combine-and-write step.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_PropertyChanged = (PanelPropEventHandler)Delegate.Combine(m_PropertyChanged, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_PropertyChanged = (PanelPropEventHandler)Delegate.Remove(m_PropertyChanged, value); }
        }

        [SpecialName]
        protected void raise_PropertyChanged(object sender, PanelPropEventArgs e)
        {
            // Copying to a local means an unsubscribe on another thread between the null check and
            // the call cannot leave a null to invoke.
            PanelPropEventHandler handler = m_PropertyChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        private PanelPropEventHandler m_PropertyChanged;

        private bool m_Enabled;
        private HKCTrackballTrig mp_RotTrig;
        private HKCTrackballTrig mp_MoveTrig;
        private HKCTrackballTrig mp_ZoomTrig;
        private double m_MoveRes;
        private double m_ZoomRes;
        private double m_DeltaRes;
        private bool m_ConstRes;

        /// <summary>
        /// The `as IDisposable` test also skips fields that are already null, so a second call
        /// disposes nothing and does not throw.
        /// </summary>
        private void DisposeTriggers()
        {
            IDisposable rot = mp_RotTrig as IDisposable;
            if (rot != null)
            {
                rot.Dispose();
            }
            mp_RotTrig = null;
            IDisposable move = mp_MoveTrig as IDisposable;
            if (move != null)
            {
                move.Dispose();
            }
            mp_MoveTrig = null;
            IDisposable zoom = mp_ZoomTrig as IDisposable;
            if (zoom != null)
            {
                zoom.Dispose();
            }
            mp_ZoomTrig = null;
        }

        private void OnPropertyChanged()
        {
            // Every scalar setter sends the same NULL_VALUE argument with this as sender, so
            // handlers learn that something changed but not which property.
            raise_PropertyChanged(this, new PanelPropEventArgs(PanelPropValue.NULL_VALUE));
        }

        /// <summary>
        /// Copies the scalars and then copies each trigger into the existing trigger object through
        /// its own Assign, rather than replacing the references. Self-assignment returns at once,
        /// no PropertyChanged is raised, and a null _rhs throws at the first field read.
        /// </summary>
        public HKCTrackballProp Assign(HKCTrackballProp _rhs)
        {
            if (ReferenceEquals(this, _rhs))
            {
                return this;
            }
            m_Enabled = _rhs.m_Enabled;
            m_MoveRes = _rhs.m_MoveRes;
            m_ZoomRes = _rhs.m_ZoomRes;
            m_DeltaRes = _rhs.m_DeltaRes;
            m_ConstRes = _rhs.m_ConstRes;
            mp_RotTrig.Assign(_rhs.mp_RotTrig);
            mp_MoveTrig.Assign(_rhs.mp_MoveTrig);
            mp_ZoomTrig.Assign(_rhs.mp_ZoomTrig);
            return this;
        }

        /// <summary>
        /// Only state 1 and state 0 are handled; any other value does nothing. A press needs the
        /// whole Keys value to match, modifiers included: with Control|G bound, an event of G alone
        /// does not set Key_Down. Triggers that share a binding are all set.
        /// </summary>
        public void Keyboard_Trigger(Keys e, int state)
        {
            if (state == 1)
            {
                if (mp_RotTrig.Keyboard == e)
                {
                    mp_RotTrig.Key_Down = true;
                }
                if (mp_MoveTrig.Keyboard == e)
                {
                    mp_MoveTrig.Key_Down = true;
                }
                if (mp_ZoomTrig.Keyboard == e)
                {
                    mp_ZoomTrig.Key_Down = true;
                }
            }
            else if (state == 0)
            {
                // A release only needs e's modifier bits to be contained in the bound value, but its
                // key code, which is no bit flag, to match whole. With Control|Shift bound,
                // releasing Shift gives (Control|Shift) & Shift == Shift and clears Key_Down; with
                // G bound, releasing A does not. Releasing Keys.None clears every trigger.
                Keys code = e & Keys.KeyCode;
                if ((mp_RotTrig.Keyboard & e) == e && (code == Keys.None || (mp_RotTrig.Keyboard & Keys.KeyCode) == code))
                {
                    mp_RotTrig.Key_Down = false;
                }
                if ((mp_MoveTrig.Keyboard & e) == e && (code == Keys.None || (mp_MoveTrig.Keyboard & Keys.KeyCode) == code))
                {
                    mp_MoveTrig.Key_Down = false;
                }
                if ((mp_ZoomTrig.Keyboard & e) == e && (code == Keys.None || (mp_ZoomTrig.Keyboard & Keys.KeyCode) == code))
                {
                    mp_ZoomTrig.Key_Down = false;
                }
            }
        }

        /// <summary>
        /// Press and release both need exact equality. MouseButtons is a flags enum, so an event of
        /// Left|Right matches only a trigger bound to that same combination, not one bound to Left.
        /// </summary>
        public void Mouse_Trigger(MouseButtons e, int state)
        {
            if (state == 1)
            {
                if (mp_RotTrig.Mouse == e)
                {
                    mp_RotTrig.Mouse_Down = true;
                }
                if (mp_MoveTrig.Mouse == e)
                {
                    mp_MoveTrig.Mouse_Down = true;
                }
                if (mp_ZoomTrig.Mouse == e)
                {
                    mp_ZoomTrig.Mouse_Down = true;
                }
            }
            else if (state == 0)
            {
                if (mp_RotTrig.Mouse == e)
                {
                    mp_RotTrig.Mouse_Down = false;
                }
                if (mp_MoveTrig.Mouse == e)
                {
                    mp_MoveTrig.Mouse_Down = false;
                }
                if (mp_ZoomTrig.Mouse == e)
                {
                    mp_ZoomTrig.Mouse_Down = false;
                }
            }
        }

        [Description("Enable the Trackball")]
        public bool Enabled
        {
            // U1 marshals the bool as one byte in interop calls; plain managed calls are
            // unaffected.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_Enabled; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // The inequality check keeps repeated assignment of the same value from raising
                // PropertyChanged.
                if (m_Enabled != value)
                {
                    m_Enabled = value;
                    OnPropertyChanged();
                }
            }
        }

        [Description("Rotation Trigger")]
        public HKCTrackballTrig Rotate_Trigger
        {
            get { return mp_RotTrig; }
            set
            {
                // Only the reference changes, and no PropertyChanged is raised. DisposeTriggers
                // later disposes whatever object the field holds at that time.
                if (!ReferenceEquals(mp_RotTrig, value))
                {
                    mp_RotTrig = value;
                }
            }
        }

        [Description("Move Trigger")]
        public HKCTrackballTrig Move_Trigger
        {
            get { return mp_MoveTrig; }
            set
            {
                if (!ReferenceEquals(mp_MoveTrig, value))
                {
                    mp_MoveTrig = value;
                }
            }
        }

        [Description("Zoom Trigger")]
        public HKCTrackballTrig Zoom_Trigger
        {
            get { return mp_ZoomTrig; }
            set
            {
                if (!ReferenceEquals(mp_ZoomTrig, value))
                {
                    mp_ZoomTrig = value;
                }
            }
        }

        [Description("Move Resolution")]
        public double Move_Res
        {
            get { return m_MoveRes; }
            set
            {
                // With doubles, NaN != NaN is true, so each assignment of NaN counts as a change
                // and raises PropertyChanged.
                if (m_MoveRes != value)
                {
                    m_MoveRes = value;
                    OnPropertyChanged();
                }
            }
        }

        [Description("Zoom Resolution")]
        public double Zoom_Res
        {
            get { return m_ZoomRes; }
            set
            {
                if (m_ZoomRes != value)
                {
                    m_ZoomRes = value;
                    OnPropertyChanged();
                }
            }
        }

        [Description("Delta Resolution")]
        public double Delta_Res
        {
            get { return m_DeltaRes; }
            set
            {
                if (m_DeltaRes != value)
                {
                    m_DeltaRes = value;
                    OnPropertyChanged();
                }
            }
        }

        [Description("Constant Resolution")]
        public bool Const_Res
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_ConstRes; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Same change-only pattern as Enabled: setting false twice raises the event at
                // most once.
                if (m_ConstRes != value)
                {
                    m_ConstRes = value;
                    OnPropertyChanged();
                }
            }
        }
    }
}
