/*
 * Presents an image's native parameter block in a property grid. It keeps the raw HKCImageParam
 * pointer and shows the texture part through an HKCTexProp given the same address. It adds a
 * separate render settings object. Disposal releases the two wrapper objects but not the
 * pointed-to block, which this class never frees.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System;

using HKOGL;
using TelriTix;

namespace TelriTix
{
    [TypeConverter(typeof(SimpleTypeConverter))]
    unsafe public class HKCImageProp : HKCMediaProp, IDisposable
    {
        protected HKCImageParam* mp_IParam;

        protected HKCTexProp mp_Texture;
        protected HKCRndrProp mp_Render;

        /// <summary>
        /// Leaves the pointer and both wrappers null, so Param yields a null pointer and Texture
        /// and Render return null unless a subclass fills them.
        /// </summary>
        protected HKCImageProp()
        {
           
        }        

        /// <summary>
        /// Over a media's parameter block: its texture parameters at offset 0, and render
        /// parameters of its own.
        /// </summary>
        public HKCImageProp(HKCImageParam* param)
        {
            mp_IParam = param;
            // The same address, reinterpreted as HKCTexParam*, is handed to the texture wrapper.
            mp_Texture = new HKCTexProp((HKCTexParam*)param);
            // Render settings are a fresh object, not built from param.
            mp_Render = new HKCIRndrProp();
        }
        #region Properties
        [Category("Texture Parameters")]
        public HKCTexProp Texture { get { return mp_Texture; } }
        [Category("Render Parameters")]
        public virtual HKCRndrProp Render { get { return mp_Render; } }
        [Browsable(false)]
        public virtual HKCMediaParam* Param { get { return (HKCMediaParam*)mp_IParam; } }

        #endregion
        #region Report
        public override string ToString()
        {
            return "Image Parameters";
        }
        #endregion

        #region Finalizers  
        private void DisposeTextureAndRender()
        {
            if (mp_Texture != null)
                mp_Texture.Dispose();
            mp_Texture = null;
            // mp_Render is typed HKCRndrProp, so it is disposed only when the runtime object
            // implements IDisposable; both fields are then nulled, so a repeated call skips them.
            if (mp_Render as IDisposable != null)
                (mp_Render as IDisposable).Dispose();
            mp_Render = null;
        }

        protected virtual new void Dispose(bool isDisposeCalled)
        {
            // With false nothing is released.
            if (isDisposeCalled)
                DisposeTextureAndRender();
        }

        public new void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
