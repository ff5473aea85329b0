/*
 * Helpers that work on the raw memory of 32-bit container and value layouts by reading and writing
 * words at fixed byte offsets. They cover wide strings, 28-byte byte strings and vectors of them,
 * three-word vectors, hash tables with bucket and list nodes, reference-counted handles, OpenGL
 * texture parameters and packed filter-parameter blocks. The helpers share one set of layout
 * rules: a vector keeps its begin, end and end-of-storage pointers at offsets 0, 4 and 8, and a
 * string keeps its length at 16 and its capacity at 20. The Init helpers put an object into its
 * empty state before anything else touches it. The release and tidy helpers free the storage and
 * then restore that empty state, so a later release finds nothing left to free.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using cv;
using flowabs;
using std;

internal unsafe partial class Module1
{
    /// <summary>
    /// Builds an empty wide string with inline capacity 7, length 0 and a zero first character,
    /// then hands it to ezx with the source, 0 and uint.MaxValue. ezx therefore always receives a
    /// destination in a defined state, never raw memory.
    /// </summary>
    [SpecialName]
    internal static std.pw* CopyStringInit(std.pw* a, std.pw* _Right)
    {
        *(int*)((byte*)a + 20) = 7;
        *(int*)((byte*)a + 16) = 0;
        *(short*)a = 0;
        ezx(a, _Right, 0u, uint.MaxValue);
        return a;
    }

    /// <summary>
    /// Frees the heap buffer only when one exists, then resets the string to the same empty inline
    /// state that CopyStringInit sets up.
    /// </summary>
    internal static void ReleaseString(std.pw* a)
    {
        // A capacity of 8 or more means offset 0 holds a heap pointer. Below 8, the characters sit
        // inline at offset 0 itself, and freeing that address would be wrong.
        if (8u <= *(uint*)((byte*)a + 20))
            delete((void*)*(int*)a);
        *(int*)((byte*)a + 20) = 7;
        *(int*)((byte*)a + 16) = 0;
        *(short*)a = 0;
    }

    /// <summary>
    /// Returns the stored length at offset 16. The result counts characters, not bytes, and
    /// excludes the terminator written by EosString.
    /// </summary>
    internal static uint GetStringLength(std.pw* a)
    {
        return *(uint*)((byte*)a + 16);
    }

    /// <summary>
    /// Zeroing begin, end and end-of-storage gives a vector with no buffer. ReleaseVector relies on
    /// a zero begin word to skip OrphanAll and delete.
    /// </summary>
    internal static std.rr* InitVectorEmpty(std.rr* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    /// <summary>
    /// OrphanAll runs before the storage is freed. All three pointers are then zeroed, so a
    /// repeated call is a no-op.
    /// </summary>
    internal static void ReleaseVector(std.rr* a)
    {
        if (*(int*)a != 0)
        {
            OrphanAll((std._Container_base0*)a);
            delete((void*)*(int*)a);
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    /// <summary>
    /// This layout has two words: a pointer at offset 0 and a count at offset 4. Both are cleared
    /// before fam receives the source's count and pointer, so fam starts from an empty destination.
    /// </summary>
    [SpecialName]
    internal static std.rx* CopyVectorInit(std.rx* a, std.rx* _Right)
    {
        *(int*)((byte*)a + 4) = 0;
        *(int*)a = 0;
        fam(a, *(uint*)((byte*)_Right + 4), *(int*)_Right, 1u);
        return a;
    }

    /// <summary>
    /// Reads the count word at offset 4 directly. It is not computed from pointer differences as in
    /// the three-word vectors.
    /// </summary>
    internal static uint GetVectorSize(std.rx* a)
    {
        return *(uint*)((byte*)a + 4);
    }

    /// <summary>
    /// The holder is a single word. Setting it to zero leaves it empty without releasing whatever
    /// it pointed to before.
    /// </summary>
    internal static boost.exception_detail.rz* ResetErrorHolder(boost.exception_detail.rz* a)
    {
        *(int*)a = 0;
        return a;
    }

    /// <summary>
    /// Reinterprets the holder's single word as the container pointer. The result is null when
    /// ResetErrorHolder was the last write.
    /// </summary>
    internal static boost.exception_detail.error_info_container* GetErrorInfoContainer(boost.exception_detail.rz* a)
    {
        return (boost.exception_detail.error_info_container*)*(int*)a;
    }

    internal static std.tb* InitAllocator(std.tb* a, std.sg* _Al)
    {
        return a;
    }

    internal static void ReleaseAllocator(std.tb* a)
    {
    }

    /// <summary>
    /// These allocator copies read nothing from b and return a unchanged, because the allocator
    /// types carry no state that needs copying.
    /// </summary>
    [SpecialName]
    internal static std.sg* CopyAllocator(std.sg* a, std.sg* b)
    {
        return a;
    }

    [SpecialName]
    internal static std.si* CopyAllocator(std.si* a, std.si* b)
    {
        return a;
    }

    [SpecialName]
    internal static std.sk* CopyAllocator(std.sk* a, std.sk* b)
    {
        return a;
    }

    [SpecialName]
    internal static std.StringAllocator* CopyAllocator(std.StringAllocator* a, std.StringAllocator* b)
    {
        return a;
    }

    /// <summary>
    /// Follows the same steps as ReleaseVector: it orphans iterators and frees only when begin is
    /// non-zero, then clears all three words.
    /// </summary>
    internal static void ClearVectorBuffer(std.rr* a)
    {
        if (*(int*)a != 0)
        {
            OrphanAll((std._Container_base0*)a);
            delete((void*)*(int*)a);
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    /// <summary>
    /// Only the three pointer words are zeroed. The allocator argument is never read.
    /// </summary>
    internal static std.tg* InitFloatVector(std.tg* a, std.sp* _Al)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static void ReleaseFloatVector(std.tg* a)
    {
    }

    internal static std.sp* InitFloatAllocator(std.sp* a)
    {
        return a;
    }

    [SpecialName]
    internal static std.sp* CopyFloatAllocator(std.sp* a, std.sp* b)
    {
        return a;
    }

    [SpecialName]
    internal static std.sr* CopyAllocator(std.sr* a, std.sr* b)
    {
        return a;
    }

    [SpecialName]
    internal static std.st* CopyAllocator(std.st* a, std.st* b)
    {
        return a;
    }

    /// <summary>
    /// When _Constructed is false, the buffer at offset 0 is left alone and is not freed. Both
    /// words are still zeroed, so the object ends up empty either way.
    /// </summary>
    internal static void TidyRawBuffer(std.rx* a, [MarshalAs(UnmanagedType.U1)] bool _Constructed)
    {
        if (_Constructed)
        {
            uint b = *(uint*)a;
            if (b != 0u)
            {
                delete((void*)b);
            }
        }
        *(int*)((byte*)a + 4) = 0;
        *(int*)a = 0;
    }

    [SpecialName]
    internal static std.sv* CopyAllocator(std.sv* a, std.sv* b)
    {
        return a;
    }

    /// <summary>
    /// Stores the new length and writes a zero character at index _Newsize. For example, _Newsize 3
    /// on a string of capacity 7 writes the inline slot 3.
    /// </summary>
    internal static void EosString(std.pw* a, uint _Newsize)
    {
        *(int*)((byte*)a + 16) = (int)_Newsize;
        char* b;
        // Uses the same threshold of 8 as ReleaseString to choose between the heap pointer and the
        // inline buffer.
        if (8u <= *(uint*)((byte*)a + 20))
            b = (char*)*(int*)a;
        else
            b = (char*)a;
        b[_Newsize] = '\0';
    }

    /// <summary>
    /// The count is not read. delete releases the whole block from its pointer alone.
    /// </summary>
    internal static void DeallocateChars(std.sg* a, char* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static void DestroyFloatRange(std.rr* a, float* _First, float* _Last)
    {
    }

    internal static void DeallocateFloats(std.sp* a, float* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// This is one less than GetMaxCharCount. EosString writes a terminator at index length, so a
    /// string of n characters needs n + 1 slots.
    /// </summary>
    internal static uint GetMaxStringSize(std.pw* a)
    {
        return 2147483646u;
    }

    /// <summary>
    /// Forwards the count to AllocateCharArray with 0 as the second argument. The allocator
    /// argument is unused.
    /// </summary>
    internal static char* AllocateChars(std.sg* a, uint _Count)
    {
        return AllocateCharArray(_Count, 0);
    }

    internal static uint GetMaxCharCount(std.sg* a)
    {
        return 2147483647u;
    }

    /// <summary>
    /// Copies the two floats at offsets 0 and 4 and returns the destination, which allows chained
    /// assignment. CopySize below does the same for its two floats.
    /// </summary>
    [SpecialName]
    internal static cv.tr* CopyPoint(cv.tr* a, cv.tr* pt)
    {
        *(float*)a = *(float*)pt;
        *(float*)((byte*)a + 4) = *(float*)((byte*)pt + 4);
        return a;
    }

    [SpecialName]
    internal static cv.ts* CopySize(cv.ts* a, cv.ts* sz)
    {
        *(float*)a = *(float*)sz;
        *(float*)((byte*)a + 4) = *(float*)((byte*)sz + 4);
        return a;
    }

    /// <summary>
    /// Both words of the handle are copied. The counter at offset 4 is passed to AtomicAdd only
    /// when it is non-zero, so an empty handle copies without touching any counter.
    /// </summary>
    [SpecialName]
    internal static cv.tz* CopySharedHandle(cv.tz* a, cv.tz* ptr)
    {
        *(int*)a = *(int*)ptr;
        int b = *(int*)((byte*)ptr + 4);
        *(int*)((byte*)a + 4) = b;
        if (b != 0)
            AtomicAdd((int*)b, 1);
        return a;
    }

    /// <summary>
    /// Writes the value only when the destination is non-null. A null slot is silently skipped.
    /// </summary>
    internal static void ConstructUIntAt(uint* _Ptr, uint* _Val)
    {
        if (_Ptr != null)
            *_Ptr = *_Val;
    }

    internal static void ReleasePointerSlot(uint* _Ptr)
    {
    }

    internal static void DestroyFloats(float* _First, float* _Last, std.sp* _Al)
    {
    }

    /// <summary>
    /// AtomicAdd takes one from the counter only when a counter is present. A handle with a zero
    /// counter word needs no release.
    /// </summary>
    internal static void ReleaseSharedHandle(cv.tz* a)
    {
        uint b = *(uint*)((byte*)a + 4);
        if (b != 0u)
            AtomicAdd((int*)b, -1);
    }

    /// <summary>
    /// Identity forwarding: the pointer comes back unchanged.
    /// </summary>
    internal static uint* ForwardUIntPtr(uint* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Both arguments are ignored, and the default scalar-pointer tag is always returned.
    /// </summary>
    internal static std._Scalar_ptr_iterator_tag GetFloatIteratorCategory(float* a, float* b)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    internal static void DestroyFloats(float* _First, float* _Last, std.sp* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    /// <summary>
    /// Zeroes the texture's first word, so a new texture starts with no handle stored.
    /// </summary>
    internal static texture_2d* InitTexture2D(texture_2d* a)
    {
        *(int*)a = 0;
        return a;
    }

    /// <summary>
    /// Sets GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T on the GL_TEXTURE_2D target. The pointer a is
    /// not used, so these settings apply to whichever texture is currently bound, and that texture
    /// must be bound beforehand.
    /// </summary>
    internal static void SetTextureWrap(texture_2d* a, int wrap_s, int wrap_t)
    {
        glTexParameteri(3553u, 10242u, wrap_s);
        glTexParameteri(3553u, 10243u, wrap_t);
    }

    /// <summary>
    /// Sets GL_TEXTURE_MIN_FILTER and GL_TEXTURE_MAG_FILTER on the currently bound GL_TEXTURE_2D
    /// texture. As with SetTextureWrap, the pointer a is ignored.
    /// </summary>
    internal static void SetTextureFilter(texture_2d* a, int min_filter, int mag_filter)
    {
        glTexParameteri(3553u, 10241u, min_filter);
        glTexParameteri(3553u, 10240u, mag_filter);
    }

    /// <summary>
    /// The CSST block's first field is a float at offset 0. This accessor returns its address, and
    /// writes through that address change the block itself.
    /// </summary>
    internal static float* GetCSSTFloatPtr(CSSTParam* a)
    {
        return (float*)a;
    }

    /// <summary>
    /// The COBF block is laid out as an int at offset 0 followed by floats at offsets 4 and 8. The
    /// following two accessors return the float addresses.
    /// </summary>
    internal static int* GetCOBFIntPtr(COBFParam* a)
    {
        return (int*)a;
    }

    internal static float* GetCOBFFirstFloat(COBFParam* a)
    {
        return (float*)((byte*)a + 4);
    }

    internal static float* GetCOBFSecondFloat(COBFParam* a)
    {
        return (float*)((byte*)a + 8);
    }

    /// <summary>
    /// The CFDoG block begins with an int at offset 0 and continues with floats at offsets 4, 8,
    /// 12, 16 and 20, each returned by the accessors below.
    /// </summary>
    internal static int* GetCFDoGIntPtr(CFDoGParam* a)
    {
        return (int*)a;
    }

    internal static float* GetCFDoGFirstFloat(CFDoGParam* a)
    {
        return (float*)((byte*)a + 4);
    }

    internal static float* GetCFDoGSecondFloat(CFDoGParam* a)
    {
        return (float*)((byte*)a + 8);
    }

    internal static float* GetCFDoGThirdFloat(CFDoGParam* a)
    {
        return (float*)((byte*)a + 12);
    }

    internal static float* GetCFDoGFourthFloat(CFDoGParam* a)
    {
        return (float*)((byte*)a + 16);
    }

    internal static float* GetCFDoGFifthFloat(CFDoGParam* a)
    {
        return (float*)((byte*)a + 20);
    }

    /// <summary>
    /// The CCQ block is laid out as int, float, int at offsets 0, 4 and 8, which makes 12 bytes.
    /// </summary>
    internal static int* GetCCQIntPtr(CCQParam* a)
    {
        return (int*)a;
    }

    internal static float* GetCCQFloatPtr(CCQParam* a)
    {
        return (float*)((byte*)a + 4);
    }

    internal static int* GetCCQSecondIntPtr(CCQParam* a)
    {
        return (int*)((byte*)a + 8);
    }

    /// <summary>
    /// The CFAbs block nests the other blocks. CSST sits at 0, ints at 4 and 8, COBF at 12, an int
    /// at 24, CFDoG at 28, CCQ at 64, an int at 76 and a float at 80.
    /// </summary>
    internal static CSSTParam* GetCFAbsCSSTParam(CFAbsParam* a)
    {
        return (CSSTParam*)a;
    }

    internal static int* GetCFAbsFirstIntPtr(CFAbsParam* a)
    {
        return (int*)((byte*)a + 4);
    }

    internal static int* GetCFAbsSecondIntPtr(CFAbsParam* a)
    {
        return (int*)((byte*)a + 8);
    }

    /// <summary>
    /// COBF starts at 12 and takes the 12 bytes up to the int at 24.
    /// </summary>
    internal static COBFParam* GetCFAbsCOBFParam(CFAbsParam* a)
    {
        return (COBFParam*)((byte*)a + 12);
    }

    internal static int* GetCFAbsThirdIntPtr(CFAbsParam* a)
    {
        return (int*)((byte*)a + 24);
    }

    /// <summary>
    /// The CFDoG block starts at byte 28.
    /// </summary>
    internal static CFDoGParam* GetCFAbsCFDoGParam(CFAbsParam* a)
    {
        return (CFDoGParam*)((byte*)a + 28);
    }

    /// <summary>
    /// CCQ starts at 64 and takes 12 bytes, which ends exactly where the int read by
    /// GetCFAbsFourthIntPtr begins at 76.
    /// </summary>
    internal static CCQParam* GetCFAbsCCQParam(CFAbsParam* a)
    {
        return (CCQParam*)((byte*)a + 64);
    }

    internal static int* GetCFAbsFourthIntPtr(CFAbsParam* a)
    {
        return (int*)((byte*)a + 76);
    }

    internal static float* GetCFAbsFloatPtr(CFAbsParam* a)
    {
        return (float*)((byte*)a + 80);
    }

    /// <summary>
    /// Reinterprets the handle as the hash-table layout and passes it to ffv.
    /// </summary>
    internal static void ReleaseTr1Handle(std.tr1.zl* a)
    {
        ffv((std.zm*)a);
    }

    /// <summary>
    /// Zeroing comes first, so fgb receives a vector that has no storage together with the
    /// requested count.
    /// </summary>
    internal static std.da* InitSizedVector(std.da* a, uint _Count)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        fgb(a, _Count);
        return a;
    }

    /// <summary>
    /// Zeroes the three pointer words, leaving a string vector with no buffer that
    /// ReleaseStringVectorBuffer treats as nothing to free.
    /// </summary>
    internal static std.rq* InitStringVectorEmpty(std.rq* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    /// <summary>
    /// Delegates entirely to ReleaseStringVectorBuffer, which destroys every element before freeing
    /// the buffer.
    /// </summary>
    internal static void ClearStringVectorStorage(std.rq* a)
    {
        ReleaseStringVectorBuffer(a);
    }

    /// <summary>
    /// Divides the byte distance from begin to end by the 28-byte element size. For example, begin
    /// 1000 and end 1084 give 3 elements.
    /// </summary>
    internal static uint GetStringVectorElementCount(std.rq* a)
    {
        return (uint)((*(int*)((byte*)a + 4) - *(int*)a) / 28);
    }

    /// <summary>
    /// Computes begin + _Pos * 28 with no bounds check. For example, _Pos 2 gives begin + 56;
    /// callers must keep _Pos below GetStringVectorElementCount.
    /// </summary>
    internal static std.ByteString* GetStringVectorElementAt(std.rq* a, uint _Pos)
    {
        return (std.ByteString*)((int)(_Pos * 28u) + *(int*)a);
    }

    /// <summary>
    /// Appends a copy of _Val. _Val may point into this same buffer, and growing the buffer with
    /// ReserveVector would then leave it dangling. So the element's index is saved before any
    /// growth and the source address is rebuilt from the new base.
    /// </summary>
    internal static void PushBackString(std.rq* a, std.ByteString* _Val)
    {
        void* b;
        std.ByteString* c;
        uint d = *(uint*)((byte*)a + 4);
        // Tests whether _Val lies in the half-open range from begin up to the old end, meaning it
        // is an element of this vector.
        bool inside = (uint)_Val < d && *(uint*)a <= (uint)_Val;
        if (inside)
        {
            // Saves the element index. For example, _Val at begin + 56 gives i = 2, and h is
            // rebuilt as the new begin + 56 even after the buffer moves.
            int i = ((int)_Val - *(int*)a) / 28;
            // Growth happens only when end has reached end-of-storage. Otherwise the free slot at
            // end is used in place.
            if ((int)d == *(int*)((byte*)a + 8))
                ReserveVector(a, 1u);
            std.ByteString* h = (std.ByteString*)(i * 28 + *(int*)a);
            c = (std.ByteString*)*(int*)((byte*)a + 4);
            // The raw slot is first set to an empty inline string (capacity 15, length 0, empty
            // text). AssignString then copies into it as if into a constructed string.
            if (c != null)
            {
                *(int*)((byte*)c + 20) = 15;
                *(int*)((byte*)c + 16) = 0;
                *(byte*)c = 0;
                AssignString(c, h, 0u, uint.MaxValue);
            }
            *(int*)((byte*)a + 4) = *(int*)((byte*)a + 4) + 28;
        }
        else
        {
            // The source lies outside this vector, so growing the buffer cannot move it and no
            // index needs saving.
            if ((int)d == *(int*)((byte*)a + 8))
                ReserveVector(a, 1u);
            b = (void*)*(int*)((byte*)a + 4);
            if (b != null)
            {
                *(int*)((byte*)b + 20) = 15;
                *(int*)((byte*)b + 16) = 0;
                *(byte*)b = 0;
                AssignString((std.ByteString*)b, _Val, 0u, uint.MaxValue);
            }
            *(int*)((byte*)a + 4) = *(int*)((byte*)a + 4) + 28;
        }
    }

    /// <summary>
    /// Uses the same half-open test as PushBackString. The end pointer itself counts as not valid.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStringVectorIteratorValid(std.rq* a, std.ByteString* _Ptr)
    {
        return (uint)_Ptr < *(uint*)((byte*)a + 4) && *(uint*)a <= (uint)_Ptr;
    }

    /// <summary>
    /// Destroys each element and then frees the buffer. The three words are zeroed at the end, so a
    /// repeated call does nothing.
    /// </summary>
    internal static void ReleaseStringVectorBuffer(std.rq* a)
    {
        if (*(int*)a != 0)
        {
            // OrphanAll is called while the buffer is still allocated.
            OrphanAll((std._Container_base0*)a);
            std.ByteString* b;
            std.ByteString* c = (std.ByteString*)*(int*)((byte*)a + 4);
            b = (std.ByteString*)*(int*)a;
            // The do-while would run once even on an empty range, so equal begin and end skip the
            // loop entirely.
            if (b != c)
            {
                do
                {
                    // A byte string with capacity 16 or more has a heap buffer at offset 0.
                    // Otherwise its text is inline, so only the large ones are deleted before the
                    // inline empty state is restored.
                    if (16u <= *(uint*)((byte*)b + 20))
                        delete((void*)*(int*)b);
                    *(int*)((byte*)b + 20) = 15;
                    *(int*)((byte*)b + 16) = 0;
                    *(byte*)b = 0;
                    b = (std.ByteString*)((byte*)b + 28);
                }
                while (b != c);
            }
            // The element storage itself is freed only after every element has been destroyed.
            delete((void*)*(int*)a);
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    internal static void CheckStringVectorRange(std.rq* a, std.ByteString* b, std.ByteString* c)
    {
    }

    internal static std.tf* InitStringVectorValue(std.tf* a, std.StringAllocator* _Al)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static void ReleaseStringVectorValue(std.tf* a)
    {
    }

    internal static std.StringAllocator* InitAllocator(std.StringAllocator* a)
    {
        return a;
    }

    /// <summary>
    /// Copies the word at offset 4 of the table into the iterator b and returns b, so the caller
    /// supplies the iterator storage.
    /// </summary>
    internal static std.ValueNode* GetHashListBegin(std.zm* a, std.ValueNode* b)
    {
        *(int*)b = *(int*)((byte*)a + 4);
        return b;
    }

    internal static std.zs* InitAllocator(std.zs* a)
    {
        return a;
    }

    internal static std.zr* InitKeyCompare(std.zr* a)
    {
        return a;
    }

    internal static void ReleaseBucketVector(std.zx* a)
    {
        if (*(int*)a != 0)
        {
            OrphanAll((std._Container_base0*)a);
            delete((void*)*(int*)a);
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    /// <summary>
    /// The iterator's word is a node pointer, and the value lives 8 bytes into that node, after the
    /// two link words.
    /// </summary>
    internal static std.ValueRef* GetIteratorValueSlot(std.ValueNode* a)
    {
        return (std.ValueRef*)(*(int*)a + 8);
    }

    /// <summary>
    /// Iterators are equal exactly when they hold the same node address.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIteratorsEqual(std.zk* a, std.zk* _Right)
    {
        return *(int*)a == *(int*)_Right;
    }

    /// <summary>
    /// This divides the end-of-storage pointer (offset 8) by the 28-byte element size, so it
    /// reports capacity. Use GetStringVectorElementCount for the number of stored elements.
    /// </summary>
    internal static uint GetStringVectorCapacity(std.rq* a)
    {
        return (uint)((*(int*)((byte*)a + 8) - *(int*)a) / 28);
    }

    /// <summary>
    /// This is 4294967295 / 28 rounded down, the most 28-byte elements whose byte size fits in 32
    /// bits.
    /// </summary>
    internal static uint GetMaxStringVectorSize(std.rq* a)
    {
        return 153391689u;
    }

    /// <summary>
    /// Destroys the elements from _First up to _Last in the same way as ReleaseStringVectorBuffer,
    /// but it neither frees the buffer nor changes the vector's pointers.
    /// </summary>
    internal static void DestroyStringVectorRange(std.rq* a, std.ByteString* _First, std.ByteString* _Last)
    {
        std.ByteString* b = _First;
        // The guard keeps an empty range from entering the do-while loop.
        if (_First != _Last)
        {
            do
            {
                if (16u <= *(uint*)((byte*)b + 20))
                    delete((void*)*(int*)b);
                *(int*)((byte*)b + 20) = 15;
                *(int*)((byte*)b + 16) = 0;
                *(byte*)b = 0;
                b = (std.ByteString*)((byte*)b + 28);
            }
            while (b != _Last);
        }
    }

    /// <summary>
    /// Proposes capacity × 1.5 and returns the larger of that and _Count. For example, capacity 10
    /// gives 15; with _Count 20 the result is 20.
    /// </summary>
    internal static uint GetStringVectorGrowCount(std.rq* a, uint _Count)
    {
        uint b;
        uint c = (uint)((*(int*)((byte*)a + 8) - *(int*)a) / 28);
        uint d = c >> 1;
        // Checks whether capacity + capacity/2 would pass the maximum size. For example, capacity
        // 150000000 fails this check, so b becomes 0 and _Count is returned instead.
        if (153391689u - d < c)
            b = 0u;
        else
            b = d + c;
        uint e = b;
        if (b < _Count)
            e = _Count;
        return e;
    }

    internal static void DeallocateStrings(std.StringAllocator* a, std.ByteString* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Compares the pointed-to int values, not the pointers themselves.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreKeysDifferent(std.zr* a, int* _Keyval1, int* _Keyval2)
    {
        return *_Keyval1 != *_Keyval2;
    }

    /// <summary>
    /// Copies the list's first word into the caller-supplied iterator b.
    /// </summary>
    internal static std.ValueNode* GetListBegin(std.zw* a, std.ValueNode* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    /// <summary>
    /// The whole release is delegated to fgp.
    /// </summary>
    internal static void ReleaseList(std.zw* a)
    {
        fgp(a);
    }

    /// <summary>
    /// Deletes the node pointer stored in the first word. The word is not cleared afterwards.
    /// </summary>
    internal static void FreeListHead(std.zz* a)
    {
        delete((void*)*(int*)a);
    }

    /// <summary>
    /// The first two words of a node are its link pointers, at offsets 0 and 4. GetNodeLinkNext
    /// returns the second one, and the value starts at 8.
    /// </summary>
    internal static std.TreeNodeTraits._Node** GetNodeLinkPrev(std.TreeNodeTraits._Node* _Pnode)
    {
        return (std.TreeNodeTraits._Node**)_Pnode;
    }

    internal static std.TreeNodeTraits._Node** GetNodeLinkNext(std.TreeNodeTraits._Node* _Pnode)
    {
        return (std.TreeNodeTraits._Node**)((byte*)_Pnode + 4);
    }

    internal static void DeallocateNodes(std.aab* a, std.TreeNodeTraits._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Zeroes begin, end and end-of-storage. The allocator argument is not read.
    /// </summary>
    internal static std.zx* InitBucketVector(std.zx* a, std.ValueAllocator* _Al)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    /// <summary>
    /// The assignment of _Count copies of _Val is delegated to fif.
    /// </summary>
    internal static void AssignBucketVector(std.zx* a, uint _Count, std.ValueNode* _Val)
    {
        fif(a, _Count, _Val);
    }

    /// <summary>
    /// Follows the same orphan, free and clear steps as ReleaseVector, applied here to the bucket
    /// vector.
    /// </summary>
    internal static void TidyBucketVector(std.zx* a)
    {
        if (*(int*)a != 0)
        {
            OrphanAll((std._Container_base0*)a);
            delete((void*)*(int*)a);
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    internal static void ReleaseValueVector(std.aae* a)
    {
    }

    internal static std.ValueRef* GetIteratorValueSlot(std.zk* a)
    {
        return (std.ValueRef*)(*(int*)a + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIteratorsDifferent(std.zk* a, std.zk* _Right)
    {
        return *(int*)a != *(int*)_Right;
    }

    /// <summary>
    /// Allocates room for _Count 28-byte strings without constructing them. ConstructElementAt must
    /// set up each slot before use.
    /// </summary>
    internal static std.ByteString* AllocateBlock(std.StringAllocator* a, uint _Count)
    {
        return AllocateStringArray(_Count, 0);
    }

    internal static uint GetBlockMaxSize(std.StringAllocator* a)
    {
        // This matches GetMaxStringVectorSize, because both are bounded by the 28-byte element
        // size.
        return 153391689u;
    }

    /// <summary>
    /// The bucket array pointer is at offset 16, and each bucket uses 8 bytes. For example, bucket
    /// 3 has its head at array + 24.
    /// </summary>
    internal static std.ValueNode* GetHashBucketHead(std.zm* a, uint _Bucket)
    {
        return (std.ValueNode*)((int)(_Bucket * 8u) + *(int*)((byte*)a + 16));
    }

    /// <summary>
    /// The tail is the second word of the same 8-byte bucket, so bucket 3's tail is at array + 28.
    /// </summary>
    internal static std.ValueNode* GetHashBucketTail(std.zm* a, uint _Bucket)
    {
        return (std.ValueNode*)((int)(_Bucket * 8u) + *(int*)((byte*)a + 16) + 4);
    }

    [SpecialName]
    internal static std.zs* CopyAllocator(std.zs* a, std.zs* b)
    {
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreKeysEqual(std.aaf* a, int* _Left, int* _Right)
    {
        return *_Left == *_Right;
    }

    /// <summary>
    /// Skips the two 4-byte link words to reach the stored value.
    /// </summary>
    internal static std.ValueRef* GetNodeValueSlot(std.TreeNodeTraits._Node* _Pnode)
    {
        return (std.ValueRef*)((byte*)_Pnode + 8);
    }

    internal static void DestroyBucketRange(std.zx* a, std.ValueNode* _First, std.ValueNode* _Last)
    {
    }

    internal static std.aae* InitValueVector(std.aae* a, std.ValueAllocator* _Al)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    [SpecialName]
    internal static std.ValueAllocator* CopyValueAllocator(std.ValueAllocator* a, std.ValueAllocator* b)
    {
        return a;
    }

    internal static void DeallocateValues(std.ValueAllocator* a, std.ValueNode* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Only the node pointer is stored. The list argument is ignored.
    /// </summary>
    internal static std.ValueNode* InitListIterator(std.ValueNode* a, std.TreeNodeTraits._Node* _Pnode, std.zz* _Plist)
    {
        *(int*)a = (int)_Pnode;
        return a;
    }

    /// <summary>
    /// Advances the stored pointer by _Off elements of 56 bytes each. For example, _Off 2 moves it
    /// 112 bytes, and a negative _Off moves it back.
    /// </summary>
    internal static std.ku* OffsetMatIterator(std.ku* a, int _Off)
    {
        *(int*)a = *(int*)a + _Off * 56;
        return a;
    }

    internal static std.TreeNodeTraits* InitTreeNodeTraits(std.TreeNodeTraits* a, std.zs* _Al)
    {
        return a;
    }

    internal static std.TreeNodeTraits._Node* AllocateNodes(std.aab* a, uint _Count)
    {
        return AllocateTreeNodeArray(_Count, 0);
    }

    internal static std.aah* GetBucketVectorBegin(std.zx* a, std.aah* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static std.aah* GetBucketVectorEnd(std.zx* a, std.aah* b)
    {
        *(int*)b = *(int*)((byte*)a + 4);
        return b;
    }

    /// <summary>
    /// The slots are 4 bytes wide, so _Pos 5 is at begin + 20. No bounds check is made.
    /// </summary>
    internal static std.ValueNode* GetVectorElementAt(std.zx* a, uint _Pos)
    {
        return (std.ValueNode*)((int)(_Pos * 4u) + *(int*)a);
    }

    internal static void InsertBucketValues(std.zx* a, std.zi _Where, uint _Count, std.ValueNode* _Val)
    {
        fiy(a, _Where, _Count, _Val);
    }

    internal static std.zk* InitConstListIterator(std.zk* a, std.TreeNodeTraits._Node* _Pnode, std.zz* _Plist)
    {
        *(int*)a = (int)_Pnode;
        return a;
    }

    /// <summary>
    /// Does the same 56-byte step as the other OffsetMatIterator, for this iterator type.
    /// </summary>
    internal static std.kg* OffsetMatIterator(std.kg* a, int _Off)
    {
        *(int*)a = *(int*)a + _Off * 56;
        return a;
    }

    internal static std.aai* InitListNodeIterator(std.aai* a, std.TreeNodeTraits._Node* _Pnode, std.zz* _Plist)
    {
        *(int*)a = (int)_Pnode;
        return a;
    }

    /// <summary>
    /// Stores only the element pointer. The container argument is not recorded.
    /// </summary>
    internal static std.aah* InitVectorIterator(std.aah* a, std.ValueNode* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)a = (int)_Parg;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreVectorIteratorsDifferent(std.zi* a, std.zi* _Right)
    {
        return *(int*)a != *(int*)_Right;
    }

    /// <summary>
    /// Byte distance shifted right by 2 gives a count of 4-byte slots.
    /// </summary>
    internal static uint GetVectorCapacity(std.zx* a)
    {
        return (uint)(*(int*)((byte*)a + 8) - *(int*)a >> 2);
    }

    /// <summary>
    /// In C# the subtraction binds before &gt;&gt; 2, so the byte distance is divided by 4. For
    /// example, a begin-to-end distance of 16 bytes gives 4.
    /// </summary>
    internal static uint GetVectorSize(std.zx* a)
    {
        return (uint)(*(int*)((byte*)a + 4) - *(int*)a >> 2);
    }

    /// <summary>
    /// This is 4294967295 / 4 rounded down, the most 4-byte slots a 32-bit byte size can hold.
    /// </summary>
    internal static uint GetVectorMaxCount(std.zx* a)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Uses the same 1.5× growth rule as GetStringVectorGrowCount, but with 4-byte slots. For
    /// example, capacity 8 with _Count 3 returns 12.
    /// </summary>
    internal static uint GetVectorGrowCount(std.zx* a, uint _Count)
    {
        uint b;
        uint c = (uint)(*(int*)((byte*)a + 8) - *(int*)a >> 2);
        uint d = c >> 1;
        // When adding half the capacity would pass the maximum, the proposal drops to 0, and the
        // check below then returns _Count.
        if (1073741823u - d < c)
            b = 0u;
        else
            b = d + c;
        uint e = b;
        if (b < _Count)
            e = _Count;
        return e;
    }

    /// <summary>
    /// After FillValuesTagged fills the slots, the result points just past the _Count inserted
    /// 4-byte entries. The allocator used sits at offset 12 of the vector.
    /// </summary>
    internal static std.ValueNode* InsertVectorRange(std.zx* a, std.ValueNode* _Ptr, uint _Count, std.ValueNode* _Pval)
    {
        FillValuesTagged(_Ptr, _Count, _Pval, (std.ValueAllocator*)((byte*)a + 12), 0, default(std._Nonscalar_ptr_iterator_tag));
        return (std.ValueNode*)((byte*)_Ptr + (int)_Count * 4);
    }

    internal static void CheckBucketRange(std.zx* a, std.ValueNode* b, std.ValueNode* c)
    {
    }

    internal static std.ValueNode* AllocateValues(std.ValueAllocator* a, uint _Count)
    {
        return AllocateValueNodeArray(_Count, 0);
    }

    internal static std.zi* InitVectorConstIterator(std.zi* a, std.ValueNode* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)a = (int)_Parg;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreVectorIteratorsEqual(std.zi* a, std.zi* _Right)
    {
        return *(int*)a == *(int*)_Right;
    }

    internal static uint GetAllocatorMaxSize(std.ValueAllocator* a)
    {
        return 1073741823u;
    }

    internal static void CheckVectorIterators(std.zi* a, std.zi* b)
    {
    }

    internal static std.ByteString* ForwardElementPtr(std.ByteString* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// A null destination is skipped. Otherwise the slot is made an empty inline string first, so
    /// AssignString copies into a valid object.
    /// </summary>
    internal static void ConstructElementAt(std.StringAllocator* _Alval, std.ByteString* _Pdest, std.ByteString* _Src)
    {
        if (_Pdest != null)
        {
            *(int*)((byte*)_Pdest + 20) = 15;
            *(int*)((byte*)_Pdest + 16) = 0;
            *(byte*)_Pdest = 0;
            AssignString(_Pdest, _Src, 0u, uint.MaxValue);
        }
    }

    /// <summary>
    /// Follows the same steps as ConstructElementAt: a null destination is skipped, and otherwise
    /// the slot is made an empty inline string before AssignString.
    /// </summary>
    internal static void ConstructElementAtChecked(std.StringAllocator* _Alval, std.ByteString* _Pdest, std.ByteString* _Src)
    {
        if (_Pdest != null)
        {
            *(int*)((byte*)_Pdest + 20) = 15;
            *(int*)((byte*)_Pdest + 16) = 0;
            *(byte*)_Pdest = 0;
            AssignString(_Pdest, _Src, 0u, uint.MaxValue);
        }
    }

    /// <summary>
    /// Forwards to FillMatsTagged with 0 and the non-scalar tag.
    /// </summary>
    internal static void FillMatrices(cv.Mat* _First, uint _Count, cv.Mat* _Pval, std.MatAllocator* _Al)
    {
        FillMatsTagged(_First, _Count, _Pval, _Al, 0, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static std.ValueAllocator* ConvertValueAllocator(std.ValueAllocator* a, std.zs* b)
    {
        return a;
    }

    internal static int* CastToIntPtr(std.ValueRef* _Val)
    {
        return (int*)_Val;
    }

    internal static void DestroyNode(std.aab* _Alval, std.TreeNodeTraits._Node* _Pdest)
    {
        DestroyTreeNode(_Pdest);
    }

    internal static texture_2d* ForwardTexture2D(texture_2d* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Passes the vector's allocator at offset 12 and returns the destination end that
    /// CopyStringsTagged reports.
    /// </summary>
    internal static std.ByteString* MoveStringRange(std.rq* a, std.ByteString* _First, std.ByteString* _Last, std.ByteString* _Ptr)
    {
        return CopyStringsTagged(_First, _Last, _Ptr, (std.StringAllocator*)((byte*)a + 12), 0, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Uses the same per-element teardown as DestroyStringVectorRange, with the same guard for an
    /// empty range. The allocator argument is not used.
    /// </summary>
    internal static void DestroyElementRange(std.ByteString* _First, std.ByteString* _Last, std.StringAllocator* _Al)
    {
        std.ByteString* a = _First;
        if (_First != _Last)
        {
            do
            {
                if (16u <= *(uint*)((byte*)a + 20))
                    delete((void*)*(int*)a);
                *(int*)((byte*)a + 20) = 15;
                *(int*)((byte*)a + 16) = 0;
                *(byte*)a = 0;
                a = (std.ByteString*)((byte*)a + 28);
            }
            while (a != _Last);
        }
    }

    internal static void DestroyValueRange(std.ValueNode* _First, std.ValueNode* _Last, std.ValueAllocator* _Al)
    {
    }

    internal static std.aab* ConvertNodeAllocator(std.aab* a, std.zs* b)
    {
        return a;
    }

    internal static std.ValueNode* ForwardValue(std.ValueNode* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Passes the allocator stored at offset 12 of the bucket vector to CopyValuesTagged and
    /// returns that function's result.
    /// </summary>
    internal static std.ValueNode* MoveValueRange(std.zx* a, std.ValueNode* _First, std.ValueNode* _Last, std.ValueNode* _Ptr)
    {
        return CopyValuesTagged(_First, _Last, _Ptr, (std.ValueAllocator*)((byte*)a + 12), 0, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static std.ValueNode* ForwardValueArg(std.ValueNode* _Val)
    {
        return _Val;
    }

    internal static void FillValues(std.ValueNode* _First, uint _Count, std.ValueNode* _Pval, std.ValueAllocator* _Al)
    {
        FillValuesTagged(_First, _Count, _Pval, _Al, 0, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// The slot is first set to an empty inline string, so AssignString never writes into
    /// uninitialised memory. A null pointer is skipped.
    /// </summary>
    internal static void AssignElementAt(std.StringAllocator* a, std.ByteString* _Ptr, std.ByteString* _Val)
    {
        if (_Ptr != null)
        {
            *(int*)((byte*)_Ptr + 20) = 15;
            *(int*)((byte*)_Ptr + 16) = 0;
            *(byte*)_Ptr = 0;
            AssignString(_Ptr, _Val, 0u, uint.MaxValue);
        }
    }

    internal static void DestroyNodeSlot(std.aab* a, std.TreeNodeTraits._Node* _Ptr)
    {
        DestroyTreeNode(_Ptr);
    }

    /// <summary>
    /// The bucket count is stored at offset 36. GetHashLoadFactor divides by this same word.
    /// </summary>
    internal static uint GetHashBucketCount(std.zm* a)
    {
        return *(uint*)((byte*)a + 36);
    }

    /// <summary>
    /// Divides the element count at offset 8 by the bucket count at offset 36. For example, 12
    /// elements in 8 buckets give 1.5. With zero buckets, the floating-point division gives
    /// infinity, or NaN when both are zero, and does not throw.
    /// </summary>
    internal static float GetHashLoadFactor(std.zm* a)
    {
        return (float)((double)(float)(double)*(uint*)((byte*)a + 8) / (double)(float)(double)*(uint*)((byte*)a + 36));
    }

    /// <summary>
    /// Returns the stored float at offset 40 as it is. Nothing here compares it with the current
    /// load factor.
    /// </summary>
    internal static float GetHashMaxLoadFactor(std.zm* a)
    {
        return *(float*)((byte*)a + 40);
    }

    internal static std.TreeNodeTraits._Node* GetIteratorNode(std.aai* a)
    {
        return (std.TreeNodeTraits._Node*)*(int*)a;
    }

    /// <summary>
    /// Reads the element count at offset 8, the same word used as the load factor's numerator.
    /// </summary>
    internal static uint GetHashSize(std.zm* a)
    {
        return *(uint*)((byte*)a + 8);
    }

    /// <summary>
    /// This limit is the same value that GetAllocatorMaxSize returns for the node allocator.
    /// </summary>
    internal static uint GetMaxListSize(std.zw* a)
    {
        return 536870911u;
    }

    internal static uint GetAllocatorMaxSize(std.zs* a)
    {
        return 536870911u;
    }

    /// <summary>
    /// Reads the stored count at offset 4. The list is not walked.
    /// </summary>
    internal static uint GetListSize(std.zw* a)
    {
        return *(uint*)((byte*)a + 4);
    }

    /// <summary>
    /// Identity forwarding: the argument pointer is returned unchanged.
    /// </summary>
    internal static std.ByteString* ForwardElementArg(std.ByteString* _Arg)
    {
        return _Arg;
    }
}
