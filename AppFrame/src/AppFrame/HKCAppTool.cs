/*
 * Abstract application tool identified by a label, carrying an HKCToolProp. Its render, activation
 * and action hooks do nothing or return true unless a subclass overrides them.
 */
using System;

using Rectangle = System.Drawing.Rectangle;

using WF = System.Windows.Forms;
using HKDS = HKDefSer;
using HKL = DalviRia;

namespace AppFrame
{
    public abstract class HKCAppTool: IDisposable
    {
        protected string m_Label;

        protected HKCToolProp mp_Prop;

        public string Label { get { return m_Label; } }

        public HKCToolProp Prop { get { return mp_Prop; } }

        public virtual void Render() { }

        /// <summary>
        /// Returning true by default lets a subclass override only the hooks it uses.
        /// </summary>
        public virtual bool Activate(HKCAppItem _appitem) { return true; }

        public virtual bool DeActivate(HKCAppItem _appitem) { return true; }

        public virtual bool Action(string _action, HKCAppItem _appitem) { return true; }

        public override string ToString() { return "Application Tool"; }

        /// <summary>
        /// The property object is kept as given; this base class never disposes it.
        /// </summary>
        protected HKCAppTool(string _label, HKCToolProp _prop) { m_Label = _label; mp_Prop = _prop; }

        protected virtual void Dispose(bool _owning) { }

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
    }
}
