using System;
using System.Runtime.InteropServices;
using cv;
using TelriTix;
using DalviRia;

namespace AppFrame
{
    public partial class HKCMediaItem
    {
        /// <summary>Takes the media, then refreshes the item from it.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Update(HKCMedia* pMedia)
        {
            this.mp_Media = pMedia;
            return this.Update(1);
        }

        /// <summary>
        /// Level 1 and up uploads the media's frame to the texture on the item's panel; the first
        /// update also makes the media's properties and an identity transform.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool Update(int level)
        {
            if (this.mp_Media == null)
            {
                return false;
            }
            if (this.mp_Prop == null)
            {
                this.mp_Prop = new HKCImageProp((HKCImageParam*)Module1.GetMediaParam(this.mp_Media));
            }
            if (this.mp_XForm == null)
            {
                double* xform = (double*)Module1.calloc(16u, 8u);
                xform[0] = xform[5] = xform[10] = xform[15] = 1.0;
                this.mp_XForm = (HKCXForm*)xform;
            }
            if (level >= 1 && this.glPanel != null && this.glPanel.Make_Current())
            {
                Module1.UploadTexture(this.mp_Media);
                this.glPanel.Invalidate();
            }
            return true;
        }

        /// <summary>
        /// Draws the texture through the item's transform when its render properties say visible,
        /// blended by the constant alpha when Blend is on, with the outline when Rect is on.
        /// </summary>
        public virtual unsafe void Render()
        {
            HKCImageProp prop = this.mp_Prop as HKCImageProp;
            if (this.mp_Media == null || prop == null)
            {
                return;
            }
            HKCIRndrProp render = (HKCIRndrProp)prop.Render;
            if (!render.Visible)
            {
                return;
            }
            Module1.glPushMatrix();
            Module1.glMultMatrixd((double*)this.mp_XForm);
            if (render.Blend)
            {
                Module1.glEnable(3042u);
            }
            Module1.glColor4f(1f, 1f, 1f, render.ConstAlpha);
            Module1.DrawTexture(this.mp_Media);
            if (render.Rect)
            {
                HKCMediaParam* param = Module1.GetMediaParam(this.mp_Media);
                System.Drawing.Color color = render.Rect_Color;
                Module1.glLineWidth(render.Line_Width);
                Module1.glColor4f(color.R / 255f, color.G / 255f, color.B / 255f, color.A / 255f);
                Module1.glPolygonMode(1032u, 6913u);
                Module1.glRectf(*(int*)((byte*)param + 28) * -0.5f, *(int*)((byte*)param + 32) * -0.5f, *(int*)((byte*)param + 28) * 0.5f, *(int*)((byte*)param + 32) * 0.5f);
                Module1.glPolygonMode(1032u, 6914u);
            }
            Module1.glDisable(3042u);
            Module1.glPopMatrix();
        }

        /// <summary>Releases the properties, the transform, the texture and the media.</summary>
        private unsafe void ReleaseResources()
        {
            IDisposable prop = this.mp_Prop;
            if (prop != null)
            {
                prop.Dispose();
            }
            this.mp_Prop = null;
            Module1.free(this.mp_XForm);
            this.mp_XForm = null;
            if (this.mp_Media != null)
            {
                uint texture = *(uint*)((byte*)Module1.GetMediaParam(this.mp_Media) + 24);
                if (texture != 0u && this.glPanel != null && this.glPanel.Make_Current())
                {
                    Module1.glDeleteTextures(1, &texture);
                }
                Module1.DeleteMedia(this.mp_Media);
            }
            this.mp_Media = null;
        }
    }

    public partial class HKCAppItem
    {
        /// <summary>The media kind stored at offset 4 of a media block: a picture, or a movie.</summary>
        public enum TYPE
        {
            NULL = 0,
            MOVIE = 1
        }

        /// <summary>Selects the item at pos; an index out of range changes nothing.</summary>
        public void Show(int pos)
        {
            this.Select(pos);
        }

        /// <summary>Disposes every item and frees the application data.</summary>
        private unsafe void ReleaseResources()
        {
            this.Clear();
            Module1.delete(this.mp_Data);
            this.mp_Data = null;
        }
    }
}
