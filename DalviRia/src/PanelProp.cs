/*
 * Support types for the panel's property objects: a converter that lets a property grid expand
 * nested settings, an event pair for setting changes, and the trackball trigger. The trigger only
 * holds its binding and its down flags; whatever records presses sets Key_Down and Mouse_Down, and
 * Triggered combines them.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DalviRia
{
    /// <summary>Which panel setting changed: listeners are only told that one did.</summary>
    public enum PanelPropValue
    {
        NULL_VALUE
    }

    public class PanelPropEventArgs : EventArgs
    {
        public PanelPropEventArgs(PanelPropValue _value)
        {
        }
    }

    public delegate void PanelPropEventHandler(object sender, PanelPropEventArgs e);

    /// <summary>
    /// Adds no behaviour: ExpandableObjectConverter already shows an object's public properties as
    /// child rows.
    /// </summary>
    public class SimpleTypeConverter : ExpandableObjectConverter
    {
    }

    /// <summary>One trackball action's binding: the key and mouse buttons that start it, and whether they are down.</summary>
    [TypeConverter(typeof(SimpleTypeConverter))]
    public class HKCTrackballTrig
    {
        private Keys m_Keyboard;
        private MouseButtons m_Mouse;
        private bool m_KeyDown;
        private bool m_MouseDown;

        public HKCTrackballTrig()
        {
            m_Keyboard = Keys.None;
            m_Mouse = MouseButtons.None;
        }

        public override string ToString()
        {
            return "Trackball Trigger";
        }

        /// <summary>
        /// Copies the binding and the current down flags, and returns this so calls can chain.
        /// </summary>
        public HKCTrackballTrig Assign(HKCTrackballTrig _rhs)
        {
            m_Keyboard = _rhs.m_Keyboard;
            m_Mouse = _rhs.m_Mouse;
            m_KeyDown = _rhs.m_KeyDown;
            m_MouseDown = _rhs.m_MouseDown;
            return this;
        }

        /// <summary>The action runs while its bound key (or no key) and its bound buttons are down.</summary>
        [Browsable(false)]
        public bool Triggered
        {
            // With Mouse Left and Keyboard None the action runs while the left button is down; a
            // trigger with no mouse button never runs, whatever the key.
            get { return m_Mouse != MouseButtons.None && m_MouseDown && (m_Keyboard == Keys.None || m_KeyDown); }
        }

        [Description("Keyboard Trigger")]
        public Keys Keyboard { get { return m_Keyboard; } set { m_Keyboard = value; } }

        [Description("Mouse Trigger")]
        public MouseButtons Mouse { get { return m_Mouse; } set { m_Mouse = value; } }

        [Description("Key Down")]
        public bool Key_Down
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_KeyDown; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_KeyDown = value; }
        }

        [Description("Mouse Down")]
        public bool Mouse_Down
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_MouseDown; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_MouseDown = value; }
        }
    }
}
