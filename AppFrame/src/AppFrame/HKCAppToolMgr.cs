/*
 * Abstract owner of a list of HKCAppTool objects, which can be looked up and removed by label. Add
 * accepts any non-null tool without checking labels, so duplicates may exist, and Find returns the
 * earliest match. Deleting by label resolves the tool to its index and deletes by index. The tool
 * is therefore disposed and removed in one place. Disposing the manager disposes every remaining
 * tool and empties the list. Subclasses define how a tool is shown, hidden or sent an action.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using WF = System.Windows.Forms;
using Rectangle = System.Drawing.Rectangle;

using HKDS = HKDefSer;
using HKL = DalviRia;

namespace AppFrame
{
    public abstract class HKCAppToolMgr : IDisposable
    {
        protected List<HKCAppTool> mp_Tools;

        ////

        public virtual bool Add(HKCAppTool _tool)
        {
            if (_tool == null) return false;
            // No check on duplicate labels; a later tool with the same label is hidden from Find
            // and Delete(string) until the earlier one is removed.
            mp_Tools.Add(_tool);
            return true;
        }

        public virtual HKCAppTool Find(string _label)
        {
            foreach (var _tool in mp_Tools)
            {
                // The string comparison is case-sensitive, so "Pen" does not match "pen".
                if (string.Compare(_label, _tool.Label) == 0) return _tool;
            }

            return null;
        }

        public virtual bool Delete(string _label)
        {
            HKCAppTool _tool = Find(_label);
            if (_tool == null) return false;
            
            int _ndx = mp_Tools.IndexOf(_tool);
            // Reuses the index overload so that removal by label also disposes the tool.
            return Delete(_ndx);
        }

        public virtual bool Delete(int _ndx)
        {
            // Out-of-range indexes such as -1 or Count return false and leave the list unchanged.
            if (_ndx >= 0 && _ndx < mp_Tools.Count)
            {
                (mp_Tools[_ndx] as IDisposable)?.Dispose();
                mp_Tools.RemoveAt(_ndx); return true;
            }
            else return false;
        }

        ////

        public List<HKCAppTool> Tools { get { return mp_Tools; } }

        ////

        public abstract void Toggle(string _label, bool _show, HKCAppItem _appitem);

        public abstract void Action(string _label, string _action, HKCAppItem _appitem);

        public override string ToString() { return "Application Tool Manager"; }

        ////

        protected HKCAppToolMgr() { mp_Tools = new List<HKCAppTool>(); }

        protected virtual void Dispose(bool _owning)
        {
            if (_owning)
            {
                // Tools are disposed before the list is cleared, so the manager takes ownership of
                // every tool it holds.
                foreach(var _tool in mp_Tools) (_tool as IDisposable)?.Dispose(); mp_Tools.Clear();
            }
        }

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
    }
}
