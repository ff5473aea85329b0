/*
 * Declares the event vocabulary the forms and tools share. It covers the dialog request codes with
 * their argument class and delegate, the parameter and property change codes with their delegates,
 * and the interface every tool's properties expose to the tool manager. It also declares
 * single-member option enums. Each argument class fixes its code at construction and only exposes
 * it for reading. The trailing namespaces are declared empty.
 */
using System;

namespace AppFrame
{
    /// <summary>What a dialog asks of the application's dialog state.</summary>
    public enum HKEDlgArg
    {
        /// <summary>
        /// Values count from 0 in declaration order, so inserting a member renumbers every later
        /// one for code that stores or compares them as numbers.
        /// </summary>
        NEXT_STATE,
        INPUT_STATE,
        QRC_STATE,
        CAMERA_STATE,
        FILTER_CHANGED
    }

    public class HKCDialogArgs : EventArgs
    {
        private HKEDlgArg m_Property;

        public HKCDialogArgs(HKEDlgArg _property)
        {
            m_Property = _property;
        }

        public HKEDlgArg Property { get { return m_Property; } }
    }

    /// <summary>
    /// Takes the arguments only, with no sender, unlike the two other delegates here.
    /// </summary>
    public delegate void DlgEventHandler(HKCDialogArgs e);

    /// <summary>Which stage parameter changed.</summary>
    public enum HKEParamArg
    {
        FILTER_CONTRAST,
        FILTER_USM,
        QRC_TEXT,
        QRC_VERSION,
        QRC_ECLEVEL,
        PDB_PSIZE
    }

    public delegate void ParamEventHandler(object sender, HKCParamEventArgs e);

    /// <summary>Which stroke property of a painter changed.</summary>
    public enum HKEPropArg
    {
        STROKE_SIZE,
        STROKE_COLOR,
        STROKE_ALPHA
    }

    public class HKCPropEventArgs : EventArgs
    {
        private HKEPropArg m_Property;

        public HKCPropEventArgs(HKEPropArg _property)
        {
            m_Property = _property;
        }

        public HKEPropArg Property { get { return m_Property; } }
    }

    public delegate void PropEventHandler(object sender, HKCPropEventArgs e);

    /// <summary>What the tool manager reads of every tool's properties.</summary>
    public interface HKCToolProp
    {
        /// <summary>
        /// Both properties are settable, so every implementation must accept writes as well as
        /// reads.
        /// </summary>
        bool Enabled { get; set; }

        bool Togglable { get; set; }
    }

    /// <summary>QR code error correction levels, in libqrencode's order.</summary>
    public enum HKEECL
    {
        /// <summary>
        /// ECL_L is 0 and ECL_H is 3.
        /// </summary>
        ECL_L,
        ECL_M,
        ECL_Q,
        ECL_H
    }

    /// <summary>
    /// Each of these option enums has a single member with value 0, which is also the default of a
    /// field of that type.
    /// </summary>
    public enum HKEFetrM
    {
        FDOG_EDGE
    }

    public enum HKEOptmM
    {
        RELATIVE_ENERGY
    }

    public enum HalftoneMethod
    {
        STRUCT_AWARE_ED
    }

    public enum ImageSource
    {
        ORIGINAL
    }

    public enum ImportanceMethod
    {
        USER_STROKES
    }
}

namespace HKPublic
{
}

namespace HKSystem
{
}

namespace HKImage
{
}

namespace HKOGL
{
}

namespace HKDefSer
{
}
