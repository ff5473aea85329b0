using System;
using System.ComponentModel;
using TelriTix;

namespace AppFrame
{
    /// <summary>The media player's properties: the player block, and a tool that is never toggled.</summary>
    [TypeConverter(typeof(SimpleTypeConverter))]
    public class HKCMPlyrProp : HKCPlayrProp, HKCToolProp
    {
        private bool m_Togglable;

        [Browsable(false)]
        public bool Togglable { get { return m_Togglable; } set { m_Togglable = value; } }
    }

    /// <summary>The GrabCut tool's brush: a painter brush whose colour follows the stroke kind.</summary>
    [TypeConverter(typeof(SimpleTypeConverter))]
    public class HKCGCProp : HKCPntrProp
    {
        public override string ToString()
        {
            return "GrabCut Properties";
        }
    }
}
