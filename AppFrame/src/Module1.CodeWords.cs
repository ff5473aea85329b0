internal unsafe partial class Module1
{
    /// <summary>
    /// Ignores self and the tag argument and returns p unchanged, so the caller gets back the same
    /// uint pointer it passed in.
    /// </summary>
    internal static uint* PassThroughUintPointer(boost.optional_detail.lk* self, uint* p, boost.mpl.kk _)
    {
        return p;
    }

    /// <summary>
    /// Returns self as given; the by-value second argument is never read.
    /// </summary>
    internal static std.lm* PassThroughLm(std.lm* self, std.kl _Parg)
    {
        return self;
    }

    /// <summary>
    /// Returns self untouched; g, p and the tag are not read, so nothing is written into self.
    /// </summary>
    internal static boost.ko* PassThroughVertexHandle(boost.ko* self, boost.kz* g, boost.vertex_index_t p, boost.vertex_property_tag _)
    {
        return self;
    }

    /// <summary>
    /// Yields the address 4 bytes past p, the second 32-bit slot of the record p points to, without
    /// reading memory; OffsetBundleProperty computes the same address.
    /// </summary>
    internal static boost.no_property* OffsetVertexBundle(boost.kp* p, boost.vertex_bundle_t tag)
    {
        return ((boost.no_property*)((int)p + 4));
    }

    /// <summary>
    /// Fills a two-slot record and returns self for chaining: the graph pointer g goes into bytes 0
    /// to 3 and the value of p into bytes 4 to 7, each cast to a 32-bit int as it is stored.
    /// </summary>
    internal static boost.kn* StoreVertexElement(boost.kn* self, boost.kz* g, boost.vertex_element_t p, boost.vertex_property_tag _)
    {
        *(int*)self = (int)g;
        *(int*)((int)self + 4) = (int)p;
        return self;
    }

    /// <summary>
    /// Compares the first 32 bits at each pointer as unsigned values and returns the pointer to the
    /// larger one, or _Left on a tie. Example: 7 and 7 give _Left; 3 and 0xFFFFFFFF give _Right,
    /// because the comparison is unsigned.
    /// </summary>
    internal static uint* MaxUintPointer(uint* _Left, uint* _Right)
    {
        uint* result;
        if ((uint)(*(int*)_Left) < (uint)(*(int*)_Right))
        {
            result = _Right;
        }
        else
        {
            result = _Left;
        }
        return result;
    }

    /// <summary>
    /// Two keys count as equal when their first 32-bit words match; the tag argument is not read.
    /// The U1 marshalling makes the bool a single byte at the native boundary.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AreEqualKeys(boost.detail.ks* f1, boost.detail.ks* f2, boost.mpl.ki _)
    {
        return *(int*)f1 == *(int*)f2;
    }

    /// <summary>
    /// Identity forwarder: the pointer comes back as given and no Mat is touched.
    /// </summary>
    internal static cv.Mat* PassThroughMat(cv.Mat* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copy-constructs a Mat into storage that is already allocated. A null target constructs
    /// nothing. The flag is set only after ConstructMat returns, so if ConstructMat throws, the
    /// finally block releases the storage.
    /// </summary>
    internal static void AssignMatWithRollback(std.MatAllocator* allocator, cv.Mat* _Ptr, cv.Mat* _Val)
    {
        // _Ptr2 keeps the original target so the cleanup in finally passes the same address that
        // construction was attempted on.
        cv.Mat* _Ptr2 = _Ptr;
        bool p_bDidInit = false;
        try
        {
            if (_Ptr == null)
            {
                p_bDidInit = true;
            }
            else
            {
                ConstructMat(_Ptr, _Val);
                p_bDidInit = true;
            }
        }
        finally
        {
            if (!p_bDidInit)
            {
                // Reached only when ConstructMat threw before the flag was set; after delete runs,
                // the exception keeps propagating to the caller.
                delete(_Ptr2, _Ptr);
            }
        }
    }

    internal static cv.Mat* ForwardMat(cv.Mat* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reinterprets the start of the property record as a slot holding one HKCModule pointer; the
    /// second argument is not read.
    /// </summary>
    internal static AppFrame.HKCModule** CastToModulePointer(boost.kp* prop, boost.vertex_element_t* _)
    {
        return ((AppFrame.HKCModule**)prop);
    }

    internal static AppFrame.HKCCodeWord** ForwardCodeWordPointer(AppFrame.HKCCodeWord** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the 32-bit pointer value held at _Val into the slot _Ptr and leaves a null slot
    /// alone. It uses the same flag-and-finally pattern as AssignMatWithRollback, but the work is a
    /// plain int store instead of ConstructMat.
    /// </summary>
    internal static void AssignCodeWordWithRollback(std.CodeWordAllocator* allocator, AppFrame.HKCCodeWord** _Ptr, AppFrame.HKCCodeWord** _Val)
    {
        AppFrame.HKCCodeWord** _Ptr2 = _Ptr;
        bool p_bDidInit = false;
        try
        {
            if (_Ptr == null)
            {
                p_bDidInit = true;
            }
            else
            {
                *(int*)_Ptr = *(int*)_Val;
                p_bDidInit = true;
            }
        }
        finally
        {
            if (!p_bDidInit)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    internal static AppFrame.HKCCodeWord** ForwardCodeWordSlot(AppFrame.HKCCodeWord** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes the edge_weight_t value into the first 32 bits of self; the graph pointer and the tag
    /// are not read.
    /// </summary>
    internal static boost.kw* StoreEdgeWeight(boost.kw* self, boost.kz* _, boost.edge_weight_t p, boost.edge_property_tag _1)
    {
        *(int*)self = (int)p;
        return self;
    }

    /// <summary>
    /// Reinterprets the start of the edge property record as a double, so the weight is read from
    /// or written to the record's first 8 bytes.
    /// </summary>
    internal static double* CastToWeightPointer(boost.kq* prop, boost.edge_weight_t* _)
    {
        return ((double*)prop);
    }

    /// <summary>
    /// Delegates to CopyMatsTagged with a zero extra argument and a default non-scalar tag, and
    /// returns whatever pointer that call returns.
    /// </summary>
    internal static cv.Mat* CopyMatRange(cv.Mat* _First, cv.Mat* _Last, cv.Mat* _Dest, std.MatAllocator* _Al)
    {
        return CopyMatsTagged(_First, _Last, _Dest, _Al, 0u, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Returns a default non-scalar tag whatever the two vertex pointers are; neither is read.
    /// </summary>
    internal static std._Nonscalar_ptr_iterator_tag CreateNonscalarTag(boost.detail.hy.config.stored_vertex* _, boost.detail.hy.config.stored_vertex* __1)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Copies the pointer slots in [_First,_Last) to _Dest with memmove, so overlapping ranges
    /// still copy correctly, and returns _Dest advanced past the copied bytes. Example: _First =
    /// 0x1000 and _Last = 0x100C give 12 bytes, three pointers, and the result is _Dest + 12.
    /// </summary>
    internal static AppFrame.HKCCodeWord** CopyCodeWordRange(AppFrame.HKCCodeWord** _First, AppFrame.HKCCodeWord** _Last, AppFrame.HKCCodeWord** _Dest, std.CodeWordAllocator* _Al)
    {
        // Dividing by 4 and multiplying back rounds the byte span down to whole 4-byte slots; an
        // empty range gives 0 and memmove copies nothing.
        uint byteCount = (((uint)_Last - (uint)_First) / 4u * 4u);
        return (AppFrame.HKCCodeWord**)((int)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }

    internal static std._Scalar_ptr_iterator_tag CreateScalarTag(AppFrame.HKCCodeWord** _, AppFrame.HKCCodeWord** __1)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Empty body: no slot in [_First,_Last) is changed, and the HKCCodeWord objects the slots
    /// point to are not released here.
    /// </summary>
    internal static void DestroyCodeWordRange(AppFrame.HKCCodeWord** _First, AppFrame.HKCCodeWord** _Last, std.CodeWordAllocator* _Al, std._Scalar_ptr_iterator_tag _)
    {
    }

    /// <summary>
    /// Uses the same construct-then-flag pattern as AssignMatWithRollback, without an allocator
    /// argument. A null _Ptr is skipped, ConstructMat otherwise copies _Val into _Ptr, and delete
    /// on the saved target runs only if ConstructMat throws.
    /// </summary>
    internal static void AssignMatSafely(cv.Mat* _Ptr, cv.Mat* _Val)
    {
        cv.Mat* _Ptr2 = _Ptr;
        bool p_bDidInit = false;
        try
        {
            if (_Ptr == null)
            {
                p_bDidInit = true;
            }
            else
            {
                ConstructMat(_Ptr, _Val);
                p_bDidInit = true;
            }
        }
        finally
        {
            if (!p_bDidInit)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the first int of lhs minus the first int of rhs, so the sign gives the order: 5 and
    /// 3 give 2, 3 and 5 give -2, and equal values give 0.
    /// </summary>
    internal static int CompareIntValues(boost.lp* lhs, boost.lp* rhs)
    {
        return (*(int*)lhs - *(int*)rhs);
    }

    /// <summary>
    /// Empty: the node is neither freed nor changed.
    /// </summary>
    internal static void ReleaseNode(std.hx._Node* _Ptr)
    {
    }

    internal static boost.detail.hy.config.stored_vertex* ForwardVertex(boost.detail.hy.config.stored_vertex* _Val)
    {
        return _Val;
    }

    internal static boost.detail.hy.config.stored_vertex* ForwardVertexArg(boost.detail.hy.config.stored_vertex* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Hands the fill of _Count vertices from _Pval to FillVerticesTagged, unchanged, with a zero
    /// extra argument and a default non-scalar tag.
    /// </summary>
    internal static void FillVertexRange(boost.detail.hy.config.stored_vertex* _First, uint _Count, boost.detail.hy.config.stored_vertex* _Pval, std.VertexAllocator* _Al)
    {
        FillVerticesTagged(_First, _Count, _Pval, _Al, 0u, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Writes the pointer held at _Val into _Ptr when _Ptr is not null, with the same rollback
    /// shape as AssignCodeWordWithRollback but no allocator argument.
    /// </summary>
    internal static void AssignCodeWordSafely(AppFrame.HKCCodeWord** _Ptr, AppFrame.HKCCodeWord** _Val)
    {
        AppFrame.HKCCodeWord** _Ptr2 = _Ptr;
        bool p_bDidInit = false;
        try
        {
            if (_Ptr == null)
            {
                p_bDidInit = true;
            }
            else
            {
                *(int*)_Ptr = *(int*)_Val;
                p_bDidInit = true;
            }
        }
        finally
        {
            if (!p_bDidInit)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Builds a tuple of references: the addresses t1 and t2 themselves, not the values behind
    /// them, go into bytes 0 and 4 of self. The seven null_type arguments are not read.
    /// </summary>
    internal static boost.tuples.lq* ConstructTupleOne(boost.tuples.lq* self, boost.detail.kf* t1, bool* t2, boost.tuples.null_type* _, boost.tuples.null_type* _1, boost.tuples.null_type* _2, boost.tuples.null_type* _3, boost.tuples.null_type* _4, boost.tuples.null_type* _5, boost.tuples.null_type* _6, boost.tuples.null_type* _7)
    {
        *(int*)self = (int)t1;
        *(int*)((int)self + 4) = (int)t2;
        return self;
    }

    /// <summary>
    /// Stores the two key addresses t1 and t2 at offsets 0 and 4 of self; the null_type arguments
    /// are not read.
    /// </summary>
    internal static boost.tuples.lr* ConstructTupleTwo(boost.tuples.lr* self, boost.detail.ks* t1, boost.detail.ks* t2, boost.tuples.null_type* _, boost.tuples.null_type* _1, boost.tuples.null_type* _2, boost.tuples.null_type* _3, boost.tuples.null_type* _4, boost.tuples.null_type* _5, boost.tuples.null_type* _6, boost.tuples.null_type* _7)
    {
        *(int*)self = (int)t1;
        *(int*)((int)self + 4) = (int)t2;
        return self;
    }

    /// <summary>
    /// Copies [_First,_Last) to _Ptr through CopyVerticesTagged and passes as the allocator the
    /// address 12 bytes into self.
    /// </summary>
    internal static boost.detail.hy.config.stored_vertex* CopyVertexRange(std.gz* self, boost.detail.hy.config.stored_vertex* _First, boost.detail.hy.config.stored_vertex* _Last, boost.detail.hy.config.stored_vertex* _Ptr)
    {
        return CopyVerticesTagged(_First, _Last, _Ptr, (std.VertexAllocator*)((int)self + 12), 0u, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static boost.detail.ir* ForwardDetailPointer(boost.detail.ir* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Empty: nothing at _Pdest is destroyed, and _Alval is not used.
    /// </summary>
    internal static void ReleaseDetailSlot(std.iw* _Alval, boost.detail.ir* _Pdest)
    {
    }

    internal static std.iu* ForwardAllocatorPointer(std.iu* self, std.iw* _)
    {
        return self;
    }

    /// <summary>
    /// Passes both vertices to dql, reinterpreted as rand_stored_vertex, and returns self for
    /// chaining.
    /// </summary>
    internal static boost.detail.hy.config.stored_vertex* SwapVertices(boost.detail.hy.config.stored_vertex* self, boost.detail.hy.config.stored_vertex* other)
    {
        dql((boost.detail.hy.config.rand_stored_vertex*)self, (boost.detail.hy.config.rand_stored_vertex*)other);
        return self;
    }

    /// <summary>
    /// Computes the address of element v in an array with a 24-byte stride whose base pointer sits
    /// 12 bytes into self. Example: v = 3 on base 0x2000 gives 0x2000 + 72 = 0x2048. v is not
    /// checked against any size.
    /// </summary>
    internal static std.im* ComputeVertexSlot(boost.gx* self, uint v)
    {
        return (std.im*)((int)(v * 24u) + *(int*)((int)self + 12));
    }

    internal static void DestroyDetailSlot(std.iw* self, boost.detail.ir* _Ptr)
    {
    }

    /// <summary>
    /// Sets only the first 32-bit field of self to zero and returns self; any later bytes keep
    /// their values.
    /// </summary>
    internal static std.gv* ZeroSize(std.gv* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Reads the pointer stored in the first 4 bytes of self and returns that address plus 12.
    /// GetDetailBuffer computes the same address, and GetNodeDetailPointer applies the same 12-byte
    /// offset directly to a node pointer.
    /// </summary>
    internal static boost.detail.ir* GetDetailDataPointer(std.iv* self)
    {
        return (boost.detail.ir*)((int)*(int*)self + 12);
    }

    /// <summary>
    /// Same address as OffsetVertexBundle, 4 bytes past p; the tag is not read.
    /// </summary>
    internal static boost.no_property* OffsetBundleProperty(boost.kp* p, boost.vertex_bundle_t _)
    {
        return ((boost.no_property*)((int)p + 4));
    }

    /// <summary>
    /// Returns the first 32-bit field of self, reinterpreted as a code-word slot pointer.
    /// </summary>
    internal static AppFrame.HKCCodeWord** ReadCodeWordPointer(std.ij* self)
    {
        return (AppFrame.HKCCodeWord**)(*(int*)self);
    }

    /// <summary>
    /// Delegates the assignment to dnm, with both sides viewed as std.io, and returns self so
    /// assignments can be chained.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static std.im* AssignIteratorFrom(std.im* self, std.im* _Right)
    {
        dnm((std.io*)self, (std.io*)_Right);
        return self;
    }

    /// <summary>
    /// Same effect as ZeroSize: only the first 32-bit field is cleared.
    /// </summary>
    internal static std.iv* ResetSize(std.iv* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static boost.detail.ir* GetDetailBuffer(std.iv* self)
    {
        return (boost.detail.ir*)((int)*(int*)self + 12);
    }

    /// <summary>
    /// Returns the first 32-bit field of self, reinterpreted as a node pointer.
    /// </summary>
    internal static std.hx._Node* ReadNodeHead(std.ky* self)
    {
        return (std.hx._Node*)(*(int*)self);
    }

    internal static boost.no_property* ForwardBundleProperty(boost.no_property* x, boost.vertex_bundle_t _)
    {
        return x;
    }

    /// <summary>
    /// Stores target in the first 32 bits of self; the property argument is not read, so no
    /// property data goes into self.
    /// </summary>
    internal static boost.detail.lv* StoreTargetIndex(boost.detail.lv* self, uint target, boost.no_property* _)
    {
        *(uint*)self = target;
        return self;
    }

    /// <summary>
    /// Returns the 32-bit value stored 8 bytes into self, read as unsigned.
    /// </summary>
    internal static uint GetVertexCount(std.io* self)
    {
        return (uint)(*(int*)((int)self + 8));
    }

    internal static std.kl* ForwardKeyPointer(std.io* self, std.kl* key)
    {
        return key;
    }

    internal static boost.ko* ForwardVertexIndex(boost.ko* self, boost.gw** graph, boost.vertex_index_t index)
    {
        return self;
    }

    /// <summary>
    /// Stores the addresses t0 and t1 themselves at offsets 0 and 4, not the values they point to;
    /// ConstructPairFromRef has the same body.
    /// </summary>
    internal static boost.tuples.lx* ConstructPairRef(boost.tuples.lx* self, std.gv* t0, bool* t1)
    {
        *(int*)self = (int)t0;
        *(int*)((int)self + 4) = (int)t1;
        return self;
    }

    /// <summary>
    /// Calls dtx with c viewed as std.io, self, v and false, then returns self.
    /// </summary>
    internal static std.ly* InsertDetailValue(std.ly* self, std.im* c, boost.detail.ir* v)
    {
        dtx((std.io*)c, self, v, false);
        return self;
    }

    internal static boost.detail.ks* ForwardKeyArg(boost.detail.ks* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Equality rests only on the first 32-bit word of each operand.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AreEqualValues(boost.kx* self, boost.kx* x)
    {
        return *(int*)self == *(int*)x;
    }

    /// <summary>
    /// Sorts only when the range holds at least two pointers: the byte span, masked down to a
    /// multiple of 4, must exceed 4. Ranges of 0 or 1 element skip dtg; 3 elements span 12 bytes
    /// and pass, since 12 &gt; 4.
    /// </summary>
    internal static void SortCodeWordsIfNeeded(AppFrame.HKCCodeWord** _First, AppFrame.HKCCodeWord** _Last, AppFrame.HKCCodeWord.Priority_GreatThan _Pred)
    {
        if (4u < (((uint)_Last - (uint)_First) & 0xFFFFFFFCu))
        {
            dtg(_First, _Last, _Pred, 0u, 0u);
        }
    }

    internal static void SortCodeWords(AppFrame.HKCCodeWord** _First, AppFrame.HKCCodeWord** _Last, AppFrame.HKCCodeWord.Priority_GreatThan _Pred)
    {
        dth(_First, _Last, _Pred);
    }

    internal static void SortCodeWordsPartial(AppFrame.HKCCodeWord** _First, AppFrame.HKCCodeWord** _Last, AppFrame.HKCCodeWord.Priority_GreatThan _Pred)
    {
        dti(_First, _Last, _Pred, 0u);
    }

    internal static cv.Mat* ForwardMatPointer(cv.Mat* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns null whatever self is.
    /// </summary>
    internal static cv.Mat* NullMatPointer(cv.Mat* self)
    {
        return null;
    }

    /// <summary>
    /// Passes _Pdest, reinterpreted as std.im, to dle; the allocator is not used.
    /// DestroyVertexValue and DestroyVertexPointer make the same call.
    /// </summary>
    internal static void DestroyVertexSlot(std.VertexAllocator* _Alval, boost.detail.hy.config.stored_vertex* _Pdest)
    {
        dle((std.im*)_Pdest);
    }

    internal static AppFrame.HKCCodeWord** NullCodeWordPointer(AppFrame.HKCCodeWord** self)
    {
        return null;
    }

    /// <summary>
    /// Same memmove copy and return value as CopyCodeWordRange; the allocator, the extra slot
    /// argument and the tag are not read.
    /// </summary>
    internal static AppFrame.HKCCodeWord** CopyCodeWordsWithTag(AppFrame.HKCCodeWord** _First, AppFrame.HKCCodeWord** _Last, AppFrame.HKCCodeWord** _Dest, std.CodeWordAllocator* _, AppFrame.HKCCodeWord** __1, std._Scalar_ptr_iterator_tag _2)
    {
        uint byteCount = (((uint)_Last - (uint)_First) / 4u * 4u);
        return (AppFrame.HKCCodeWord**)((int)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }

    internal static boost.detail.hy.config.stored_vertex* ForwardVertexValue(boost.detail.hy.config.stored_vertex* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the first int of f1 minus the first int of f2; the tag is not read.
    /// </summary>
    internal static int CompareRangeKeys(boost.range_detail.kj* f1, boost.range_detail.kj* f2, boost.mpl.ki _3)
    {
        return (*(int*)f1 - *(int*)f2);
    }

    internal static boost.detail.hy.config.stored_vertex* NullVertexPointer(boost.detail.hy.config.stored_vertex* self)
    {
        return null;
    }

    /// <summary>
    /// Stores only the address t1 at offset 0 of self; the nine null_type arguments are not read.
    /// </summary>
    internal static boost.tuples.ma* ConstructTupleFlag(boost.tuples.ma* self, bool* t1, boost.tuples.null_type* _, boost.tuples.null_type* _1, boost.tuples.null_type* _2, boost.tuples.null_type* _3, boost.tuples.null_type* _4, boost.tuples.null_type* _5, boost.tuples.null_type* _6, boost.tuples.null_type* _7, boost.tuples.null_type* _8)
    {
        *(int*)self = (int)t1;
        return self;
    }

    /// <summary>
    /// Stores the key address t1 at offset 0 of self and returns self.
    /// </summary>
    internal static boost.tuples.mb* ConstructTupleKey(boost.tuples.mb* self, boost.detail.ks* t1, boost.tuples.null_type* _, boost.tuples.null_type* _1, boost.tuples.null_type* _2, boost.tuples.null_type* _3, boost.tuples.null_type* _4, boost.tuples.null_type* _5, boost.tuples.null_type* _6, boost.tuples.null_type* _7, boost.tuples.null_type* _8)
    {
        *(int*)self = (int)t1;
        return self;
    }

    /// <summary>
    /// Same as CopyVertexRange, except that the caller passes the allocator directly instead of it
    /// being derived from an offset.
    /// </summary>
    internal static boost.detail.hy.config.stored_vertex* CopyVertexRangeSimple(boost.detail.hy.config.stored_vertex* _First, boost.detail.hy.config.stored_vertex* _Last, boost.detail.hy.config.stored_vertex* _Dest, std.VertexAllocator* _Al)
    {
        return CopyVerticesTagged(_First, _Last, _Dest, _Al, 0u, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static void ReleaseDetailValue(boost.detail.ir* _Ptr)
    {
    }

    internal static boost.detail.ks* ForwardKeyValue(boost.detail.ks* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Subtracts in the reverse order, other minus self: self = 3 and other = 5 give 2, the
    /// negation of CompareRangeKeys(self, other).
    /// </summary>
    internal static int CompareRangeKeysReversed(boost.range_detail.kj* self, boost.range_detail.kj* other)
    {
        return (*(int*)other - *(int*)self);
    }

    /// <summary>
    /// Two iterators are equal when their first 32-bit words, the position they hold, match.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AreEqualIterators(std.km* self, std.km* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    internal static void DestroyVertexValue(std.VertexAllocator* self, boost.detail.hy.config.stored_vertex* _Ptr)
    {
        dle((std.im*)_Ptr);
    }

    internal static boost.tuples.lx* ConstructPairFromRef(boost.tuples.lx* self, std.gv* t0, bool* t1)
    {
        *(int*)self = (int)t0;
        *(int*)((int)self + 4) = (int)t1;
        return self;
    }

    /// <summary>
    /// Same call as InsertDetailValue; the unique-container tag only widens the signature and is
    /// not read.
    /// </summary>
    internal static std.ly* InsertDetailWithTag(std.ly* self, std.im* c, boost.detail.ir* v, boost.graph_detail.unique_associative_container_tag* _)
    {
        dtx((std.io*)c, self, v, false);
        return self;
    }

    internal static boost.detail.kf* ForwardTupleValue(boost.detail.kf* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Places median-of-three comparisons over the range. count is the number of 4-byte slots
    /// between _First and _Last. Above 40 slots, three spread-out triples are taken around the
    /// start, _Mid and _Last, then a final triple over their centres; otherwise one triple over
    /// _First, _Mid and _Last.
    /// </summary>
    internal static void SortCodeWordsMedian(AppFrame.HKCCodeWord** _First, AppFrame.HKCCodeWord** _Mid, AppFrame.HKCCodeWord** _Last, AppFrame.HKCCodeWord.Priority_GreatThan _Pred)
    {
        int count = (int)(((uint)_Last - (uint)_First) / 4u);
        if (40 < count)
        {
            // step is about an eighth of the range in slots: count = 47 gives step = 48 / 8 = 6.
            int step = (int)((count + 1u) / 8u);
            AppFrame.HKCCodeWord** first = (AppFrame.HKCCodeWord**)((int)_First + step * 4);
            // doubleStep and singleStep are byte offsets of 2*step and step slots, 48 and 24 bytes
            // when step = 6, so the triples sit at _First+0/6/12, _Mid-6/0/+6 and _Last-12/-6/0
            // slots.
            int doubleStep = (int)((uint)step * 8u);
            MedianOfThree(_First, first, (AppFrame.HKCCodeWord**)((int)_First + doubleStep), _Pred);
            int singleStep = (int)((uint)step * 4u);
            MedianOfThree((AppFrame.HKCCodeWord**)((int)_Mid - singleStep), _Mid, (AppFrame.HKCCodeWord**)((int)_Mid + singleStep), _Pred);
            AppFrame.HKCCodeWord** last = (AppFrame.HKCCodeWord**)((int)_Last - singleStep);
            MedianOfThree((AppFrame.HKCCodeWord**)((int)_Last - doubleStep), last, _Last, _Pred);
            // Final triple over the centre of each earlier triple: first, _Mid and last.
            MedianOfThree(first, _Mid, last, _Pred);
        }
        else
        {
            // 40 or fewer slots: a single triple over the two ends and the middle.
            MedianOfThree(_First, _Mid, _Last, _Pred);
        }
    }

    /// <summary>
    /// Exchanges the two pointer values through a temporary, moving each as a 32-bit int;
    /// SwapCodeWordValues has the same body.
    /// </summary>
    internal static void SwapCodeWords(AppFrame.HKCCodeWord** _Left, AppFrame.HKCCodeWord** _Right)
    {
        AppFrame.HKCCodeWord* value = (AppFrame.HKCCodeWord*)(*(int*)_Left);
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)value;
    }

    /// <summary>
    /// Stores the values held at _Val1 and _Val2, pointer slots, at offsets 0 and 4, whereas
    /// ConstructPairRef stores the argument addresses themselves. ConstructCodeWordRefPair has the
    /// same body.
    /// </summary>
    internal static std.lz* ConstructCodeWordPairRef(std.lz* self, AppFrame.HKCCodeWord*** _Val1, AppFrame.HKCCodeWord*** _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *(int*)((int)self + 4) = *(int*)_Val2;
        return self;
    }

    internal static AppFrame.HKCCodeWord** ForwardCodeWordSource(AppFrame.HKCCodeWord** _Src)
    {
        return _Src;
    }

    internal static int* NullIntPointer(AppFrame.HKCCodeWord** self)
    {
        return null;
    }

    /// <summary>
    /// Same guarded copy as AssignMatSafely, with destination _Pdest and source _Src; _Alval is not
    /// used.
    /// </summary>
    internal static void AssignMatCopy(std.MatAllocator* _Alval, cv.Mat* _Pdest, cv.Mat* _Src)
    {
        cv.Mat* _Ptr = _Pdest;
        bool p_bDidInit = false;
        try
        {
            if (_Pdest == null)
            {
                p_bDidInit = true;
            }
            else
            {
                ConstructMat(_Pdest, _Src);
                p_bDidInit = true;
            }
        }
        finally
        {
            if (!p_bDidInit)
            {
                delete(_Ptr, _Pdest);
            }
        }
    }

    internal static boost.detail.ir* ForwardDetailArg(boost.detail.ir* _Arg)
    {
        return _Arg;
    }

    internal static void DestroyVertexPointer(boost.detail.hy.config.stored_vertex* _Ptr)
    {
        dle((std.im*)_Ptr);
    }

    internal static boost.detail.kf* ForwardTupleArg(boost.detail.kf* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the addresses t1 and t2 at offsets 0 and 4; the null_type arguments are not read.
    /// </summary>
    internal static boost.tuples.md* ConstructTupleSizeFlag(boost.tuples.md* self, std.gv* t1, bool* t2, boost.tuples.null_type* _, boost.tuples.null_type* _1, boost.tuples.null_type* _2, boost.tuples.null_type* _3, boost.tuples.null_type* _4, boost.tuples.null_type* _5, boost.tuples.null_type* _6, boost.tuples.null_type* _7)
    {
        *(int*)self = (int)t1;
        *(int*)((int)self + 4) = (int)t2;
        return self;
    }

    /// <summary>
    /// Runs dle on self, then frees self with delete only when bit 0 of flags is set; with flags =
    /// 0 the storage stays allocated. The original pointer is returned either way, so after a
    /// freeing call it must not be dereferenced.
    /// </summary>
    internal static void* ReleaseVertexStorage(boost.detail.hy.config.stored_vertex* self, uint flags)
    {
        dle((std.im*)self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Same guarded Mat copy as AssignMatWithRollback; the allocator argument is not read.
    /// </summary>
    internal static void AssignMatGuarded(std.MatAllocator* allocator, cv.Mat* _Ptr, cv.Mat* _Val)
    {
        cv.Mat* _Ptr2 = _Ptr;
        bool p_bDidInit = false;
        try
        {
            if (_Ptr == null)
            {
                p_bDidInit = true;
            }
            else
            {
                ConstructMat(_Ptr, _Val);
                p_bDidInit = true;
            }
        }
        finally
        {
            if (!p_bDidInit)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Passes self, result, _Val and false to dtx, then returns result.
    /// </summary>
    internal static std.ly* InsertDetailNoHint(std.io* self, std.ly* result, boost.detail.ir* _Val)
    {
        dtx(self, result, _Val, false);
        return result;
    }

    /// <summary>
    /// dsq runs first, with self viewed as std.iq and _Val, because its result is an argument; that
    /// result then goes to dub with _Addleft, _Wherenode and result, and result is returned.
    /// </summary>
    internal static std.gv* InsertNodeDetail(std.io* self, std.gv* result, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Addleft, std.ip._Node* _Wherenode, boost.detail.ir* _Val)
    {
        dub(self, result, _Addleft, _Wherenode, dsq((std.iq*)self, _Val));
        return result;
    }

    /// <summary>
    /// Skips the first 12 bytes of the node to reach the stored value, the same offset
    /// GetDetailDataPointer uses.
    /// </summary>
    internal static boost.detail.ir* GetNodeDetailPointer(std.ip._Node* _Pnode)
    {
        return (boost.detail.ir*)((int)_Pnode + 12);
    }

    internal static boost.detail.ir* ForwardDetailValue(boost.detail.ir* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Orders two details by their first 32-bit words compared as unsigned, so 0xFFFFFFFF sorts
    /// after 1; self is not read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsDetailLess(std.kl* self, boost.detail.ir* _Left, boost.detail.ir* _Right)
    {
        return (uint)(*(int*)_Left) < (uint)(*(int*)_Right);
    }

    /// <summary>
    /// Passes self, viewed as std.iv, to dui and returns self.
    /// </summary>
    internal static std.gv* ClearCounter(std.gv* self)
    {
        dui((std.iv*)self);
        return self;
    }

    /// <summary>
    /// Returns a fixed limit that does not depend on self; the overload for CopyAssignableRange
    /// returns the same value.
    /// </summary>
    internal static uint GetMaxSize(std.gy* self)
    {
        return 178956970u;
    }

    /// <summary>
    /// Orders by the first 32-bit word compared as unsigned, like IsDetailLess.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsLvLess(boost.detail.lv* self, boost.detail.lv* x)
    {
        return (uint)(*(int*)self) < (uint)(*(int*)x);
    }

    internal static uint GetMaxSize(std.CopyAssignableRange* self)
    {
        return 178956970u;
    }

    /// <summary>
    /// Returns a fixed limit that does not depend on self; the overload for std.iw returns the same
    /// value.
    /// </summary>
    internal static uint GetMaxSize(std.io* self)
    {
        return 536870911u;
    }

    /// <summary>
    /// Reinterprets the record as a pointer to its first uint, the target written by
    /// StoreTargetIndex.
    /// </summary>
    internal static uint* CastToUintPointer(boost.detail.lv* self)
    {
        return ((uint*)self);
    }

    internal static uint GetMaxSize(std.iw* self)
    {
        return 536870911u;
    }

    internal static void SwapCodeWordValues(AppFrame.HKCCodeWord** _Left, AppFrame.HKCCodeWord** _Right)
    {
        AppFrame.HKCCodeWord* value = (AppFrame.HKCCodeWord*)(*(int*)_Left);
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)value;
    }

    internal static AppFrame.HKCCodeWord*** ForwardCodeWordRefArg(AppFrame.HKCCodeWord*** _Arg)
    {
        return _Arg;
    }

    internal static std.mf* ConstructCodeWordRefPair(std.mf* self, AppFrame.HKCCodeWord*** _Val1, AppFrame.HKCCodeWord*** _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *(int*)((int)self + 4) = *(int*)_Val2;
        return self;
    }

    internal static AppFrame.HKCCodeWord** ForwardCodeWordArg(AppFrame.HKCCodeWord** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Moves [_First,_Last) so that it ends at _Dest, and returns the new start. Example: three
    /// slots (12 bytes) and _Dest = 0x3010 put the block at 0x3004 to 0x3010 and return 0x3004.
    /// memmove keeps overlapping source and destination correct.
    /// </summary>
    internal static AppFrame.HKCCodeWord** MoveCodeWordsBackward(AppFrame.HKCCodeWord** _First, AppFrame.HKCCodeWord** _Last, AppFrame.HKCCodeWord** _Dest)
    {
        AppFrame.HKCCodeWord** result;
        uint byteCount = (((uint)_Last - (uint)_First) / 4u * 4u);
        result = (AppFrame.HKCCodeWord**)((int)_Dest - (int)byteCount);
        memmove(result, _First, byteCount);
        return result;
    }

    internal static cv.Mat* ForwardMatArg(cv.Mat* _Arg)
    {
        return _Arg;
    }

    internal static boost.lj* ForwardEdgeValue(boost.lj* _Val)
    {
        return _Val;
    }

    internal static std.gv* ForwardSizeArg(std.gv* _Arg)
    {
        return _Arg;
    }

    internal static std.kh* ForwardHandleArg(std.kh* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same backward move as MoveCodeWordsBackward; the scalar tag is not read.
    /// </summary>
    internal static AppFrame.HKCCodeWord** MoveCodeWordsBackwardScalar(AppFrame.HKCCodeWord** _First, AppFrame.HKCCodeWord** _Last, AppFrame.HKCCodeWord** _Dest, std._Scalar_ptr_iterator_tag _)
    {
        AppFrame.HKCCodeWord** result;
        uint byteCount = (((uint)_Last - (uint)_First) / 4u * 4u);
        result = (AppFrame.HKCCodeWord**)((int)_Dest - (int)byteCount);
        memmove(result, _First, byteCount);
        return result;
    }

    internal static std.gv* ForwardSizeValue(std.gv* _Arg)
    {
        return _Arg;
    }

    internal static boost.lj* ForwardEdgeArg(boost.lj* _Arg)
    {
        return _Arg;
    }

    internal static boost.detail.ir* ForwardDetailReturn(boost.detail.ir* _Arg)
    {
        return _Arg;
    }

    internal static std.kh* ForwardHandleValue(std.kh* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The first element is copied out to _Dest before AdjustHeap rearranges [_First,_Last) from index 0.
    /// The rearrangement then places _Val.
    /// </summary>
    internal static void InsertCodeWordFront(AppFrame.HKCCodeWord** _First, AppFrame.HKCCodeWord** _Last, AppFrame.HKCCodeWord** _Dest, AppFrame.HKCCodeWord** _Val, AppFrame.HKCCodeWord.Priority_GreatThan _Pred, int* _)
    {
        *(int*)_Dest = *(int*)_First;
        // The length passed to AdjustHeap is the element count, the byte span divided by 4: a
        // 32-byte span gives 8. The trailing int pointer argument is not read.
        AdjustHeap(_First, 0, (int)((uint)_Last - (uint)_First) / 4, _Val, _Pred);
    }

    internal static int ForwardInt(int v)
    {
        return v;
    }

    /// <summary>
    /// Returns self with each of the four doubles at offsets 0, 8, 16 and 24 left at
    /// double.MaxValue.
    /// </summary>
    internal static cv.Scalar* ResetBoundsToMax(cv.Scalar* self)
    {
        double min_x = 0.0;
        double min_y = 0.0;
        double min_z = 0.0;
        double min_w = 0.0;
        *((double*)self) = min_x;
        *((double*)((int)self + 8)) = min_y;
        *((double*)((int)self + 16)) = min_z;
        *((double*)((int)self + 24)) = min_w;
        *((double*)self) = double.MaxValue;
        *((double*)((int)self + 8)) = double.MaxValue;
        *((double*)((int)self + 16)) = double.MaxValue;
        *((double*)((int)self + 24)) = double.MaxValue;
        return self;
    }

    /// <summary>
    /// Releases eight Mat fields laid out back to back at a 56-byte stride, at offsets 0 through
    /// 392; the HKCImgData memory itself is not freed.
    /// </summary>
    internal static void ReleaseImageMats(AppFrame.HKCImgData* self)
    {
        ReleaseMat((cv.Mat*)self);
        ReleaseMat((cv.Mat*)((int)self + 56));
        ReleaseMat((cv.Mat*)((int)self + 112));
        ReleaseMat((cv.Mat*)((int)self + 168));
        ReleaseMat((cv.Mat*)((int)self + 224));
        ReleaseMat((cv.Mat*)((int)self + 280));
        ReleaseMat((cv.Mat*)((int)self + 336));
        ReleaseMat((cv.Mat*)((int)self + 392));
    }

    /// <summary>
    /// Leaves the module at its default values: the ints at offsets 0 and 12 through 32 become -1,
    /// the two ints at 4 and 8 become 0, and the double at 40 becomes -1.0. ResetModule and
    /// ClearModuleState write the same values.
    /// </summary>
    internal static AppFrame.HKCModule* InitializeModule(AppFrame.HKCModule* self)
    {
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 4 + 4) = 0;
        *((int*)self) = -1;
        *((int*)((int)self + 4)) = 0;
        *((int*)((int)self + 4 + 4)) = 0;
        *((int*)((int)self + 12)) = -1;
        *((int*)((int)self + 16)) = -1;
        *((int*)((int)self + 20)) = -1;
        *((int*)((int)self + 24)) = -1;
        *((int*)((int)self + 28)) = -1;
        *((int*)((int)self + 32)) = -1;
        *((double*)((int)self + 40)) = -1.0;
        return self;
    }

    /// <summary>
    /// Writes the same defaults as InitializeModule to an existing module, without returning self.
    /// </summary>
    internal static void ResetModule(AppFrame.HKCModule* self)
    {
        *((int*)self) = -1;
        *((int*)((int)self + 4)) = 0;
        *((int*)((int)self + 4 + 4)) = 0;
        *((int*)((int)self + 12)) = -1;
        *((int*)((int)self + 16)) = -1;
        *((int*)((int)self + 20)) = -1;
        *((int*)((int)self + 24)) = -1;
        *((int*)((int)self + 28)) = -1;
        *((int*)((int)self + 32)) = -1;
        *((double*)((int)self + 40)) = -1.0;
    }

    /// <summary>
    /// Same field writes as ResetModule.
    /// </summary>
    internal static void ClearModuleState(AppFrame.HKCModule* self)
    {
        *((int*)self) = -1;
        *((int*)((int)self + 4)) = 0;
        *((int*)((int)self + 4 + 4)) = 0;
        *((int*)((int)self + 12)) = -1;
        *((int*)((int)self + 16)) = -1;
        *((int*)((int)self + 20)) = -1;
        *((int*)((int)self + 24)) = -1;
        *((int*)((int)self + 28)) = -1;
        *((int*)((int)self + 32)) = -1;
        *((double*)((int)self + 40)) = -1.0;
    }

    /// <summary>
    /// Sets the int at offset 0 to -1 and the doubles at 8, 16 and 24 to 0.0, then passes the
    /// ModuleVector at offset 32 to dwr.
    /// </summary>
    internal static void ResetCodeWord(AppFrame.HKCCodeWord* self)
    {
        *((int*)self) = -1;
        *((double*)((int)self + 8)) = 0.0;
        *((double*)((int)self + 16)) = 0.0;
        *((double*)((int)self + 24)) = 0.0;
        dwr((std.ModuleVector*)((int)self + 32));
    }

    /// <summary>
    /// Sets the int at offset 0 to -1 and the double at 8 to 0.0, then passes the member at offset
    /// 16 to dyn.
    /// </summary>
    internal static void ResetRSBlock(AppFrame.HKCRSBlock* self)
    {
        *((int*)self) = -1;
        *((double*)((int)self + 8)) = 0.0;
        dyn((std.hd*)((int)self + 16));
    }

    /// <summary>
    /// Zeroes the three pointer fields: start at 0, end at 4 and capacity end at 8. GetModuleAt,
    /// AppendModule, GetModuleCount and DisposeModuleList all read this same layout.
    /// </summary>
    internal static std.ModuleVector* InitializeModuleList(std.ModuleVector* self)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// The buffer is handled only when the start pointer is non-zero: OrphanAll runs first, then
    /// delete frees it. All three fields end at zero, so a second call does nothing but zero them
    /// again.
    /// </summary>
    internal static void DisposeModuleList(std.ModuleVector* self)
    {
        if (0 != *(int*)self)
        {
            OrphanAll((std._Container_base0*)self);
            delete(*(int*)self);
        }
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
    }

    /// <summary>
    /// Returns the address of slot _Pos, base plus 4 * _Pos, with no bounds check: _Pos = 2 on base
    /// 0x5000 gives 0x5008.
    /// </summary>
    internal static AppFrame.HKCModule** GetModuleAt(std.ModuleVector* self, uint _Pos)
    {
        return (AppFrame.HKCModule**)((int)(_Pos * 4u) + *(int*)self);
    }

    /// <summary>
    /// Appends the pointer held at _Val, growing the storage first when end equals capacity end.
    /// When _Val points into the list's own slots, its index is saved before ReserveVector and the
    /// source is re-derived from the base read after that call, so a base changed by the call is
    /// picked up.
    /// </summary>
    internal static void AppendModule(std.ModuleVector* self, AppFrame.HKCModule** _Val)
    {
        uint end = (uint)(*(int*)((int)self + 4));
        // Unsigned range test start <= _Val < end; an address equal to end lies outside.
        bool insideList = (uint)_Val < end && (uint)(*(int*)self) <= (uint)_Val;
        if (insideList)
        {
            // Example: start 0x6000 and _Val 0x6008 give index 2, read back later as base + 8.
            int index = (int)((uint)_Val - (uint)(*(int*)self)) / 4;
            if (end == (uint)(*(int*)((int)self + 8)))
            {
                ReserveVector(self, 1u);
            }
            AppFrame.HKCModule** source = (AppFrame.HKCModule**)(index * 4 + *(int*)self);
            // The end pointer is read only after any growth, so the new element goes just past the
            // last one in the current storage.
            AppFrame.HKCModule** slot = (AppFrame.HKCModule**)(*(int*)((int)self + 4));
            AppFrame.HKCModule** slotCopy = slot;
            bool p_bDidInit = false;
            try
            {
                if (slot == null)
                {
                    p_bDidInit = true;
                }
                else
                {
                    *(int*)slot = *(int*)source;
                    p_bDidInit = true;
                }
            }
            finally
            {
                if (!p_bDidInit)
                {
                    delete(slotCopy, slot);
                }
            }
            *(int*)((int)self + 4) += 4;
            return;
        }
        // _Val lies outside the list here, so the same capacity check runs and _Val can be read
        // directly after ReserveVector.
        if (end == (uint)(*(int*)((int)self + 8)))
        {
            ReserveVector(self, 1u);
        }
        // Each path writes one pointer at the end slot and then advances the end field by 4 bytes,
        // one element.
        void* newSlot = (void*)(*(int*)((int)self + 4));
        AppFrame.HKCModule** newSlotCopy = (AppFrame.HKCModule**)newSlot;
        bool p_bDidInit2 = false;
        try
        {
            if (newSlot == null)
            {
                p_bDidInit2 = true;
            }
            else
            {
                *(int*)newSlot = *(int*)_Val;
                p_bDidInit2 = true;
            }
        }
        finally
        {
            if (!p_bDidInit2)
            {
                delete(newSlotCopy, newSlot);
            }
        }
        *(int*)((int)self + 4) += 4;
    }

    /// <summary>
    /// The element count is (end - start) / 4: start 0x6000 and end 0x6010 give 4, and a freshly
    /// initialized list, with both fields zero, gives 0.
    /// </summary>
    internal static uint GetModuleCount(std.ModuleVector* self)
    {
        return ((uint)((int)(*(int*)((int)self + 4) - (uint)(*(int*)self)) / 4));
    }
}
