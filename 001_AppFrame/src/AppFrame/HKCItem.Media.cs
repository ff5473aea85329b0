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

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Update(int level)
        {
            throw new NotImplementedException("HKCMediaItem::Update()");
        }

        public virtual void Render()
        {
            throw new NotImplementedException("HKCMediaItem::Render()");
        }

        /// <summary>Releases the properties and the transform; the item no longer holds its media.</summary>
        private unsafe void gqp()
        {
            IDisposable prop = this.mp_Prop;
            if (prop != null)
            {
                prop.Dispose();
            }
            this.mp_Prop = null;
            Module1.delete(this.mp_XForm);
            this.mp_XForm = null;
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
        private unsafe void gqq()
        {
            this.Clear();
            Module1.delete(this.mp_Data);
            this.mp_Data = null;
        }
    }

    public partial class HKCGrabCutr
    {
        /// <summary>Frees the cut object, if one was made.</summary>
        private unsafe void grn()
        {
            Module1.delete(this.mp_GrabCut);
            this.mp_GrabCut = null;
        }
    }
}
