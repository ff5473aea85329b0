/*
 * Defines fixed-layout structs and pointer helpers for three-pointer vectors, small-buffer byte
 * strings, pattern, code-word and module records, and media and image headers. The Module1 statics
 * read and write these layouts through raw pointers. For every vector, the first pointer marks the
 * start of storage, the second marks one past the last element, and the third marks one past the
 * capacity. Each append helper follows the same order: it locates the source, reserves space when
 * the vector is full, copies into the slot at the second pointer, and only then advances that
 * pointer. Other helpers compute growth, move strings, score module relevance, forward SSIM
 * parameters and adjust integer rectangles.
 */
namespace cv
{
    public struct IntSize
    {
        public int width;
        public int height;
    }

    /// <summary>
    /// AddSize changes only width and height, and SubtractPoint changes only x and y, so a caller
    /// can move a rectangle's origin and resize it independently.
    /// </summary>
    public struct IntRect
    {
        public int x;
        public int y;
        public int width;
        public int height;
    }
}

namespace cv
{
    public struct IntOffset
    {
        public int x;
        public int y;
    }
}

namespace boost
{
    public partial struct detail
    {
        /// <summary>
        /// Only the unsigned count at byte offset 8 is declared. Writes through this type, such as
        /// the zeroing in ResetBoostDetail, touch only those four bytes.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
        public struct CountedRecord
        {
            [System.Runtime.InteropServices.FieldOffset(8)]
            public uint count;
        }
    }
}

namespace boost
{
    public struct ValueHolder
    {
    }
}

namespace boost
{
    public struct ScopedHandle
    {
    }

    public struct ScopedHandleBase
    {
    }
}

namespace std
{
    /// <summary>
    /// This iterator holds a single position pointer. AdvanceIterator moves it by whole elements
    /// and ResetIterator sets it to null.
    /// </summary>
    public unsafe struct PatternConstIterator
    {
        public AppFrame.HKCPattern** _Ptr;
    }

    /// <summary>
    /// _Myfirst is the start of storage, _Mylast is one past the last stored pointer and _Myend is
    /// one past the allocated capacity. All three are null when no storage is held, and
    /// AppendCodeWord treats _Mylast equal to _Myend as full.
    /// </summary>
    public unsafe struct CodeWordPointerVector
    {
        public AppFrame.HKCCodeWord** _Myfirst;

        public AppFrame.HKCCodeWord** _Mylast;

        public AppFrame.HKCCodeWord** _Myend;
    }

    public struct PatternAllocator
    {
    }

    public unsafe struct PatternIterator
    {
        public AppFrame.HKCPattern** _Ptr;
    }

    public unsafe struct BlockConstIterator
    {
        public AppFrame.HKCRSBlock** _Ptr;
    }

    public unsafe struct CodeWordIterator
    {
        public AppFrame.HKCCodeWord** _Ptr;
    }

    /// <summary>
    /// This has the same three-pointer order that the IntVector helpers rely on when they cast to
    /// int** and index slots 0, 1 and 2.
    /// </summary>
    public unsafe struct IntVectorBase
    {
        public int* _Myfirst;

        public int* _Mylast;

        public int* _Myend;
    }

    public struct IntAllocator
    {
    }

    /// <summary>
    /// A small-buffer string: _Bx overlays a heap pointer and a 16-byte inline buffer at offset 0.
    /// The helpers treat _Myres below 16 as inline storage and 16 or more as heap storage. The
    /// empty state is _Myres 15, _Mysize 0 and a zero first byte.
    /// </summary>
    public unsafe struct ByteString
    {
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
        public unsafe struct _Bxty
        {
            [System.Runtime.InteropServices.FieldOffset(0)]
            public sbyte* _Ptr;

            [System.Runtime.InteropServices.FieldOffset(0)]
            public fixed sbyte _Buf[16];
        }

        public _Bxty _Bx;

        /// <summary>
        /// _Mysize is the length without the terminator. MoveStringAssign copies _Mysize + 1 bytes
        /// so that the terminating zero moves with the contents.
        /// </summary>
        public uint _Mysize;

        /// <summary>
        /// _Myres decides which union member is live, so it must be updated together with _Bx.
        /// </summary>
        public uint _Myres;
    }

    public struct StringAllocatorTag
    {
    }

    public struct _Container_base0
    {
    }

    public struct _Scalar_ptr_iterator_tag
    {
    }

    /// <summary>
    /// Unlike the pointer vectors, elements are stored inline here. AppendMat therefore builds each
    /// new element with ConstructMat instead of a plain assignment.
    /// </summary>
    public unsafe struct MatVector
    {
        public cv.Mat* _Myfirst;

        public cv.Mat* _Mylast;

        public cv.Mat* _Myend;
    }

    public unsafe struct BlockPointerVector
    {
        public AppFrame.HKCRSBlock** _Myfirst;

        public AppFrame.HKCRSBlock** _Mylast;

        public AppFrame.HKCRSBlock** _Myend;
    }
}

namespace HKCV
{
    public struct NFSSIM
    {
        /// <summary>
        /// ComputeSsim forwards these fields, in declaration order, as separate arguments to
        /// MeanSsim. InitSsimParams fills in the defaults.
        /// </summary>
        public struct NFParam
        {
            public int dimension;

            public int maxpixel;

            public double K1;

            public double K2;

            public int L;

            public int levels;

            public int window_size;

            public double window_sigma;
        }
    }
}

namespace TelriTix
{
    /// <summary>
    /// The VTable pointer comes first and _mediaType follows it. GetMediaIndex returns _mediaType
    /// unchanged.
    /// </summary>
    public unsafe struct HKCMedia
    {
        public int*** VTable;

        public int _mediaType;
    }

    /// <summary>
    /// _base overlays the media header at offset 0, and _image sits at byte 28. GetImageMat returns
    /// the address of _image inside this struct, so that pointer is valid only while the image
    /// itself is.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
    public struct HKCImage
    {
        [System.Runtime.InteropServices.FieldOffset(0)]
        public HKCMedia _base;

        [System.Runtime.InteropServices.FieldOffset(28)]
        public cv.Mat _image;
    }

    public unsafe struct HKCMediaIO
    {
        public int*** VTable;

        public std.ByteString _ioChainType;
    }

    public struct HKCIOParam
    {
    }
}

namespace AppFrame
{
    /// <summary>
    /// ComputeRelEnergy compares _module with a module's _id and, on a match, uses _energy to scale
    /// the score.
    /// </summary>
    public unsafe struct HKCPattern
    {
        public int*** VTable;

        public int _module;

        public cv.Mat _src;

        public double _energy;
    }

    /// <summary>
    /// Only _priority at byte 24 is declared. IsHigherPriority compares two records on this field
    /// alone.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
    public struct HKCCodeWord
    {
        public struct Priority_GreatThan
        {
        }

        [System.Runtime.InteropServices.FieldOffset(24)]
        public double _priority;
    }

    public struct RelEnrgyLinear
    {
    }

    /// <summary>
    /// _id at offset 12 is matched against HKCPattern._module. _distance at offset 40 decays the
    /// score exponentially in ComputeRelEnergy.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
    public struct HKCModule
    {
        [System.Runtime.InteropServices.FieldOffset(12)]
        public int _id;

        [System.Runtime.InteropServices.FieldOffset(40)]
        public double _distance;
    }

    public struct HKCRSBlock
    {
    }

}

internal partial class Module1
{
    internal static unsafe uint GetSize(std.PatternVector* vector)
    {
        // The three leading pointer fields are read as begin, last and end, in that order; this
        // returns the span from the first to the second, the slots in use.
        AppFrame.HKCPattern*** bounds = (AppFrame.HKCPattern***)vector;
        return (uint)(bounds[1] - bounds[0]);
    }

    /// <summary>
    /// This returns the same fixed limit that CalculateGrowth guards against, and it ignores the
    /// vector.
    /// </summary>
    internal static unsafe uint GetMaxSize(std.PatternVector* vector)
    {
        return 1073741823u;
    }

    internal static unsafe void ClearRange(std.PatternVector* vector, AppFrame.HKCPattern** _First, AppFrame.HKCPattern** _Last)
    {
    }

    /// <summary>
    /// New capacity is the current capacity plus half of it, but never less than _Count. For
    /// capacity 10 the half is 5, giving 15: a request of 12 returns 15, while a request of 20
    /// returns 20. For capacity 0 the growth is 0, so the request itself is returned.
    /// </summary>
    internal static unsafe uint CalculateGrowth(std.PatternVector* vector, uint _Count)
    {
        AppFrame.HKCPattern*** bounds = (AppFrame.HKCPattern***)vector;
        uint capacity = (uint)(bounds[2] - bounds[0]);
        uint half = capacity >> 1;
        uint growth;
        // This is written as a subtraction from the limit so that capacity + half is never formed
        // when it could pass the limit. In that case growth falls to 0 and the check below raises
        // it to _Count.
        if (1073741823u - half < capacity)
        {
            growth = 0u;
        }
        else
        {
            growth = half + capacity;
        }
        if (growth < _Count)
        {
            growth = _Count;
        }
        return growth;
    }

    /// <summary>
    /// Writes the pointer stored at *_Pval into _Count consecutive slots starting at _Ptr,
    /// rereading it on each pass. A count of 0 writes nothing.
    /// </summary>
    internal static unsafe AppFrame.HKCPattern** FillUninitialized(std.PatternVector* vector, AppFrame.HKCPattern** _Ptr, uint _Count, AppFrame.HKCPattern** _Pval)
    {
        AppFrame.HKCPattern** slot = _Ptr;
        for (uint remaining = _Count; remaining > 0u; remaining--)
        {
            *slot = *_Pval;
            slot++;
        }
        // The result is one past the last slot written, or _Ptr itself when _Count is 0.
        return _Ptr + _Count;
    }

    internal static unsafe void Deallocate(std.PatternAllocator* allocator, AppFrame.HKCPattern** _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe AppFrame.HKCPattern** Allocate(std.PatternAllocator* allocator, uint _Count)
    {
        return AllocatePatternPointerArray(_Count, null);
    }

    /// <summary>
    /// The offset is in elements, not bytes, and a negative _Off moves backward. The same iterator
    /// is returned so that calls can be chained.
    /// </summary>
    internal static unsafe std.PatternIterator* AdvancePointer(std.PatternIterator* iterator, int _Off)
    {
        iterator->_Ptr += _Off;
        return iterator;
    }

    /// <summary>
    /// Only the position is stored, and the container pointer is not kept.
    /// </summary>
    internal static unsafe std.PatternConstIterator* CreateIterator(std.PatternConstIterator* iterator, AppFrame.HKCPattern** _Parg, std._Container_base0* _Pvector)
    {
        iterator->_Ptr = _Parg;
        return iterator;
    }

    internal static unsafe void AssignIterator(std.PatternConstIterator* target, std.PatternConstIterator* source)
    {
    }

    internal static unsafe uint GetMaxAllocSize(std.PatternAllocator* allocator)
    {
        return 1073741823u;
    }

    internal static unsafe std.PatternConstIterator* AdvanceIterator(std.PatternConstIterator* iterator, int _Off)
    {
        iterator->_Ptr += _Off;
        return iterator;
    }

    internal static unsafe AppFrame.HKCPattern** PassThroughPointer(AppFrame.HKCPattern** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// A null destination skips the copy but still counts as success. The flag is set only after
    /// the assignment, so the finally block runs its delete only when the copy threw, and the
    /// exception then continues to propagate.
    /// </summary>
    internal static unsafe void ConstructElement(std.PatternAllocator* _Alval, AppFrame.HKCPattern** _Pdest, AppFrame.HKCPattern** _Src)
    {
        AppFrame.HKCPattern** slot = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                *_Pdest = *_Src;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(slot, _Pdest);
            }
        }
    }

    internal static unsafe void ConstructElementFromPointer(std.PatternAllocator* _Alval, AppFrame.HKCPattern** _Pdest, AppFrame.HKCPattern** _Src)
    {
        void* place = _Pdest;
        AppFrame.HKCPattern** slot = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                *_Pdest = *_Src;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(slot, place);
            }
        }
    }

    /// <summary>
    /// Copies the pointer range [_First, _Last) to _Dest with memmove, so overlapping ranges copy
    /// correctly. The result is the end of the written range. For example, 3 elements copied to
    /// base + 4 end at base + 7.
    /// </summary>
    internal static unsafe AppFrame.HKCPattern** CopyRange(AppFrame.HKCPattern** _First, AppFrame.HKCPattern** _Last, AppFrame.HKCPattern** _Dest)
    {
        long count = _Last - _First;
        // The byte count is the element count times the pointer size, narrowed to uint for
        // memmove.
        memmove(_Dest, _First, (uint)(count * sizeof(AppFrame.HKCPattern*)));
        return _Dest + count;
    }

    /// <summary>
    /// This returns memmove's result, which is the destination, advanced by the element count. That
    /// is the same end pointer CopyRange computes.
    /// </summary>
    internal static unsafe AppFrame.HKCPattern** CopyRangeToEnd(std.PatternVector* vector, AppFrame.HKCPattern** _First, AppFrame.HKCPattern** _Last, AppFrame.HKCPattern** _Ptr)
    {
        long count = _Last - _First;
        return (AppFrame.HKCPattern**)memmove(_Ptr, _First, (uint)(count * sizeof(AppFrame.HKCPattern*))) + count;
    }

    internal static unsafe AppFrame.HKCPattern** PassThroughValue(AppFrame.HKCPattern** _Val)
    {
        return _Val;
    }

    internal static unsafe void FillRange(AppFrame.HKCPattern** _First, AppFrame.HKCPattern** _Last, AppFrame.HKCPattern** _Val)
    {
        for (AppFrame.HKCPattern** slot = _First; slot != _Last; slot++)
        {
            *slot = *_Val;
        }
    }

    /// <summary>
    /// Copies so that the last element lands just before _Dest, and returns the new start. With 3
    /// elements and _Dest at base + 5, the elements occupy base + 2 to base + 4 and base + 2 is
    /// returned.
    /// </summary>
    internal static unsafe AppFrame.HKCPattern** CopyBackward(AppFrame.HKCPattern** _First, AppFrame.HKCPattern** _Last, AppFrame.HKCPattern** _Dest)
    {
        long count = _Last - _First;
        AppFrame.HKCPattern** start = _Dest - count;
        memmove(start, _First, (uint)(count * sizeof(AppFrame.HKCPattern*)));
        return start;
    }

    internal static unsafe void DestroyRange(AppFrame.HKCPattern** _First, AppFrame.HKCPattern** _Last, std.PatternAllocator* _Al)
    {
    }

    internal static unsafe void FillCount(AppFrame.HKCPattern** _First, uint _Count, AppFrame.HKCPattern** _Pval, std.PatternAllocator* _Al)
    {
        AppFrame.HKCPattern** slot = _First;
        for (uint remaining = _Count; remaining > 0u; remaining--)
        {
            *slot = *_Pval;
            slot++;
        }
    }

    /// <summary>
    /// Member cleanup always runs first. The storage is freed only when bit 0 of flags is set, so
    /// flags 0 leaves the memory in place for its owner.
    /// </summary>
    internal static unsafe void* DestroyPattern(AppFrame.HKCPattern* pattern, uint flags)
    {
        DestroyPatternMembers(pattern);
        if ((flags & 1u) != 0u)
        {
            delete(pattern);
        }
        // The pointer is returned even when it has just been freed, so callers must not
        // dereference it after a call with bit 0 set.
        return pattern;
    }

    internal static unsafe void ConstructValue(std.PatternAllocator* allocator, AppFrame.HKCPattern** _Ptr, AppFrame.HKCPattern** _Val)
    {
        void* place = _Ptr;
        AppFrame.HKCPattern** slot = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_Val;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(slot, place);
            }
        }
    }

    internal static unsafe std.PatternIterator* ZeroPointer(std.PatternIterator* iterator)
    {
        iterator->_Ptr = null;
        return iterator;
    }

    internal static unsafe std.PatternConstIterator* ResetIterator(std.PatternConstIterator* iterator)
    {
        iterator->_Ptr = null;
        return iterator;
    }

    internal static unsafe AppFrame.HKCPattern** PassThroughArg(AppFrame.HKCPattern** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructValueChecked(std.PatternAllocator* allocator, AppFrame.HKCPattern** _Ptr, AppFrame.HKCPattern** _Val)
    {
        AppFrame.HKCPattern** slot = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_Val;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(slot, _Ptr);
            }
        }
    }

    internal static unsafe AppFrame.HKCPattern** PassThroughArgument(AppFrame.HKCPattern** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std._Scalar_ptr_iterator_tag GetIteratorTag(AppFrame.HKCPattern** first, AppFrame.HKCPattern** last)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    internal static unsafe AppFrame.HKCPattern** CopyRange(AppFrame.HKCPattern** _First, AppFrame.HKCPattern** _Last, AppFrame.HKCPattern** _Dest, std._Scalar_ptr_iterator_tag tag)
    {
        long count = _Last - _First;
        memmove(_Dest, _First, (uint)(count * sizeof(AppFrame.HKCPattern*)));
        return _Dest + count;
    }

    internal static unsafe AppFrame.HKCPattern** CopyRangeToEnd(AppFrame.HKCPattern** _First, AppFrame.HKCPattern** _Last, AppFrame.HKCPattern** _Dest, std.PatternAllocator* _Al)
    {
        long count = _Last - _First;
        return (AppFrame.HKCPattern**)memmove(_Dest, _First, (uint)(count * sizeof(AppFrame.HKCPattern*))) + count;
    }

    internal static unsafe AppFrame.HKCPattern** PassThroughSource(AppFrame.HKCPattern** _Src)
    {
        return _Src;
    }

    internal static unsafe void FillRange2(AppFrame.HKCPattern** _First, AppFrame.HKCPattern** _Last, AppFrame.HKCPattern** _Val)
    {
        while (_First != _Last)
        {
            *_First = *_Val;
            _First++;
        }
    }

    internal static unsafe AppFrame.HKCPattern** CopyBackward(AppFrame.HKCPattern** _First, AppFrame.HKCPattern** _Last, AppFrame.HKCPattern** _Dest, std._Scalar_ptr_iterator_tag tag)
    {
        long count = _Last - _First;
        AppFrame.HKCPattern** start = _Dest - count;
        memmove(start, _First, (uint)(count * sizeof(AppFrame.HKCPattern*)));
        return start;
    }

    internal static unsafe void DestroyRange(AppFrame.HKCPattern** _First, AppFrame.HKCPattern** _Last, std.PatternAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    /// <summary>
    /// Returns null whatever the argument is.
    /// </summary>
    internal static unsafe AppFrame.HKCPattern** NullPointer(AppFrame.HKCPattern** value)
    {
        return null;
    }

    internal static unsafe void FillCount(AppFrame.HKCPattern** _First, uint _Count, AppFrame.HKCPattern** _Pval, std.PatternAllocator* allocator, AppFrame.HKCPattern** typeHint, std._Scalar_ptr_iterator_tag tag)
    {
        AppFrame.HKCPattern** slot = _First;
        for (uint remaining = _Count; remaining > 0u; remaining--)
        {
            *slot = *_Pval;
            slot++;
        }
    }

    internal static unsafe void ConstructValueAt(AppFrame.HKCPattern** _Ptr, AppFrame.HKCPattern** _Val)
    {
        void* place = _Ptr;
        AppFrame.HKCPattern** slot = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_Val;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(slot, place);
            }
        }
    }

    /// <summary>
    /// Returns 6 for every holder without reading it.
    /// </summary>
    internal static unsafe int GetDefaultCount(cv.MatHolder* holder)
    {
        return 6;
    }

    internal static unsafe AppFrame.HKCPattern** CopyRangeToEnd(AppFrame.HKCPattern** _First, AppFrame.HKCPattern** _Last, AppFrame.HKCPattern** _Dest, std.PatternAllocator* allocator, AppFrame.HKCPattern** typeHint, std._Scalar_ptr_iterator_tag tag)
    {
        long count = _Last - _First;
        return (AppFrame.HKCPattern**)memmove(_Dest, _First, (uint)(count * sizeof(AppFrame.HKCPattern*))) + count;
    }

    internal static unsafe void FillCountAt(AppFrame.HKCPattern** _Dest, uint _Count, AppFrame.HKCPattern** _Val)
    {
        while (_Count > 0u)
        {
            *_Dest = *_Val;
            _Count--;
            _Dest++;
        }
    }

    internal static unsafe int GetMediaIndex(TelriTix.HKCMedia* media)
    {
        return media->_mediaType;
    }

    /// <summary>
    /// Returns an interior pointer at byte 28 of the image, not a copy of the matrix.
    /// </summary>
    internal static unsafe cv.Mat* GetImageMat(TelriTix.HKCImage* image)
    {
        return &image->_image;
    }

    internal static unsafe std.StringAllocatorTag* PassThroughCo(std.StringAllocatorTag* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Allocator tags carry no state, so any two compare equal here and IsLessThan never orders one
    /// before the other.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqualTo(std.StringAllocatorTag* left, std.StringAllocatorTag* right)
    {
        return true;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLessThan(std.StringAllocatorTag* _Left, std.StringAllocatorTag* _Right)
    {
        return false;
    }

    /// <summary>
    /// The string argument is ignored, and only the allocator pointer passes through.
    /// </summary>
    internal static unsafe std.StringAllocatorTag* SelectSecond(std.ByteString* text, std.StringAllocatorTag* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Delegates to the four-argument overload with offset 0 and count uint.MaxValue. CopyString
    /// makes the same call.
    /// </summary>
    internal static unsafe std.ByteString* AssignString(std.ByteString* text, std.ByteString* _Right)
    {
        return AssignString(text, _Right, 0u, uint.MaxValue);
    }

    internal static unsafe std.ByteString* CopyString(std.ByteString* text, std.ByteString* _Right)
    {
        return AssignString(text, _Right, 0u, uint.MaxValue);
    }

    /// <summary>
    /// Moves the contents of _Right into text, then leaves _Right as an empty inline string.
    /// </summary>
    internal static unsafe std.ByteString* MoveStringAssign(std.ByteString* text, std.ByteString* _Right)
    {
        // Without this check, moving a string onto itself would first release or clear the very
        // contents it is about to take.
        if (text != _Right)
        {
            // A heap buffer is freed only when _Myres says one is live. That is why text must
            // already be in a valid string state before this call.
            if (16u <= text->_Myres)
            {
                delete(text->_Bx._Ptr);
            }
            text->_Myres = 15u;
            text->_Mysize = 0u;
            text->_Bx._Buf[0] = 0;
            // A short source is copied byte by byte into the inline buffer. A long source hands
            // its heap pointer over, so no characters are copied.
            if (_Right->_Myres < 16u)
            {
                // Copying starts at offset 0, where the inline buffer lives. For a 5-character
                // source, 6 bytes move, including the terminator.
                memmove(text, _Right, _Right->_Mysize + 1u);
            }
            else
            {
                text->_Bx._Ptr = _Right->_Bx._Ptr;
                // Nulling the source pointer keeps _Right from still referring to the buffer that
                // text now owns.
                _Right->_Bx._Ptr = null;
            }
            text->_Mysize = _Right->_Mysize;
            text->_Myres = _Right->_Myres;
            // Resetting _Right to the empty inline state means its later release finds _Myres
            // below 16 and frees nothing.
            _Right->_Myres = 15u;
            _Right->_Mysize = 0u;
            _Right->_Bx._Buf[0] = 0;
        }
        return text;
    }

    internal static unsafe std.ByteString* PassThroughString(std.ByteString* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// text is set to the empty inline state before the move so that MoveStringAssign's capacity
    /// check does not act on uninitialized bytes.
    /// </summary>
    internal static unsafe std.ByteString* MoveStringConstruct(std.ByteString* text, std.ByteString* _Right)
    {
        text->_Myres = 15u;
        text->_Mysize = 0u;
        text->_Bx._Buf[0] = 0;
        MoveStringAssign(text, _Right);
        return text;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryOpenMedia(TelriTix.HKCMediaIO* io, TelriTix.HKCMedia* media, std.ByteString* path, TelriTix.HKCIOParam* param)
    {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TrySeekMediaIndex(TelriTix.HKCMediaIO* io, TelriTix.HKCMedia* media, int index, TelriTix.HKCIOParam* param)
    {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryOpenMediaPath(TelriTix.HKCMediaIO* io, TelriTix.HKCMedia* media, std.ByteString* path, TelriTix.HKCIOParam* param)
    {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryReadFrame(TelriTix.HKCMediaIO* io, cv.Mat* frame)
    {
        return false;
    }

    /// <summary>
    /// Maps _r1Val from the range [_r1Min, _r1Max] into [_r2Min, _r2Max]. For 5 in [0, 10] mapped
    /// to [100, 200], 5 × 100 / 10 + 100 = 150.
    /// </summary>
    internal static double RescaleValue(double _r1Val, double _r1Min, double _r1Max, double _r2Min, double _r2Max)
    {
        double scaled = System.Math.Abs(_r1Val - _r1Min) * System.Math.Abs(_r2Max - _r2Min);
        // Because absolute values are taken, -5 in [0, 10] also maps to 150, and a reversed target
        // range of 200 to 100 yields 250. When _r1Max equals _r1Min, the double division gives
        // infinity, or NaN when _r1Val also equals _r1Min.
        return scaled / System.Math.Abs(_r1Max - _r1Min) + _r2Min;
    }

    /// <summary>
    /// Passes all eight parameter fields, plus the images, mask and output map, straight through to
    /// MeanSsim and returns its result.
    /// </summary>
    internal static unsafe double ComputeSsim(cv.Mat* src1, cv.Mat* src2, HKCV.NFSSIM.NFParam* param, cv.Mat* mask, cv.Mat* ssim_map)
    {
        return MeanSsim(src1, src2, param->dimension, param->maxpixel, mask, param->K1, param->K2, param->L, param->levels, param->window_size, param->window_sigma, ssim_map);
    }

    /// <summary>
    /// Overwrites every field with fixed defaults and returns the same pointer so that it can be
    /// used inline.
    /// </summary>
    internal static unsafe HKCV.NFSSIM.NFParam* InitSsimParams(HKCV.NFSSIM.NFParam* param)
    {
        param->dimension = 0;
        param->maxpixel = 82;
        param->K1 = 0.01;
        param->K2 = 0.03;
        param->L = 255;
        param->levels = 256;
        param->window_size = 11;
        param->window_sigma = 1.5;
        return param;
    }

    /// <summary>
    /// Appends a copy of *_Val. _Val may point inside this vector.
    /// </summary>
    internal static unsafe void AppendInt(std.IntVector* range, int* _Val)
    {
        int** bounds = (int**)range;
        int* source;
        if (_Val < bounds[1] && bounds[0] <= _Val)
        {
            // The offset is recorded before ReserveVector, and the source is rebuilt afterwards
            // from the begin pointer read again through bounds. The copy therefore follows the
            // element if the buffer's address changes. For example, with [4, 7] and _Val pointing
            // at the 7, the index is 1 and the value is read at the new begin + 1.
            long index = _Val - bounds[0];
            if (bounds[1] == bounds[2])
            {
                ReserveVector(range, 1u);
            }
            source = bounds[0] + index;
        }
        else
        {
            if (bounds[1] == bounds[2])
            {
                ReserveVector(range, 1u);
            }
            source = _Val;
        }
        // The slot is read after any reserve, so it lies in the current buffer.
        int* slot = bounds[1];
        bool constructed = false;
        try
        {
            if (slot != null)
            {
                *slot = *source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(slot, slot);
            }
        }
        // The end pointer advances only after a successful copy. If the copy throws, the size
        // stays unchanged.
        bounds[1] = bounds[1] + 1;
    }

    /// <summary>
    /// True only for an address among the stored elements, from first up to but not including last.
    /// The AppendInt family uses the same test to detect self-references.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsInRange(std.IntVector* range, int* _Ptr)
    {
        int** bounds = (int**)range;
        return _Ptr < bounds[1] && bounds[0] <= _Ptr;
    }

    internal static unsafe void RemoveRange(std.IntVector* range, int* first, int* last)
    {
    }

    /// <summary>
    /// Capacity counts allocated slots, from begin to the end of storage, not the stored elements.
    /// </summary>
    internal static unsafe uint GetCapacity(std.IntVector* range)
    {
        int** bounds = (int**)range;
        return (uint)(bounds[2] - bounds[0]);
    }

    internal static unsafe uint GetVectorSize(std.IntVector* range)
    {
        int** bounds = (int**)range;
        return (uint)(bounds[1] - bounds[0]);
    }

    internal static unsafe uint GetVectorMaxSize(std.IntVector* range)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Applies the same one-and-a-half growth rule and limit guard as CalculateGrowth, measured on
    /// this int vector's capacity.
    /// </summary>
    internal static unsafe uint CalculateVectorGrowth(std.IntVector* range, uint _Count)
    {
        int** bounds = (int**)range;
        uint capacity = (uint)(bounds[2] - bounds[0]);
        uint half = capacity >> 1;
        uint growth;
        if (1073741823u - half < capacity)
        {
            growth = 0u;
        }
        else
        {
            growth = half + capacity;
        }
        if (growth < _Count)
        {
            growth = _Count;
        }
        return growth;
    }

    internal static unsafe int* AllocateInts(std.IntAllocator* allocator, uint _Count)
    {
        return AllocateIntArray(_Count, null);
    }

    internal static unsafe uint GetIntMaxAllocSize(std.IntAllocator* allocator)
    {
        return 1073741823u;
    }

    internal static unsafe int* PassThroughInt(int* _Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructInt(std.IntAllocator* _Alval, int* _Pdest, int* _Src)
    {
        int* slot = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                *_Pdest = *_Src;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(slot, _Pdest);
            }
        }
    }

    /// <summary>
    /// Moves the ints with memmove and returns the address just past the last one written.
    /// </summary>
    internal static unsafe int* CopyIntsToEnd(std.IntVector* range, int* _First, int* _Last, int* _Ptr)
    {
        long count = _Last - _First;
        return (int*)memmove(_Ptr, _First, (uint)(count * sizeof(int))) + count;
    }

    internal static unsafe void ConstructIntValue(std.IntAllocator* allocator, int* _Ptr, int* _Val)
    {
        int* slot = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_Val;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(slot, _Ptr);
            }
        }
    }

    internal static unsafe int* CopyInts(int* _First, int* _Last, int* _Dest, std.IntAllocator* _Al)
    {
        long count = _Last - _First;
        return (int*)memmove(_Dest, _First, (uint)(count * sizeof(int))) + count;
    }

    internal static unsafe int* NullIntPointer(int* value)
    {
        return null;
    }

    internal static unsafe int* CopyIntsToEnd(int* _First, int* _Last, int* _Dest, std.IntAllocator* allocator, int* typeHint, std._Scalar_ptr_iterator_tag tag)
    {
        long count = _Last - _First;
        return (int*)memmove(_Dest, _First, (uint)(count * sizeof(int))) + count;
    }

    /// <summary>
    /// Copies only the rectangle's extent into the caller's struct and returns that struct.
    /// </summary>
    internal static unsafe cv.IntSize* GetRectSize(cv.IntRect* rect, cv.IntSize* size)
    {
        size->width = rect->width;
        size->height = rect->height;
        return size;
    }

    internal static unsafe void DestroyInts(int* _First, int* _Last, std.IntAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    internal static unsafe std._Scalar_ptr_iterator_tag GetIntIteratorTag(int* first, int* last)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    internal static unsafe void DestroyInts(int* _First, int* _Last, std.IntAllocator* _Al)
    {
    }

    internal static unsafe void ReleaseIntRange(std.IntVector* range, int* _First, int* _Last)
    {
    }

    internal static unsafe void DeallocateInts(std.IntAllocator* allocator, int* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// When storage exists, OrphanAll runs on the container before the buffer is deleted.
    /// </summary>
    internal static unsafe void ReleaseStorage(std.IntVector* range)
    {
        int** bounds = (int**)range;
        if (bounds[0] != null)
        {
            OrphanAll((std._Container_base0*)range);
            delete(bounds[0]);
        }
        // All three pointers are nulled even when nothing was freed. A second call therefore sees
        // null and deletes nothing.
        bounds[0] = null;
        bounds[1] = null;
        bounds[2] = null;
    }

    /// <summary>
    /// This has the same body as ReleaseStorage.
    /// </summary>
    internal static unsafe void ResetStorage(std.IntVector* range)
    {
        int** bounds = (int**)range;
        if (bounds[0] != null)
        {
            OrphanAll((std._Container_base0*)range);
            delete(bounds[0]);
        }
        bounds[0] = null;
        bounds[1] = null;
        bounds[2] = null;
    }

    internal static unsafe std.IntAllocator* CopyAllocator(std.IntAllocator* target, std.IntAllocator* source)
    {
        return target;
    }

    internal static unsafe std.IntVectorBase* InitVectorBase(std.IntVectorBase* vector, std.IntAllocator* _Al)
    {
        vector->_Myfirst = null;
        vector->_Mylast = null;
        vector->_Myend = null;
        return vector;
    }

    internal static unsafe std.IntAllocator* PassThroughAllocator(std.IntAllocator* allocator)
    {
        return allocator;
    }

    internal static unsafe void ReleaseVectorBase(std.IntVectorBase* vector)
    {
    }

    /// <summary>
    /// Sets the three pointer slots to null, which is the empty, unallocated state that the size,
    /// capacity and release helpers expect.
    /// </summary>
    internal static unsafe std.IntVector* InitVector(std.IntVector* range)
    {
        int** bounds = (int**)range;
        bounds[0] = null;
        bounds[1] = null;
        bounds[2] = null;
        return range;
    }

    /// <summary>
    /// Grows the extent in place. For example, a 10 × 5 rectangle plus a size of 3 × 4 becomes 13 ×
    /// 9, and its origin does not move.
    /// </summary>
    internal static unsafe cv.IntRect* AddSize(cv.IntRect* rect, cv.IntSize* size)
    {
        rect->width += size->width;
        rect->height += size->height;
        return rect;
    }

    /// <summary>
    /// Shifts the origin back by the offset. For example, (1, 2) minus (2, 1) gives (-1, 1), and
    /// the extent stays unchanged.
    /// </summary>
    internal static unsafe cv.IntRect* SubtractPoint(cv.IntRect* rect, cv.IntOffset* offset)
    {
        rect->x -= offset->x;
        rect->y -= offset->y;
        return rect;
    }

    /// <summary>
    /// Scans for the zero terminator to find the length, then delegates to the pointer-and-length
    /// overload. "abc" passes 3, and an empty C string passes 0.
    /// </summary>
    internal static unsafe std.ByteString* AssignCString(std.ByteString* text, sbyte* _Ptr)
    {
        sbyte* end = _Ptr;
        while (*end != 0)
        {
            end++;
        }
        return AssignString(text, _Ptr, (uint)(end - _Ptr));
    }

    /// <summary>
    /// Writes the empty inline state directly and releases no heap buffer. MoveStringConstruct
    /// performs the same three writes before a move.
    /// </summary>
    internal static unsafe std.ByteString* ClearString(std.ByteString* text)
    {
        text->_Myres = 15u;
        text->_Mysize = 0u;
        text->_Bx._Buf[0] = 0;
        return text;
    }

    /// <summary>
    /// The comparison is strict, so equal priorities return false and neither record outranks the
    /// other. Sorting with this comparer puts higher priorities first.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsHigherPriority(AppFrame.HKCCodeWord.Priority_GreatThan* comparer, AppFrame.HKCCodeWord* _lhs, AppFrame.HKCCodeWord* _rhs)
    {
        return _lhs->_priority > _rhs->_priority;
    }

    /// <summary>
    /// The score is exp(-SigmaM × distance) × WeightR × match. With SigmaM 2, distance 0.5 and
    /// WeightR 1, the decay is about 0.368. A matching pattern with energy 0.25 then scores about
    /// 0.276, and a non-matching one scores 0.368.
    /// </summary>
    internal static unsafe double ComputeRelEnergy(AppFrame.RelEnrgyLinear* model, AppFrame.HKCModule* _m, AppFrame.HKCPattern* _p, AppFrame.HKCOptmParam _param)
    {
        double match;
        // A pattern of this module is weighted by its distance from an energy of 1, so energy 1
        // scores 0. Patterns of other modules keep the full factor of 1.
        if (_m->_id == _p->_module)
        {
            match = System.Math.Abs(1d - _p->_energy);
        }
        else
        {
            match = 1d;
        }
        return System.Math.Exp(-(_param.SigmaM * _m->_distance)) * _param.WeightR * match;
    }

    /// <summary>
    /// Follows the same order as AppendInt: aliasing check, reserve when full, construct at the
    /// end, then advance.
    /// </summary>
    internal static unsafe void AppendMat(std.MatVector* vector, cv.Mat* _Val)
    {
        cv.Mat* source;
        if (_Val < vector->_Mylast && vector->_Myfirst <= _Val)
        {
            long index = _Val - vector->_Myfirst;
            if (vector->_Mylast == vector->_Myend)
            {
                ReserveVector(vector, 1u);
            }
            source = vector->_Myfirst + index;
        }
        else
        {
            if (vector->_Mylast == vector->_Myend)
            {
                ReserveVector(vector, 1u);
            }
            source = _Val;
        }
        cv.Mat* slot = vector->_Mylast;
        bool constructed = false;
        try
        {
            if (slot != null)
            {
                // The matrix is built with ConstructMat rather than a byte copy. If that call
                // throws, the finally block runs its delete and _Mylast is not advanced.
                ConstructMat(slot, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(slot, slot);
            }
        }
        vector->_Mylast++;
    }

    /// <summary>
    /// Passes the handle, reinterpreted as its base layout, to dgv.
    /// </summary>
    internal static unsafe void DisposeBoostBase(boost.ScopedHandle* handle)
    {
        dgv((boost.ScopedHandleBase*)handle);
    }

    internal static unsafe boost.detail.CountedRecord* ResetBoostDetail(boost.detail.CountedRecord* record)
    {
        record->count = 0u;
        return record;
    }

    /// <summary>
    /// Returns v unchanged, and the holder is not read.
    /// </summary>
    internal static unsafe uint PassThroughUint(boost.ValueHolder* holder, uint v)
    {
        return v;
    }

    internal static unsafe std.CodeWordPointerVector* InitPointerVector(std.CodeWordPointerVector* vector)
    {
        vector->_Myfirst = null;
        vector->_Mylast = null;
        vector->_Myend = null;
        return vector;
    }

    /// <summary>
    /// Frees the pointer array itself, not the code words it points to. All three fields end up
    /// null whether or not storage existed.
    /// </summary>
    internal static unsafe void ReleasePointerVector(std.CodeWordPointerVector* vector)
    {
        if (vector->_Myfirst != null)
        {
            OrphanAll((std._Container_base0*)vector);
            delete(vector->_Myfirst);
        }
        vector->_Myfirst = null;
        vector->_Mylast = null;
        vector->_Myend = null;
    }

    internal static unsafe std.CodeWordIterator* GetBegin(std.CodeWordPointerVector* vector, std.CodeWordIterator* result)
    {
        result->_Ptr = vector->_Myfirst;
        return result;
    }

    /// <summary>
    /// The result is one past the last element and must not be dereferenced.
    /// </summary>
    internal static unsafe std.CodeWordIterator* GetEnd(std.CodeWordPointerVector* vector, std.CodeWordIterator* result)
    {
        result->_Ptr = vector->_Mylast;
        return result;
    }

    internal static unsafe uint GetPointerVectorSize(std.CodeWordPointerVector* vector)
    {
        return (uint)(vector->_Mylast - vector->_Myfirst);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEmpty(std.CodeWordPointerVector* vector)
    {
        return vector->_Myfirst == vector->_Mylast;
    }

    /// <summary>
    /// There is no bounds check, so callers must keep _Pos below GetPointerVectorSize. The result
    /// is the slot's address, not the code word.
    /// </summary>
    internal static unsafe AppFrame.HKCCodeWord** GetCodeWordAt(std.CodeWordPointerVector* vector, uint _Pos)
    {
        return vector->_Myfirst + _Pos;
    }

    /// <summary>
    /// Follows the same order as AppendInt. The index is taken before any reserve, so a _Val that
    /// points into this vector is reread from the current storage.
    /// </summary>
    internal static unsafe void AppendCodeWord(std.CodeWordPointerVector* vector, AppFrame.HKCCodeWord** _Val)
    {
        AppFrame.HKCCodeWord** source;
        if (_Val < vector->_Mylast && vector->_Myfirst <= _Val)
        {
            long index = _Val - vector->_Myfirst;
            if (vector->_Mylast == vector->_Myend)
            {
                ReserveVector(vector, 1u);
            }
            source = vector->_Myfirst + index;
        }
        else
        {
            if (vector->_Mylast == vector->_Myend)
            {
                ReserveVector(vector, 1u);
            }
            source = _Val;
        }
        AppFrame.HKCCodeWord** slot = vector->_Mylast;
        bool constructed = false;
        try
        {
            if (slot != null)
            {
                *slot = *source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(slot, slot);
            }
        }
        vector->_Mylast++;
    }

    internal static unsafe std.BlockConstIterator* GetBlockBegin(std.BlockPointerVector* vector, std.BlockConstIterator* result)
    {
        result->_Ptr = vector->_Myfirst;
        return result;
    }

    internal static unsafe std.BlockConstIterator* GetBlockEnd(std.BlockPointerVector* vector, std.BlockConstIterator* result)
    {
        result->_Ptr = vector->_Mylast;
        return result;
    }

    /// <summary>
    /// There is no bounds check here either, so _Pos must be below the number of stored blocks.
    /// </summary>
    internal static unsafe AppFrame.HKCRSBlock** GetBlockAt(std.BlockPointerVector* vector, uint _Pos)
    {
        return vector->_Myfirst + _Pos;
    }

    /// <summary>
    /// Returns the slot address held by the iterator, not the block it points to.
    /// </summary>
    internal static unsafe AppFrame.HKCRSBlock** GetBlockValue(std.BlockConstIterator* iterator)
    {
        return iterator->_Ptr;
    }
}
