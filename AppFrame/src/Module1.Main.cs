/*
 * Provides the low-level helpers behind 32-bit vectors of module, code-word and RS-block pointers,
 * along with some vertex and pattern buffers, and holds the program's entry point. Each vector is
 * three 4-byte words: the buffer start, the end of the used elements, and the end of the allocated
 * capacity. Size and capacity are differences of these words, and the release routines free the
 * buffer and then zero all three. Copy and fill helpers move 4-byte slots with memmove or simple
 * loops and return the new end (or the start, for backward copies) so callers can chain the next
 * step. Main runs a Windows Forms message loop on Form1, and the remaining helpers reset or expose
 * fields of native image, grab-cut, random and point structures at fixed byte offsets.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns true only when _Ptr lies in the half-open range from the start word (offset 0) up to
    /// the used-end word (offset 4). A pointer equal to the used end counts as out of bounds, so an
    /// end iterator fails the check. All three values are compared as unsigned, so addresses above
    /// the signed 32-bit range still order correctly.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIteratorInBounds(std.ModuleVector* vector, AppFrame.HKCModule** _Ptr)
    {
        return (uint)_Ptr < (uint)*(int*)((byte*)vector + 4) && (uint)*(int*)vector <= (uint)_Ptr;
    }

    /// <summary>
    /// Calls OrphanAll on the container and deletes the buffer only when the start word is
    /// non-null, then zeros start, used end and capacity end unconditionally. After that, size and
    /// capacity both read as 0, and a second call sees a null start and skips the delete.
    /// </summary>
    internal static unsafe void ReleaseVectorStorage(std.ModuleVector* vector)
    {
        if (*(int*)vector != 0)
        {
            Module1.OrphanAll((std._Container_base0*)vector);
            Module1.delete((void*)*(int*)vector);
        }
        *(int*)vector = 0;
        *(int*)((byte*)vector + 4) = 0;
        *(int*)((byte*)vector + 8) = 0;
    }

    internal static unsafe void CheckRange(std.ModuleVector* vector, AppFrame.HKCModule** first, AppFrame.HKCModule** last)
    {
    }

    /// <summary>
    /// Puts the storage into the empty state with all three pointer words null and returns it so
    /// construction can be chained; the allocator argument is never read.
    /// </summary>
    internal static unsafe std.ModuleVectorStorage* InitVectorStorage(std.ModuleVectorStorage* storage, std.ModuleAllocator* _Al)
    {
        *(int*)storage = 0;
        *(int*)((byte*)storage + 4) = 0;
        *(int*)((byte*)storage + 8) = 0;
        return storage;
    }

    internal static unsafe void DisposeVectorStorage(std.ModuleVectorStorage* storage)
    {
    }

    internal static unsafe std.ModuleAllocator* ReturnAllocator(std.ModuleAllocator* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// The element count is the byte distance from start to used end shifted right by 2, one
    /// element per 4 bytes: a start of 0x1000 and a used end of 0x100C give 12 &gt;&gt; 2 = 3.
    /// </summary>
    internal static unsafe System.UInt32 GetElementCount(std.RSBlockVector* vector)
    {
        return (uint)(*(int*)((byte*)vector + 4) - *(int*)vector >> 2);
    }

    /// <summary>
    /// Uses the same arithmetic as the element count but against the capacity-end word at offset 8,
    /// so it reports allocated slots rather than used ones.
    /// </summary>
    internal static unsafe System.UInt32 GetCapacity(std.ModuleVector* vector)
    {
        return (uint)(*(int*)((byte*)vector + 8) - *(int*)vector >> 2);
    }

    /// <summary>
    /// This is a fixed upper bound on the element count: 1073741823 slots of 4 bytes come to
    /// 4294967292 bytes, which still fits in a 32-bit unsigned size. GetGrownCapacity tests against
    /// the same bound.
    /// </summary>
    internal static unsafe System.UInt32 GetMaxSize(std.ModuleVector* vector)
    {
        return 1073741823u;
    }

    internal static unsafe void ReleaseRange(std.ModuleVector* vector, AppFrame.HKCModule** _First, AppFrame.HKCModule** _Last)
    {
    }

    /// <summary>
    /// Proposes a new capacity for a vector that must hold _Count elements: grow the current
    /// capacity by half, or use _Count if that is larger. With capacity 10 and _Count 12, half is 5
    /// and grown is 15, so the result is 15. With capacity 10 and _Count 40 the result is 40.
    /// </summary>
    internal static unsafe System.UInt32 GetGrownCapacity(std.ModuleVector* vector, System.UInt32 _Count)
    {
        uint capacity = (uint)(*(int*)((byte*)vector + 8) - *(int*)vector >> 2);
        uint half = capacity >> 1;
        uint grown;
        // Tests whether capacity + half would pass the cap without computing the sum, which could
        // overflow. For capacity 1000000000, half is 500000000 and 1073741823 - 500000000 =
        // 573741823, which is less than capacity, so grown becomes 0 and the comparison below
        // makes the result exactly _Count. An empty vector also yields grown 0, so its first
        // growth is exactly _Count.
        if (1073741823u - half < capacity)
        {
            grown = 0u;
        }
        else
        {
            grown = half + capacity;
        }
        uint result = grown;
        if (grown < _Count)
        {
            result = _Count;
        }
        return result;
    }

    /// <summary>
    /// Frees the whole buffer with a single delete and never reads count, so the pointer passed in
    /// must be the one the allocation returned, not an interior one.
    /// </summary>
    internal static unsafe void DeallocateBuffer(std.ModuleAllocator* allocator, AppFrame.HKCModule** _Ptr, System.UInt32 count)
    {
        Module1.delete(_Ptr);
    }

    /// <summary>
    /// Copies the pointer value held in *_Pval into _Count consecutive 4-byte slots starting at
    /// _Ptr, then returns the address one past the last slot. The return value is computed as _Ptr
    /// + _Count*4 bytes rather than taken from the loop cursor, so with _Count 0 nothing is written
    /// and _Ptr itself comes back.
    /// </summary>
    internal static unsafe AppFrame.HKCCodeWord** FillCodeWords(std.CodeWordVector* vector, AppFrame.HKCCodeWord** _Ptr, System.UInt32 _Count, AppFrame.HKCCodeWord** _Pval)
    {
        uint remaining = _Count;
        AppFrame.HKCCodeWord** ptr = (AppFrame.HKCCodeWord**)_Ptr;
        // A do-while runs its body at least once, so this guard is what stops a zero count from
        // writing one slot and wrapping remaining around to uint.MaxValue.
        if (_Count > 0u)
        {
            do
            {
                *(int*)ptr = *(int*)_Pval;
                remaining -= 1u;
                ptr += 4 / sizeof(AppFrame.HKCCodeWord*);
            }
            while (remaining > 0u);
        }
        return (AppFrame.HKCCodeWord**)(_Count * 4u + (byte*)_Ptr);
    }

    /// <summary>
    /// Capacity of the RS-block vector, using the same layout as the module vector: (capacity end -
    /// start) &gt;&gt; 2.
    /// </summary>
    internal static unsafe System.UInt32 GetCapacity(std.RSBlockVector* vector)
    {
        return (uint)(*(int*)((byte*)vector + 8) - *(int*)vector >> 2);
    }

    /// <summary>
    /// Same element-count cap as the module vector, so the growth arithmetic for both kinds uses
    /// one bound.
    /// </summary>
    internal static unsafe System.UInt32 GetMaxSize(std.RSBlockVector* vector)
    {
        return 1073741823u;
    }

    internal static unsafe void ReleaseRange(std.RSBlockVector* vector, AppFrame.HKCRSBlock** _First, AppFrame.HKCRSBlock** _Last)
    {
    }

    /// <summary>
    /// Mirrors the module version: 1.5x growth, 0 when the sum would pass the cap, and never less
    /// than _Count. Capacity 4 with _Count 5 gives half 2 and grown 6, so the result is 6.
    /// </summary>
    internal static unsafe System.UInt32 GetGrownCapacity(std.RSBlockVector* vector, System.UInt32 _Count)
    {
        uint capacity = (uint)(*(int*)((byte*)vector + 8) - *(int*)vector >> 2);
        uint half = capacity >> 1;
        uint grown;
        if (1073741823u - half < capacity)
        {
            grown = 0u;
        }
        else
        {
            grown = half + capacity;
        }
        uint result = grown;
        if (grown < _Count)
        {
            result = _Count;
        }
        return result;
    }

    /// <summary>
    /// RS-block counterpart of FillCodeWords, with the same count-driven loop, the same zero-count
    /// guard and the same computed end pointer.
    /// </summary>
    internal static unsafe AppFrame.HKCRSBlock** FillRSBlocks(std.RSBlockVector* vector, AppFrame.HKCRSBlock** _Ptr, System.UInt32 _Count, AppFrame.HKCRSBlock** _Pval)
    {
        uint remaining = _Count;
        AppFrame.HKCRSBlock** ptr = (AppFrame.HKCRSBlock**)_Ptr;
        if (_Count > 0u)
        {
            do
            {
                *(int*)ptr = *(int*)_Pval;
                remaining -= 1u;
                ptr += 4 / sizeof(AppFrame.HKCRSBlock*);
            }
            while (remaining > 0u);
        }
        return (AppFrame.HKCRSBlock**)(_Count * 4u + (byte*)_Ptr);
    }

    internal static unsafe void ReleaseRangeRS(std.RSBlockVector* vector, AppFrame.HKCRSBlock** first, AppFrame.HKCRSBlock** last)
    {
    }

    /// <summary>
    /// Frees the RS-block buffer with one delete and ignores count, so it needs the pointer the
    /// allocation returned.
    /// </summary>
    internal static unsafe void DeallocateRSBuffer(std.RSBlockAllocator* allocator, AppFrame.HKCRSBlock** _Ptr, System.UInt32 count)
    {
        Module1.delete(_Ptr);
    }

    /// <summary>
    /// Passes null as the second argument to AllocateRSBlockArray; the allocator object itself is
    /// never consulted.
    /// </summary>
    internal static unsafe AppFrame.HKCRSBlock** AllocateRSBlocks(std.RSBlockAllocator* allocator, System.UInt32 _Count)
    {
        return Module1.AllocateRSBlockArray(_Count, null);
    }

    /// <summary>
    /// Moves the stored pointer by _Off elements of 4 bytes each: _Off 3 adds 12 bytes and _Off -2
    /// subtracts 8, since the shift is done on a signed int. The iterator itself is returned so
    /// calls can be chained.
    /// </summary>
    internal static unsafe std.IteratorCursor* AdvancePointer(std.IteratorCursor* iterator, System.Int32 _Off)
    {
        *(int*)iterator = *(int*)iterator + (_Off << 2);
        return iterator;
    }

    /// <summary>
    /// Same 4-byte stride as the other AdvancePointer overloads; only the iterator type differs.
    /// </summary>
    internal static unsafe std.CodeWordIterator* AdvancePointer(std.CodeWordIterator* iterator, System.Int32 _Off)
    {
        *(int*)iterator = *(int*)iterator + (_Off << 2);
        return iterator;
    }

    internal static unsafe std.RSBlockIterator* AdvancePointer(std.RSBlockIterator* iterator, System.Int32 _Off)
    {
        *(int*)iterator = *(int*)iterator + (_Off << 2);
        return iterator;
    }

    /// <summary>
    /// Module buffers come from AllocateModuleArray with a null second argument; the allocator
    /// pointer is ignored.
    /// </summary>
    internal static unsafe AppFrame.HKCModule** AllocateModules(std.ModuleAllocator* allocator, System.UInt32 _Count)
    {
        return Module1.AllocateModuleArray(_Count, null);
    }

    /// <summary>
    /// The allocator-level cap matches the vector-level GetMaxSize, so checks made at either level
    /// agree.
    /// </summary>
    internal static unsafe System.UInt32 GetMaxSize(std.ModuleAllocator* allocator)
    {
        return 1073741823u;
    }

    internal static unsafe System.UInt32 GetMaxSize(std.RSBlockAllocator* allocator)
    {
        return 1073741823u;
    }

    internal static unsafe std.ModuleIterator* AdvancePointer(std.ModuleIterator* iterator, System.Int32 _Off)
    {
        *(int*)iterator = *(int*)iterator + (_Off << 2);
        return iterator;
    }

    internal static unsafe std.CodeWordConstIterator* AdvancePointer(std.CodeWordConstIterator* iterator, System.Int32 _Off)
    {
        *(int*)iterator = *(int*)iterator + (_Off << 2);
        return iterator;
    }

    internal static unsafe std.RSBlockConstIterator* AdvancePointer(std.RSBlockConstIterator* iterator, System.Int32 _Off)
    {
        *(int*)iterator = *(int*)iterator + (_Off << 2);
        return iterator;
    }

    internal static unsafe AppFrame.HKCModule** ReturnPointer(AppFrame.HKCModule** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies the 4-byte pointer value at _Src into the slot at _Pdest when _Pdest is non-null. The
    /// constructed flag is set only after the copy, so the finally block calls the two-argument
    /// delete on the destination only if the copy threw; on the normal path nothing is freed.
    /// </summary>
    internal static unsafe void ConstructModuleWithRollback(std.ModuleAllocator* _Alval, AppFrame.HKCModule** _Pdest, AppFrame.HKCModule** _Src)
    {
        AppFrame.HKCModule** ptr = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                *(int*)_Pdest = *(int*)_Src;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(ptr, _Pdest);
            }
        }
    }

    /// <summary>
    /// Same guarded single-slot copy as ConstructModuleWithRollback, except that the destination is
    /// also held as an untyped pointer, and that pointer is what the rollback delete receives.
    /// </summary>
    internal static unsafe void ConstructModuleWithRollback2(std.ModuleAllocator* _Alval, AppFrame.HKCModule** _Pdest, AppFrame.HKCModule** _Src)
    {
        void* rawDest = _Pdest;
        AppFrame.HKCModule** ptr = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                *(int*)_Pdest = *(int*)_Src;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(ptr, rawDest);
            }
        }
    }

    /// <summary>
    /// Copies the pointers in [_First, _Last) to _Dest and returns the end of the copied range. The
    /// shift and multiply drop any trailing partial slot: a 10-byte span gives 10 &gt;&gt; 2 = 2
    /// slots, or 8 bytes. Because memmove tolerates overlap, this also works when shifting elements
    /// toward the start of the same buffer.
    /// </summary>
    internal static unsafe AppFrame.HKCModule** CopyModules(AppFrame.HKCModule** _First, AppFrame.HKCModule** _Last, AppFrame.HKCModule** _Dest)
    {
        uint byteCount = (uint)((byte*)_Last - (byte*)_First >> 2) * 4u;
        Module1.memmove(_Dest, _First, byteCount);
        return (AppFrame.HKCModule**)(byteCount + (byte*)_Dest);
    }

    internal static unsafe AppFrame.HKCCodeWord** CopyCodeWords(AppFrame.HKCCodeWord** _First, AppFrame.HKCCodeWord** _Last, AppFrame.HKCCodeWord** _Dest)
    {
        uint byteCount = (uint)((byte*)_Last - (byte*)_First >> 2) * 4u;
        Module1.memmove(_Dest, _First, byteCount);
        return (AppFrame.HKCCodeWord**)(byteCount + (byte*)_Dest);
    }

    internal static unsafe AppFrame.HKCCodeWord** ReturnPointer(AppFrame.HKCCodeWord** _Val)
    {
        return _Val;
    }

    internal static unsafe void FillCodeWordRange(AppFrame.HKCCodeWord** _First, AppFrame.HKCCodeWord** _Last, AppFrame.HKCCodeWord** _Val)
    {
        AppFrame.HKCCodeWord** ptr = _First;
        if (_First != _Last)
        {
            do
            {
                *(int*)ptr = *(int*)_Val;
                ptr += 4 / sizeof(AppFrame.HKCCodeWord*);
            }
            while (ptr != _Last);
        }
    }

    /// <summary>
    /// Copies [_First, _Last) so that the copy ends at _Dest and returns where it begins. With 3
    /// elements (12 bytes) and _Dest at D, the data lands in D-12..D and D-12 is returned. Because
    /// memmove tolerates overlap, this stays correct when shifting elements toward the end of the
    /// same buffer.
    /// </summary>
    internal static unsafe AppFrame.HKCCodeWord** CopyCodeWordsBackward(AppFrame.HKCCodeWord** _First, AppFrame.HKCCodeWord** _Last, AppFrame.HKCCodeWord** _Dest)
    {
        uint byteCount = (uint)((byte*)_Last - (byte*)_First >> 2) * 4u;
        AppFrame.HKCCodeWord** ptr = (AppFrame.HKCCodeWord**)((byte*)_Dest - byteCount);
        Module1.memmove(ptr, _First, byteCount);
        return ptr;
    }

    internal static unsafe AppFrame.HKCRSBlock** CopyRSBlocks(AppFrame.HKCRSBlock** _First, AppFrame.HKCRSBlock** _Last, AppFrame.HKCRSBlock** _Dest)
    {
        uint byteCount = (uint)((byte*)_Last - (byte*)_First >> 2) * 4u;
        Module1.memmove(_Dest, _First, byteCount);
        return (AppFrame.HKCRSBlock**)(byteCount + (byte*)_Dest);
    }

    internal static unsafe AppFrame.HKCRSBlock** ReturnPointer(AppFrame.HKCRSBlock** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The result is the pointer memmove returns, advanced by byteCount to the end of the copy; the
    /// vector argument is never read.
    /// </summary>
    internal static unsafe AppFrame.HKCRSBlock** CopyRSBlocksToPointer(std.RSBlockVector* vector, AppFrame.HKCRSBlock** _First, AppFrame.HKCRSBlock** _Last, AppFrame.HKCRSBlock** _Ptr)
    {
        uint byteCount = (uint)((byte*)_Last - (byte*)_First >> 2) * 4u;
        return (AppFrame.HKCRSBlock**)((byte*)Module1.memmove(_Ptr, _First, byteCount) + byteCount);
    }

    internal static unsafe AppFrame.HKCRSBlock** ReturnPointer2(AppFrame.HKCRSBlock** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Writes *_Val into every slot from _First up to but not including _Last. The loop stops only
    /// on exact equality with _Last, so _Last must be reachable from _First in 4-byte steps.
    /// </summary>
    internal static unsafe void FillRSBlockRange(AppFrame.HKCRSBlock** _First, AppFrame.HKCRSBlock** _Last, AppFrame.HKCRSBlock** _Val)
    {
        AppFrame.HKCRSBlock** ptr = _First;
        // Without this empty-range guard the do-while would write once and then walk past _Last.
        if (_First != _Last)
        {
            do
            {
                *(int*)ptr = *(int*)_Val;
                ptr += 4 / sizeof(AppFrame.HKCRSBlock*);
            }
            while (ptr != _Last);
        }
    }

    internal static unsafe AppFrame.HKCRSBlock** CopyRSBlocksBackward(AppFrame.HKCRSBlock** _First, AppFrame.HKCRSBlock** _Last, AppFrame.HKCRSBlock** _Dest)
    {
        uint byteCount = (uint)((byte*)_Last - (byte*)_First >> 2) * 4u;
        AppFrame.HKCRSBlock** ptr = (AppFrame.HKCRSBlock**)((byte*)_Dest - byteCount);
        Module1.memmove(ptr, _First, byteCount);
        return ptr;
    }

    /// <summary>
    /// Module version of CopyRSBlocksToPointer: the end of the copy is memmove's result plus
    /// byteCount.
    /// </summary>
    internal static unsafe AppFrame.HKCModule** CopyModulesToPointer(std.ModuleVector* vector, AppFrame.HKCModule** _First, AppFrame.HKCModule** _Last, AppFrame.HKCModule** _Ptr)
    {
        uint byteCount = (uint)((byte*)_Last - (byte*)_First >> 2) * 4u;
        return (AppFrame.HKCModule**)((byte*)Module1.memmove(_Ptr, _First, byteCount) + byteCount);
    }

    internal static unsafe void ReleaseModuleRange(AppFrame.HKCModule** _First, AppFrame.HKCModule** _Last, std.ModuleAllocator* _Al)
    {
    }

    /// <summary>
    /// Count-driven fill like FillCodeWords, but it returns nothing and never reads the allocator.
    /// </summary>
    internal static unsafe void FillCodeWordsN(AppFrame.HKCCodeWord** _First, System.UInt32 _Count, AppFrame.HKCCodeWord** _Pval, std.CodeWordAllocator* _Al)
    {
        uint remaining = _Count;
        AppFrame.HKCCodeWord** ptr = (AppFrame.HKCCodeWord**)_First;
        if (_Count > 0u)
        {
            do
            {
                *(int*)ptr = *(int*)_Pval;
                remaining -= 1u;
                ptr += 4 / sizeof(AppFrame.HKCCodeWord*);
            }
            while (remaining > 0u);
        }
    }

    internal static unsafe void ReleaseRSRange(AppFrame.HKCRSBlock** _First, AppFrame.HKCRSBlock** _Last, std.RSBlockAllocator* _Al)
    {
    }

    internal static unsafe void FillRSBlocksN(AppFrame.HKCRSBlock** _First, System.UInt32 _Count, AppFrame.HKCRSBlock** _Pval, std.RSBlockAllocator* _Al)
    {
        uint remaining = _Count;
        AppFrame.HKCRSBlock** ptr = (AppFrame.HKCRSBlock**)_First;
        if (_Count > 0u)
        {
            do
            {
                *(int*)ptr = *(int*)_Pval;
                remaining -= 1u;
                ptr += 4 / sizeof(AppFrame.HKCRSBlock*);
            }
            while (remaining > 0u);
        }
    }

    /// <summary>
    /// Destroys the code word's members and frees its memory only if bit 0 of flags is set, so one
    /// routine serves both in-place destruction and destroy-and-free. The pointer is returned
    /// either way; after a freeing call it must not be dereferenced.
    /// </summary>
    internal static unsafe void* DestroyCodeWord(AppFrame.HKCCodeWord* codeWord, System.UInt32 flags)
    {
        Module1.DestroyCodeWordMembers(codeWord);
        if ((flags & 1u) != 0u)
        {
            Module1.delete(codeWord);
        }
        return codeWord;
    }

    /// <summary>
    /// Overwrites the module's fields with fixed values: -1 in the int at 0 and in the ints from 12
    /// through 32, 0 in the ints at 4 and 8, and -1.0 in the double at 40. It then frees the object
    /// when bit 0 of flags is set, and returns the pointer in both cases.
    /// </summary>
    internal static unsafe void* DestroyModule(AppFrame.HKCModule* module, System.UInt32 flags)
    {
        *(int*)module = -1;
        *(int*)((byte*)module + 4) = 0;
        *(int*)((byte*)module + 4 + 4) = 0;
        *(int*)((byte*)module + 12) = -1;
        *(int*)((byte*)module + 16) = -1;
        *(int*)((byte*)module + 20) = -1;
        *(int*)((byte*)module + 24) = -1;
        *(int*)((byte*)module + 28) = -1;
        *(int*)((byte*)module + 32) = -1;
        *(double*)((byte*)module + 40) = -1.0;
        if ((flags & 1u) != 0u)
        {
            Module1.delete(module);
        }
        return module;
    }

    /// <summary>
    /// Another instance of the guarded single-slot copy: *_Val goes into *_Ptr when _Ptr is
    /// non-null, and the destination is deleted only if that copy threw.
    /// </summary>
    internal static unsafe void ConstructModuleWithRollback3(std.ModuleAllocator* allocator, AppFrame.HKCModule** _Ptr, AppFrame.HKCModule** _Val)
    {
        AppFrame.HKCModule** ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(int*)_Ptr = *(int*)_Val;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Resets the iterator's only word to null and returns the iterator; the other ZeroInitIterator
    /// overloads do the same for their own iterator types.
    /// </summary>
    internal static unsafe std.IteratorCursor* ZeroInitIterator(std.IteratorCursor* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    internal static unsafe std.CodeWordIterator* ZeroInitIterator(std.CodeWordIterator* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    internal static unsafe std.RSBlockIterator* ZeroInitIterator(std.RSBlockIterator* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    internal static unsafe std.ModuleIterator* ZeroInitIterator(std.ModuleIterator* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    internal static unsafe std.CodeWordConstIterator* ZeroInitIterator(std.CodeWordConstIterator* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    internal static unsafe std.RSBlockConstIterator* ZeroInitIterator(std.RSBlockConstIterator* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    internal static unsafe AppFrame.HKCModule** NullModulePointer(AppFrame.HKCModule** pointer)
    {
        return null;
    }

    /// <summary>
    /// The returned tag carries no data. It is the value the tagged overloads below accept as their
    /// last argument, and each of those takes the memmove or plain-loop path.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag GetIteratorTag(AppFrame.HKCModule** first, AppFrame.HKCModule** last)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    internal static unsafe AppFrame.HKCModule** ReturnPointer2(AppFrame.HKCModule** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructModuleWithRollback4(std.ModuleAllocator* allocator, AppFrame.HKCModule** _Ptr, AppFrame.HKCModule** _Val)
    {
        AppFrame.HKCModule** ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(int*)_Ptr = *(int*)_Val;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(ptr, _Ptr);
            }
        }
    }

    internal static unsafe AppFrame.HKCModule** ReturnPointer3(AppFrame.HKCModule** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Has the same body as the three-argument CopyModules; the tag serves only to select this
    /// overload.
    /// </summary>
    internal static unsafe AppFrame.HKCModule** CopyModules(AppFrame.HKCModule** _First, AppFrame.HKCModule** _Last, AppFrame.HKCModule** _Dest, std._Scalar_ptr_iterator_tag tag)
    {
        uint byteCount = (uint)((byte*)_Last - (byte*)_First >> 2) * 4u;
        Module1.memmove(_Dest, _First, byteCount);
        return (AppFrame.HKCModule**)(byteCount + (byte*)_Dest);
    }

    internal static unsafe AppFrame.HKCCodeWord** CopyCodeWords(AppFrame.HKCCodeWord** _First, AppFrame.HKCCodeWord** _Last, AppFrame.HKCCodeWord** _Dest, std._Scalar_ptr_iterator_tag tag)
    {
        uint byteCount = (uint)((byte*)_Last - (byte*)_First >> 2) * 4u;
        Module1.memmove(_Dest, _First, byteCount);
        return (AppFrame.HKCCodeWord**)(byteCount + (byte*)_Dest);
    }

    /// <summary>
    /// Works like FillCodeWordRange but advances _First itself instead of a local copy, with the
    /// same empty-range guard.
    /// </summary>
    internal static unsafe void FillCodeWordRange2(AppFrame.HKCCodeWord** _First, AppFrame.HKCCodeWord** _Last, AppFrame.HKCCodeWord** _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *(int*)_First = *(int*)_Val;
                _First += 4 / sizeof(AppFrame.HKCCodeWord*);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Tagged form of CopyCodeWordsBackward: the copy ends at _Dest and its start is returned.
    /// </summary>
    internal static unsafe AppFrame.HKCCodeWord** CopyCodeWordsBackward(AppFrame.HKCCodeWord** _First, AppFrame.HKCCodeWord** _Last, AppFrame.HKCCodeWord** _Dest, std._Scalar_ptr_iterator_tag tag)
    {
        uint byteCount = (uint)((byte*)_Last - (byte*)_First >> 2) * 4u;
        AppFrame.HKCCodeWord** ptr = (AppFrame.HKCCodeWord**)((byte*)_Dest - byteCount);
        Module1.memmove(ptr, _First, byteCount);
        return ptr;
    }

    internal static unsafe std._Scalar_ptr_iterator_tag GetIteratorTag(AppFrame.HKCRSBlock** first, AppFrame.HKCRSBlock** last)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Tagged forward RS-block copy, returning _Dest plus the bytes copied.
    /// </summary>
    internal static unsafe AppFrame.HKCRSBlock** CopyRSBlocks(AppFrame.HKCRSBlock** _First, AppFrame.HKCRSBlock** _Last, AppFrame.HKCRSBlock** _Dest, std._Scalar_ptr_iterator_tag tag)
    {
        uint byteCount = (uint)((byte*)_Last - (byte*)_First >> 2) * 4u;
        Module1.memmove(_Dest, _First, byteCount);
        return (AppFrame.HKCRSBlock**)(byteCount + (byte*)_Dest);
    }

    /// <summary>
    /// Forward RS-block copy that returns memmove's result plus byteCount; the allocator is never
    /// read.
    /// </summary>
    internal static unsafe AppFrame.HKCRSBlock** CopyRSBlocksAllocator(AppFrame.HKCRSBlock** _First, AppFrame.HKCRSBlock** _Last, AppFrame.HKCRSBlock** _Dest, std.RSBlockAllocator* _Al)
    {
        uint byteCount = (uint)((byte*)_Last - (byte*)_First >> 2) * 4u;
        return (AppFrame.HKCRSBlock**)((byte*)Module1.memmove(_Dest, _First, byteCount) + byteCount);
    }

    internal static unsafe AppFrame.HKCRSBlock** ReturnPointer3(AppFrame.HKCRSBlock** _Src)
    {
        return _Src;
    }

    internal static unsafe void FillRSBlockRange2(AppFrame.HKCRSBlock** _First, AppFrame.HKCRSBlock** _Last, AppFrame.HKCRSBlock** _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *(int*)_First = *(int*)_Val;
                _First += 4 / sizeof(AppFrame.HKCRSBlock*);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Tagged backward RS-block copy: the data is placed so that it ends at _Dest, and its start is
    /// returned.
    /// </summary>
    internal static unsafe AppFrame.HKCRSBlock** CopyRSBlocksBackward(AppFrame.HKCRSBlock** _First, AppFrame.HKCRSBlock** _Last, AppFrame.HKCRSBlock** _Dest, std._Scalar_ptr_iterator_tag tag)
    {
        uint byteCount = (uint)((byte*)_Last - (byte*)_First >> 2) * 4u;
        AppFrame.HKCRSBlock** ptr = (AppFrame.HKCRSBlock**)((byte*)_Dest - byteCount);
        Module1.memmove(ptr, _First, byteCount);
        return ptr;
    }

    /// <summary>
    /// Module counterpart of CopyRSBlocksAllocator; only the three range pointers are used.
    /// </summary>
    internal static unsafe AppFrame.HKCModule** CopyModulesAllocator(AppFrame.HKCModule** _First, AppFrame.HKCModule** _Last, AppFrame.HKCModule** _Dest, std.ModuleAllocator* _Al)
    {
        uint byteCount = (uint)((byte*)_Last - (byte*)_First >> 2) * 4u;
        return (AppFrame.HKCModule**)((byte*)Module1.memmove(_Dest, _First, byteCount) + byteCount);
    }

    internal static unsafe void ReleaseModuleRange(AppFrame.HKCModule** _First, AppFrame.HKCModule** _Last, std.ModuleAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    /// <summary>
    /// Fills _Count code-word slots with *_Pval. The allocator, typeHint and tag are never read;
    /// only _First, _Count and the value at _Pval matter.
    /// </summary>
    internal static unsafe void FillCodeWordsN(AppFrame.HKCCodeWord** _First, System.UInt32 _Count, AppFrame.HKCCodeWord** _Pval, std.CodeWordAllocator* allocator, AppFrame.HKCCodeWord** typeHint, std._Scalar_ptr_iterator_tag tag)
    {
        uint remaining = _Count;
        AppFrame.HKCCodeWord** ptr = (AppFrame.HKCCodeWord**)_First;
        if (_Count > 0u)
        {
            do
            {
                *(int*)ptr = *(int*)_Pval;
                remaining -= 1u;
                ptr += 4 / sizeof(AppFrame.HKCCodeWord*);
            }
            while (remaining > 0u);
        }
    }

    internal static unsafe void ReleaseRSRange(AppFrame.HKCRSBlock** _First, AppFrame.HKCRSBlock** _Last, std.RSBlockAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    internal static unsafe AppFrame.HKCRSBlock** NullRSPointer(AppFrame.HKCRSBlock** pointer)
    {
        return null;
    }

    /// <summary>
    /// RS-block counterpart of the tagged code-word fill: only _First, _Count and *_Pval are used.
    /// </summary>
    internal static unsafe void FillRSBlocksN(AppFrame.HKCRSBlock** _First, System.UInt32 _Count, AppFrame.HKCRSBlock** _Pval, std.RSBlockAllocator* allocator, AppFrame.HKCRSBlock** typeHint, std._Scalar_ptr_iterator_tag tag)
    {
        uint remaining = _Count;
        AppFrame.HKCRSBlock** ptr = (AppFrame.HKCRSBlock**)_First;
        if (_Count > 0u)
        {
            do
            {
                *(int*)ptr = *(int*)_Pval;
                remaining -= 1u;
                ptr += 4 / sizeof(AppFrame.HKCRSBlock*);
            }
            while (remaining > 0u);
        }
    }

    /// <summary>
    /// Allocator-free form of the guarded single-slot copy; the rollback deletes through the
    /// untyped copy of the destination.
    /// </summary>
    internal static unsafe void ConstructModuleWithRollback(AppFrame.HKCModule** _Ptr, AppFrame.HKCModule** _Val)
    {
        void* rawDest = _Ptr;
        AppFrame.HKCModule** ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(int*)_Ptr = *(int*)_Val;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(ptr, rawDest);
            }
        }
    }

    /// <summary>
    /// Fills _Count module slots with *_Val, advancing _Dest and decrementing _Count in place. The
    /// guard stops a zero count from writing one slot and wrapping _Count around.
    /// </summary>
    internal static unsafe void FillModules(AppFrame.HKCModule** _Dest, System.UInt32 _Count, AppFrame.HKCModule** _Val)
    {
        if (_Count > 0u)
        {
            do
            {
                *(int*)_Dest = *(int*)_Val;
                _Count -= 1u;
                _Dest += 4 / sizeof(AppFrame.HKCModule*);
            }
            while (_Count > 0u);
        }
    }

    /// <summary>
    /// Tagged RS-block copy in which only the three range pointers matter; the result is memmove's
    /// return plus byteCount.
    /// </summary>
    internal static unsafe AppFrame.HKCRSBlock** CopyRSBlocksTagged(AppFrame.HKCRSBlock** _First, AppFrame.HKCRSBlock** _Last, AppFrame.HKCRSBlock** _Dest, std.RSBlockAllocator* allocator, AppFrame.HKCRSBlock** typeHint, std._Scalar_ptr_iterator_tag tag)
    {
        uint byteCount = (uint)((byte*)_Last - (byte*)_First >> 2) * 4u;
        return (AppFrame.HKCRSBlock**)((byte*)Module1.memmove(_Dest, _First, byteCount) + byteCount);
    }

    /// <summary>
    /// Tagged module copy with the same end-pointer calculation; the allocator, typeHint and tag
    /// are never read.
    /// </summary>
    internal static unsafe AppFrame.HKCModule** CopyModulesTagged(AppFrame.HKCModule** _First, AppFrame.HKCModule** _Last, AppFrame.HKCModule** _Dest, std.ModuleAllocator* allocator, AppFrame.HKCModule** typeHint, std._Scalar_ptr_iterator_tag tag)
    {
        uint byteCount = (uint)((byte*)_Last - (byte*)_First >> 2) * 4u;
        return (AppFrame.HKCModule**)((byte*)Module1.memmove(_Dest, _First, byteCount) + byteCount);
    }

    /// <summary>
    /// Code-word fill that mutates its own _Dest and _Count parameters; it has the same zero-count
    /// guard and returns nothing.
    /// </summary>
    internal static unsafe void FillCodeWords(AppFrame.HKCCodeWord** _Dest, System.UInt32 _Count, AppFrame.HKCCodeWord** _Val)
    {
        if (_Count > 0u)
        {
            do
            {
                *(int*)_Dest = *(int*)_Val;
                _Count -= 1u;
                _Dest += 4 / sizeof(AppFrame.HKCCodeWord*);
            }
            while (_Count > 0u);
        }
    }

    /// <summary>
    /// RS-block fill with the same in-place cursor and zero-count guard as FillCodeWords.
    /// </summary>
    internal static unsafe void FillRSBlocks(AppFrame.HKCRSBlock** _Dest, System.UInt32 _Count, AppFrame.HKCRSBlock** _Val)
    {
        if (_Count > 0u)
        {
            do
            {
                *(int*)_Dest = *(int*)_Val;
                _Count -= 1u;
                _Dest += 4 / sizeof(AppFrame.HKCRSBlock*);
            }
            while (_Count > 0u);
        }
    }

    /// <summary>
    /// Reads the 32-bit int at byte 16 of the string object as its size; no other field is
    /// consulted.
    /// </summary>
    internal static unsafe System.UInt32 GetStringSize(std.ByteString* text)
    {
        return (uint)(*(int*)((byte*)text + 16));
    }

    /// <summary>
    /// Delegates to MoveStringAssign and passes its result straight back.
    /// </summary>
    internal static unsafe std.ByteString* MoveFrom(std.ByteString* _this, std.ByteString* _Right)
    {
        return Module1.MoveStringAssign(_this, _Right);
    }

    /// <summary>
    /// STAThread puts the UI thread in a single-threaded apartment, which Windows Forms needs for
    /// COM-based features such as the clipboard and common dialogs.
    /// </summary>
    [STAThread]
    internal static int Main(string[] args)
    {
        // Both settings must be made before the first window is created, because
        // SetCompatibleTextRenderingDefault throws if any window already exists; that is why they
        // come before Form1 is constructed. Passing false makes GDI text drawing through
        // TextRenderer the default.
        System.Windows.Forms.Application.EnableVisualStyles();
        System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
        // Run shows Form1 and blocks in the message loop until that form closes; only then does
        // Main return 0.
        System.Windows.Forms.Application.Run(new AppFrame.Form1());
        return 0;
    }

    /// <summary>
    /// Writes -1 into the first 32-bit word and 0 into the second, then returns the same pointer
    /// for chaining.
    /// </summary>
    internal static unsafe cv.RandomGenerator* InitRngSeed(cv.RandomGenerator* rng)
    {
        *(int*)rng = -1;
        *(int*)((byte*)rng + 4) = 0;
        return rng;
    }

    /// <summary>
    /// Returns an interior pointer at byte 80 of the grab-cut object, treated as a cv.Mat. Callers
    /// read or modify that Mat in place, and the pointer is valid only while the grab-cut object
    /// lives.
    /// </summary>
    internal static unsafe cv.Mat* GetGrabCutStrokes(HKCV.HKCGrabCut* grabCut)
    {
        return (cv.Mat*)((byte*)grabCut + 80);
    }

    /// <summary>
    /// Returns a pointer to the int at byte 252; writes through it change the grab-cut object
    /// directly.
    /// </summary>
    internal static unsafe int* GetGrabCutIterations(HKCV.HKCGrabCut* grabCut)
    {
        return (int*)((byte*)grabCut + 252);
    }

    /// <summary>
    /// Returns a pointer to the single byte at offset 248, just before the int at 252; writes
    /// through it change the object directly.
    /// </summary>
    internal static unsafe byte* GetGrabCutDone(HKCV.HKCGrabCut* grabCut)
    {
        return (byte*)((byte*)grabCut + 248);
    }

    /// <summary>
    /// Resets the app data block in place in a fixed order: the image mats at the start, the QRC
    /// data at offset 448, the pattern database at offset 836, and finally 16 bytes zeroed at
    /// offset 948. Every sub-object is reached by raw byte offset, so any change to the structure's
    /// layout must be matched here.
    /// </summary>
    internal static unsafe void ResetAppData(AppFrame.HKCAppData* appData)
    {
        Module1.ReleaseImageMats((AppFrame.HKCImgData*)appData);
        Module1.ReleaseQRCData((AppFrame.HKCQRCData*)((byte*)appData + 448));
        // The pattern database gets a byte flag cleared to 0 and an int at +4 set to -1. Three
        // vectors spaced 16 bytes apart at +8, +24 and +40 are set up next, the first through
        // InitFlagVector and the other two through InitPointVector, and a Mat is constructed at
        // +56.
        AppFrame.PatternDatabase* patternData = (AppFrame.PatternDatabase*)((byte*)appData + 836);
        *(sbyte*)patternData = 0;
        *(int*)((byte*)patternData + 4) = -1;
        Module1.InitFlagVector((std.PatternVector*)((byte*)patternData + 8));
        Module1.InitPointVector((std.PatternVector*)((byte*)patternData + 24));
        Module1.InitPointVector((std.PatternVector*)((byte*)patternData + 40));
        Module1.ConstructMat((cv.Mat*)((byte*)patternData + 56));
        *(int*)((byte*)appData + 948) = 0;
        *(int*)((byte*)appData + 948 + 4) = 0;
        *(int*)((byte*)appData + 948 + 8) = 0;
        *(int*)((byte*)appData + 948 + 12) = 0;
    }

    /// <summary>
    /// Orders two media items by Order: 1 when _lhs.Order is larger, -1 when it is smaller, 0 when
    /// equal. Orders 5 and 3 give 1; orders 2 and 7 give -1.
    /// </summary>
    internal static int CompareOrder(AppFrame.HKCMediaItem _lhs, AppFrame.HKCMediaItem _rhs)
    {
        // If either item is null the method returns 0 instead of throwing, so a null item compares
        // equal to every other item.
        if (_lhs != null && _rhs != null)
        {
            if (_lhs.Order == _rhs.Order)
            {
                return 0;
            }
            int result = 1;
            // This is reached only when the Orders differ, so <= acts as <, and result flips from
            // 1 to -1.
            if (_lhs.Order <= _rhs.Order)
            {
                result = -result;
            }
            return result;
        }
        return 0;
    }

    /// <summary>
    /// Unlike the plain release routines, this one calls DestroyVertexRange on each stored_vertex
    /// in [start, used end) before freeing the buffer, passing the allocator at offset 12 of the
    /// vector. The elements live inside that buffer, which is why they are destroyed before the
    /// delete; all three words are then zeroed.
    /// </summary>
    internal static unsafe void ReleaseVertexVector(std.VertexVector* vector)
    {
        if (*(int*)vector != 0)
        {
            Module1.OrphanAll((std._Container_base0*)vector);
            Module1.DestroyVertexRange((stored_vertex*)*(int*)vector, (stored_vertex*)*(int*)((byte*)vector + 4), (std.VertexAllocator*)((byte*)vector + 12), default(std._Nonscalar_ptr_iterator_tag));
            Module1.delete((void*)*(int*)vector);
        }
        *(int*)vector = 0;
        *(int*)((byte*)vector + 4) = 0;
        *(int*)((byte*)vector + 8) = 0;
    }

    /// <summary>
    /// Deletes the object whose address sits in the holder's first word; the word itself is left
    /// unchanged.
    /// </summary>
    internal static unsafe void DeleteHolder(boost.PropertyHolder* holder)
    {
        Module1.delete((void*)*(int*)holder);
    }

    /// <summary>
    /// Sets all three pointer words to null, the same empty state the release routines leave
    /// behind, and returns the vector.
    /// </summary>
    internal static unsafe std.RSBlockVector* InitEmptyVector(std.RSBlockVector* vector)
    {
        *(int*)vector = 0;
        *(int*)((byte*)vector + 4) = 0;
        *(int*)((byte*)vector + 8) = 0;
        return vector;
    }

    /// <summary>
    /// Follows the same free-then-zero sequence as ReleaseVectorStorage. The elements are plain
    /// pointers, so the buffer is deleted without any per-element step.
    /// </summary>
    internal static unsafe void ReleaseVector(std.RSBlockVector* vector)
    {
        if (*(int*)vector != 0)
        {
            Module1.OrphanAll((std._Container_base0*)vector);
            Module1.delete((void*)*(int*)vector);
        }
        *(int*)vector = 0;
        *(int*)((byte*)vector + 4) = 0;
        *(int*)((byte*)vector + 8) = 0;
    }

    /// <summary>
    /// Empty state for a pattern buffer: start, used end and capacity end are all null.
    /// </summary>
    internal static unsafe std.PatternVector* InitEmptyBuffer(std.PatternVector* buffer)
    {
        *(int*)buffer = 0;
        *(int*)((byte*)buffer + 4) = 0;
        *(int*)((byte*)buffer + 8) = 0;
        return buffer;
    }

    /// <summary>
    /// Calls OrphanAll and deletes only when a buffer exists, then always zeros the three words, so
    /// size and capacity read 0 afterwards.
    /// </summary>
    internal static unsafe void ReleaseBuffer(std.PatternVector* buffer)
    {
        if (*(int*)buffer != 0)
        {
            Module1.OrphanAll((std._Container_base0*)buffer);
            Module1.delete((void*)*(int*)buffer);
        }
        *(int*)buffer = 0;
        *(int*)((byte*)buffer + 4) = 0;
        *(int*)((byte*)buffer + 8) = 0;
    }

    internal static unsafe void DeleteHolder(std.PointerHolder* holder)
    {
        Module1.delete((void*)*(int*)holder);
    }

    /// <summary>
    /// Same sequence as ReleaseVertexVector: OrphanAll, then element destruction through
    /// DestroyVertexRange, then delete, then zeroing.
    /// </summary>
    internal static unsafe void ReleaseVertexVector2(std.VertexVector* vector)
    {
        if (*(int*)vector != 0)
        {
            Module1.OrphanAll((std._Container_base0*)vector);
            Module1.DestroyVertexRange((stored_vertex*)*(int*)vector, (stored_vertex*)*(int*)((byte*)vector + 4), (std.VertexAllocator*)((byte*)vector + 12), default(std._Nonscalar_ptr_iterator_tag));
            Module1.delete((void*)*(int*)vector);
        }
        *(int*)vector = 0;
        *(int*)((byte*)vector + 4) = 0;
        *(int*)((byte*)vector + 8) = 0;
    }

    internal static unsafe void NoOp(std.VertexStorage* storage)
    {
    }

    /// <summary>
    /// Stores the property pointer's address as a 32-bit int in the holder's first word; the
    /// DeleteHolder overload for this type deletes through that same word.
    /// </summary>
    internal static unsafe boost.PropertyHolder* SetProperty(boost.PropertyHolder* holder, boost.no_property* property)
    {
        *(int*)holder = (int)property;
        return holder;
    }

    /// <summary>
    /// Same effect as ReleaseVector: the buffer is freed if present and all three words are zeroed.
    /// </summary>
    internal static unsafe void ReleaseVector2(std.RSBlockVector* vector)
    {
        if (*(int*)vector != 0)
        {
            Module1.OrphanAll((std._Container_base0*)vector);
            Module1.delete((void*)*(int*)vector);
        }
        *(int*)vector = 0;
        *(int*)((byte*)vector + 4) = 0;
        *(int*)((byte*)vector + 8) = 0;
    }

    /// <summary>
    /// Empty-state initialisation that returns the storage; the allocator argument is never read.
    /// </summary>
    internal static unsafe std.RSBlockStorage* InitEmptyHolder(std.RSBlockStorage* storage, std.RSBlockAllocator* _Al)
    {
        *(int*)storage = 0;
        *(int*)((byte*)storage + 4) = 0;
        *(int*)((byte*)storage + 8) = 0;
        return storage;
    }

    internal static unsafe void NoOp(std.RSBlockStorage* storage)
    {
    }

    internal static unsafe std.RSBlockAllocator* ReturnAllocator(std.RSBlockAllocator* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Same effect as ReleaseBuffer, including the unconditional zeroing.
    /// </summary>
    internal static unsafe void ReleaseBuffer2(std.PatternVector* buffer)
    {
        if (*(int*)buffer != 0)
        {
            Module1.OrphanAll((std._Container_base0*)buffer);
            Module1.delete((void*)*(int*)buffer);
        }
        *(int*)buffer = 0;
        *(int*)((byte*)buffer + 4) = 0;
        *(int*)((byte*)buffer + 8) = 0;
    }

    /// <summary>
    /// Nulls the three pointer words and returns the storage, without reading the allocator.
    /// </summary>
    internal static unsafe std.SlotStorage* InitEmptyHolder(std.SlotStorage* storage, std.PatternAllocator* _Al)
    {
        *(int*)storage = 0;
        *(int*)((byte*)storage + 4) = 0;
        *(int*)((byte*)storage + 8) = 0;
        return storage;
    }

    internal static unsafe void NoOp(std.SlotStorage* storage)
    {
    }

    internal static unsafe std.PatternAllocator* ReturnAllocator(std.PatternAllocator* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Puts a vertex vector into the empty state that ReleaseVertexVector also leaves.
    /// </summary>
    internal static unsafe std.VertexVector* InitEmpty(std.VertexVector* vector)
    {
        *(int*)vector = 0;
        *(int*)((byte*)vector + 4) = 0;
        *(int*)((byte*)vector + 8) = 0;
        return vector;
    }

    internal static unsafe std.CopyAssignableRange* ReturnAllocator(std.CopyAssignableRange* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Empty-state initialisation for vertex storage; the allocator is never read.
    /// </summary>
    internal static unsafe std.VertexStorage* InitEmptyHolder(std.VertexStorage* storage, std.VertexAllocator* _Al)
    {
        *(int*)storage = 0;
        *(int*)((byte*)storage + 4) = 0;
        *(int*)((byte*)storage + 8) = 0;
        return storage;
    }

    internal static unsafe std.VertexAllocator* ReturnAllocator(std.VertexAllocator* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Returns storage without writing to it, so nothing is initialised here.
    /// </summary>
    internal static unsafe std.RangeStorage* InitStorage(std.RangeStorage* storage, std.CopyAssignableRange* _Al)
    {
        return storage;
    }

    /// <summary>
    /// Frees the property object directly through delete.
    /// </summary>
    internal static unsafe void DeleteProperty(boost.no_property* property)
    {
        Module1.delete(property);
    }

    /// <summary>
    /// Like the other InitStorage overload, this leaves storage untouched and returns it.
    /// </summary>
    internal static unsafe std.RangeStorageBase* InitStorage(std.RangeStorageBase* storage, std.CopyAssignableRange* allocator)
    {
        return storage;
    }

    /// <summary>
    /// Stores x as a double at byte 0 and y at byte 8, then returns the point for chaining.
    /// </summary>
    internal static unsafe cv.DoublePoint* InitPoint(cv.DoublePoint* point, double _x, double _y)
    {
        *(double*)point = _x;
        *(double*)((byte*)point + 8) = _y;
        return point;
    }
}
