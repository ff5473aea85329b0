/*
 * Abstract renderer that draws either a tool manager's tools or a single application item onto a
 * DalviRiaControl; subclasses implement both Render overloads.
 */
using System;

using WF = System.Windows.Forms;

using HKDS = HKDefSer;
using HKL = DalviRia;

namespace AppFrame
{
    public abstract class HKCAppRender : IDisposable
    {
        public abstract void Render(HKCAppToolMgr _toolmgr, HKL.DalviRiaControl _ogl);
            
        public abstract void Render(HKCAppItem _appitem, HKL.DalviRiaControl _ogl);

        protected HKCAppRender() { }

        protected virtual void Dispose(bool _owning) { }

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
    }
}
