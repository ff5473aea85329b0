// Native types of the C++ side that the managed code only points at: opaque blocks read by byte offset.

namespace HKUtils
{
    /// <summary>
    /// Only ever pointed at: Module1.Projector holds its address in a static field marked
    /// FixedAddressValueType, so that field itself keeps one address for its whole lifetime.
    /// </summary>
    public struct HKCOGLProjector
    {
    }

    public struct ProjectorHolder
    {
    }
}

namespace boost
{
    public struct PropertyHolder
    {
    }

    public struct lp
    {
    }

    public struct lj
    {
    }

    public struct kz
    {
    }

    public struct kx
    {
    }

    public struct kw
    {
    }

    public struct kq
    {
    }

    public struct kp
    {
    }

    public struct ko
    {
    }

    public struct kn
    {
    }

    public struct gx
    {
    }

    public struct gw
    {
    }

    /// <summary>
    /// This enum has no members, so any value of it comes from a cast, and default(edge_weight_t)
    /// is 0.
    /// </summary>
    public enum edge_weight_t
    {
    }

    public struct edge_property_tag
    {
    }

    public struct no_property
    {
    }

    public struct vertex_property_tag
    {
    }

    public enum vertex_index_t
    {
    }

    public enum vertex_element_t
    {
    }

    public enum vertex_bundle_t
    {
    }
}

namespace boost
{
    /// <summary>The nested boost::detail types (graph storage); the struct itself is in Module1.Layouts.cs.</summary>
    public partial struct detail
    {
        public struct hy
        {
            public struct config
            {
                /// <summary>
                /// Only dql takes this type, as two pointers. Being empty, sizeof here is 1, so
                /// managed pointer arithmetic on it steps one byte, not one native element.
                /// </summary>
                public struct rand_stored_vertex
                {
                }

                /// <summary>
                /// FillVerticesTagged gives this type a count, and CopyVerticesTagged gives it a
                /// first/last range. Those counts and ranges are walked natively, because first + 1
                /// in managed code moves a single byte.
                /// </summary>
                public struct stored_vertex
                {
                }
            }
        }

        public struct ir
        {
        }

        public struct kf
        {
        }

        public struct ks
        {
        }

        public struct lv
        {
        }
    }
}

namespace boost.exception_detail
{
    public struct error_info_container
    {
    }

    public struct rz
    {
    }
}

namespace boost.graph_detail
{
    public struct unique_associative_container_tag
    {
    }
}

namespace boost.mpl
{
    public struct ki
    {
    }

    public struct kk
    {
    }
}

namespace boost.optional_detail
{
    public struct lk
    {
    }
}

namespace boost.range_detail
{
    public struct kj
    {
    }
}

namespace boost.tuples
{
    public struct lq
    {
    }

    public struct lr
    {
    }

    public struct lx
    {
    }

    public struct ma
    {
    }

    public struct mb
    {
    }

    public struct md
    {
    }

    public struct null_type
    {
    }
}

namespace cv
{
    public struct DoublePoint
    {
    }

    public struct DoubleSize
    {
    }

    public struct DoubleVector
    {
    }

    public struct Exception
    {
    }

    public struct MatExpr
    {
    }

    public struct MatHolder
    {
    }

    public struct RandomGenerator
    {
    }

    public struct SharedHandle
    {
    }

    public struct VideoCapture
    {
    }

    public struct VideoWriter
    {
    }

    public struct _InputArray
    {
    }

    public struct _OutputArray
    {
    }

    public struct Scalar
    {
    }

    public struct fr
    {
    }

    public struct tz
    {
    }

    public struct ts
    {
    }

    public struct tr
    {
    }
}

namespace n
{
    public struct NativeControlBlock
    {
    }

    public struct NativeHandleBlock
    {
    }
}

namespace osg
{
    public struct ColorBytes
    {
    }
}

namespace std
{
    public struct Allocator
    {
    }

    public struct ColorBytesAllocator
    {
    }

    public struct StringAllocator
    {
    }

    public struct AllocatorBase
    {
    }

    public struct AllocatorRef2
    {
    }

    public struct AllocatorRef
    {
    }

    public struct ModuleVector
    {
    }

    public struct BlockVector
    {
    }

    public struct ColorBytesVector
    {
    }

    public struct CodeWordConstIterator
    {
    }

    public struct CodeWordVector
    {
    }

    public struct RSBlockAllocator
    {
    }

    public struct ModuleAllocator
    {
    }

    public struct CodeWordAllocator
    {
    }

    public struct CopyAssignableRange
    {
    }

    public struct VertexAllocator
    {
    }

    /// <summary>
    /// HashString reads a string key through this base and returns its hash as a 32-bit uint.
    /// </summary>
    public struct HashBase
    {
    }

    public struct HashTraits
    {
    }

    /// <summary>
    /// FindHashNode writes its HashIterator result through a pointer argument instead of returning
    /// it. DestroyHashTable takes the table itself.
    /// </summary>
    public struct HashTable
    {
    }

    public struct HashSet
    {
    }

    public struct HashNodeIterator
    {
    }

    public struct HashNodeDeallocator
    {
    }

    public struct HashNodeAllocator
    {
    }

    public struct HashNode
    {
        /// <summary>
        /// AllocateHashNodeArray returns an array of these from a count and a void* hint.
        /// </summary>
        public struct _Node
        {
        }
    }

    public struct HashMapStorage
    {
    }

    /// <summary>
    /// InsertHashNode fills an ElementPtr result for a string key, through a pointer passed in.
    /// </summary>
    public struct HashMap
    {
    }

    public struct HashKeyEquality
    {
    }

    public struct HashKeyComparer
    {
    }

    /// <summary>
    /// This is the element type of the Vector externs. AllocateVectorArray, AssignVectorCount,
    /// InsertVectorFill, FillVectorTagged and CopyVectorRangeTagged all take or return HashIterator
    /// pointers.
    /// </summary>
    public struct HashIterator
    {
    }

    public struct ElementRef
    {
    }

    public struct ElementPtr
    {
    }

    public struct IntVector
    {
    }

    public struct IteratorCursor
    {
    }

    public struct IteratorHolder
    {
    }

    public struct IteratorValue
    {
    }

    public struct ListNodeAllocator
    {
    }

    public struct ListIteratorBase
    {
    }

    public struct ListIterator
    {
    }

    public struct ListHead
    {
    }

    public struct ListBase
    {
    }

    public struct ListAllocator
    {
        /// <summary>
        /// AllocateListNodeArray returns an array of these from a count and a void* hint.
        /// </summary>
        public struct _Node
        {
        }
    }

    public struct KeyString
    {
    }

    public struct ModuleIterator
    {
    }

    public struct ModuleVectorStorage
    {
    }

    public struct NodeIterator
    {
    }

    /// <summary>
    /// ReserveVector is overloaded by vector type, so passing a PatternVector* is what selects this
    /// version. InitFlagVector and InitPointVector take the same type.
    /// </summary>
    public struct PatternVector
    {
    }

    public struct PointerHolder
    {
    }

    public struct RSBlockConstIterator
    {
    }

    public struct RSBlockIterator
    {
    }

    public struct RSBlockStorage
    {
    }

    public struct RSBlockVector
    {
    }

    public struct RangeStorage
    {
    }

    public struct RangeStorageBase
    {
    }

    public struct SlotStorage
    {
    }

    public struct VectorIteratorBase
    {
    }

    /// <summary>
    /// InsertVectorFill takes this by value as the insert position, unlike the pointer arguments
    /// beside it.
    /// </summary>
    public struct VectorIterator
    {
    }

    public struct VectorAllocator
    {
    }

    public struct Vector
    {
    }

    public struct ValueString
    {
    }

    public struct ValueRef
    {
    }

    /// <summary>
    /// The element of AllocateValueNodeArray, FillValuesTagged and CopyValuesTagged. It is also the
    /// fill value that fif and fiy take by pointer.
    /// </summary>
    public struct ValueNode
    {
    }

    public struct ValueAllocator
    {
    }

    public struct TreeNodeTraits
    {
        /// <summary>
        /// AllocateTreeNodeArray returns arrays of these, and DestroyTreeNode takes one node.
        /// </summary>
        public struct _Node
        {
        }
    }

    public struct VertexStorage
    {
    }

    public struct VertexVector
    {
    }

    public struct _Locinfo
    {
    }

    /// <summary>
    /// The last argument, by value, of every *Tagged extern in Module1 and of DestroyVertexRange.
    /// It carries no data, so default(_Nonscalar_ptr_iterator_tag) is all a caller can pass.
    /// </summary>
    public struct _Nonscalar_ptr_iterator_tag
    {
    }

    public struct aai
    {
    }

    public struct aah
    {
    }

    public struct aaf
    {
    }

    public struct aae
    {
    }

    public struct aab
    {
    }

    public struct da
    {
    }

    /// <summary>
    /// CopyMatsTagged and FillMatsTagged take this beside cv.Mat ranges. Mat is declared with Size
    /// 56, so managed pointer steps over those ranges are 56 bytes, the header size the Mat helpers
    /// read.
    /// </summary>
    public struct MatAllocator
    {
    }

    public struct exception
    {
    }

    public struct iq
    {
    }

    public struct hd
    {
    }

    public struct zz
    {
    }

    public struct zx
    {
    }

    public struct zw
    {
    }

    public struct zs
    {
    }

    public struct zr
    {
    }

    public struct zm
    {
    }

    public struct zk
    {
    }

    public struct zi
    {
    }

    public struct tg
    {
    }

    public struct tf
    {
    }

    public struct tb
    {
    }

    public struct sv
    {
    }

    public struct st
    {
    }

    public struct sr
    {
    }

    public struct sp
    {
    }

    public struct sk
    {
    }

    public struct si
    {
    }

    public struct sg
    {
    }

    public struct rx
    {
    }

    public struct rr
    {
    }

    public struct rq
    {
    }

    public struct pw
    {
    }

    public struct mf
    {
    }

    public struct lz
    {
    }

    public struct ly
    {
    }

    public struct lm
    {
    }

    public struct ky
    {
    }

    public struct ku
    {
    }

    public struct km
    {
    }

    public struct kl
    {
    }

    public struct kh
    {
    }

    public struct kg
    {
    }

    public struct iw
    {
    }

    public struct iv
    {
    }

    public struct iu
    {
    }

    public struct ip
    {
        public struct _Node
        {
        }
    }

    public struct io
    {
    }

    public struct im
    {
    }

    public struct ij
    {
    }

    public struct hx
    {
        public struct _Node
        {
        }
    }

    public struct gz
    {
    }

    public struct gy
    {
    }

    public struct gv
    {
    }
}

namespace std
{
    public struct locale
    {
        public struct _Locimp
        {
        }

        public struct facet
        {
        }
    }
}

namespace std.tr1
{
    public struct HashTableHandle
    {
    }

    public struct zl
    {
    }
}

namespace o
{
    public struct Progress
    {
        public enum State
        {
        }
    }
}

namespace cv
{
    /// <summary>
    /// The 56-byte header of a 32-bit cv::Mat: flags, dims, rows at 8, cols at 12, data at 16,
    /// then datastart, dataend, datalimit, allocator, u, size and step words.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)]
    public struct Mat
    {
    }
}

public struct Vector3Allocator
{
}

public struct CvMat
{
}

public struct CvPoint
{
}

public struct CvScalar
{
}

public struct CvSize
{
}

public struct DoubleArray
{
}

public struct ElementIterator
{
}

public struct ElementRawIterator
{
}

/// <summary>The halftone's frequency analysis, 12 bytes (Module1.Similarity.cs).</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)]
public struct FrequencyContent
{
}

public struct GCException
{
}

/// <summary>
/// Module1.GrayColorTable points at one of these. ConstructGrayColorTable takes that pointer and
/// returns it.
/// </summary>
public struct HKCColorTable_GRAY
{
}

public struct HKCStateCam
{
}

/// <summary>
/// InitCropState passes a size of 32, so InitToolState zeroes the seven words at offsets 4 to 28
/// before writing the table address into word 0.
/// </summary>
public struct HKCStateCrop
{
}

public struct HKCStateEdit
{
}

/// <summary>
/// InitGcState passes 24, which zeroes the five words at 4 to 20, the drag flag included.
/// </summary>
public struct HKCStateGC
{
}

/// <summary>
/// GetDefaultStateSingleton allocates 20 bytes, so this state ends after the mouse-button word at
/// 16 and has no drag flag. Its words 4 to 16 start at zero.
/// </summary>
public struct HKCStateIdle
{
}

/// <summary>
/// This is the first parameter type of InputStateOnDialog. GetInputStateSingleton stores that
/// handler in a one-slot table but returns an HKCDlgState pointer.
/// </summary>
public struct HKCStateInput
{
}

/// <summary>
/// InitPaintState also passes 24: five zeroed words, then the table address at 0.
/// </summary>
public struct HKCStatePaint
{
}

public struct HKCStateQRC
{
}

/// <summary>
/// CallToolState reads word 0 as the table address and calls slot n as a function pointer. Slots 0
/// and 1 hold key handlers and 2 to 5 mouse handlers, so the overload used must match the slot; the
/// six slots fill a 48-byte table.
/// </summary>
public struct HKCToolState
{
}

public struct HKCXForm
{
}

/// <summary>The halftone's image, 20 bytes (Module1.Similarity.cs).</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 20)]
public struct Image
{
}

public struct IntIterator
{
}

public struct IntIteratorAlt
{
}

public struct Vector3Vector
{
}

public struct Vector3
{
}

public struct _IplImage
{
}

public struct _LARGE_INTEGER
{
}

public struct _iobuf
{
}

public struct _ldiv_t
{
}

public struct _s__ThrowInfo
{
}

public struct ne
{
}

public struct runtime_error
{
}

public struct _EXCEPTION_POINTERS
{
}

/// <summary>
/// MakeDialogState allocates 4 bytes and writes only that word: the address of a table with one
/// 8-byte slot.
/// </summary>
public struct HKCDlgState
{
}

/// <summary>
/// This is the global stored_vertex, a different type from boost.detail.hy.config.stored_vertex.
/// DestroyVertexRange names this one, the vertex fill and copy externs the nested one, and pointers
/// of the two do not convert without a cast.
/// </summary>
public struct stored_vertex
{
}

namespace AppFrame
{
    public struct HKCAppData
    {
    }

    /// <summary>
    /// ReleaseQRCData releases the Mat at 96 first, so its reference count drops before the 24
    /// words ahead of it are zeroed.
    /// </summary>
    public struct HKCQRCData
    {
    }

    public struct HKCImgData
    {
    }

    public struct PatternDatabase
    {
    }
}

namespace HKCV
{
    public struct HKCGrabCut
    {
    }
}

namespace TelriTix
{
    public struct HKCTexParam
    {
    }

    public struct HKCIIOParam
    {
    }

    /// <summary>The video saving block: the image block's 36 bytes, then codec, frame rate, frame size and colour flag.</summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 60)]
    public struct HKCVIOParam
    {
        /// <summary>
        /// Starts right after the 36 bytes that HKCVIOParam shares with the image block.
        /// </summary>
        [System.Runtime.InteropServices.FieldOffset(36)]
        public int m_FourCC;

        /// <summary>
        /// This double fills offsets 40 to 47 and sits on an 8-byte boundary.
        /// </summary>
        [System.Runtime.InteropServices.FieldOffset(40)]
        public double m_FrameRate;

        /// <summary>
        /// Together with m_Height at 52, this gives the frame size.
        /// </summary>
        [System.Runtime.InteropServices.FieldOffset(48)]
        public int m_Width;

        [System.Runtime.InteropServices.FieldOffset(52)]
        public int m_Height;

        /// <summary>
        /// This bool takes one byte at 56 of the declared 60, leaving bytes 57 to 59 as padding.
        /// </summary>
        [System.Runtime.InteropServices.FieldOffset(56)]
        public bool m_IsColor;
    }

    public struct HKCPlayrParam
    {
    }

    public struct HKCMediaParam
    {
    }

    public struct HKCImageParam
    {
    }

    public struct HKCRndrParam
    {
    }

    public struct HKCIRndrParam
    {
    }
}

namespace flowabs
{
    public struct CSSTParam
    {
        /// <summary>
        /// The only field, at offset 0 under the default sequential layout.
        /// </summary>
        public float sigma;
    }

    public struct COBFParam
    {
        /// <summary>
        /// Under the default sequential layout, nIter is at 0, sigma_d at 4 and sigma_r at 8,
        /// making 12 bytes in all.
        /// </summary>
        public int nIter;

        public float sigma_d;

        public float sigma_r;
    }

    public struct CFDoGParam
    {
    }

    public struct CCQParam
    {
    }

    public struct CFAbsParam
    {
    }

    public struct texture_2d
    {
        /// <summary>
        /// FindHashNode takes its key as buffer_t**, the address of a pointer to one of these.
        /// </summary>
        public struct buffer_t
        {
        }
    }

    public struct glsl_program
    {
    }

    public struct buffer_hash
    {
    }

    public struct buffer_equal_to
    {
    }
}

/// <summary>libqrencode's result: version, width, then width * width module bytes.</summary>
public unsafe struct QRcode
{
    /// <summary>
    /// The layout must match libqrencode: version at 0, width at 4, then the data pointer.
    /// </summary>
    public int version;

    public int width;

    /// <summary>
    /// Holds width times width bytes; a width of 21 gives 441. QRcode_free releases this buffer
    /// together with the struct.
    /// </summary>
    public byte* data;
}

/// <summary>
/// The values are implicit after L: M is 1, Q is 2 and H is 3.
/// </summary>
public enum QRecLevel
{
    QR_ECLEVEL_L = 0,
    QR_ECLEVEL_M,
    QR_ECLEVEL_Q,
    QR_ECLEVEL_H
}

public enum QRencodeMode
{
    /// <summary>
    /// Only this member is negative. NUM is reset explicitly to 0, so AN is 1, 8 is 2 and KANJI is
    /// 3.
    /// </summary>
    QR_MODE_NUL = -1,
    QR_MODE_NUM = 0,
    QR_MODE_AN,
    QR_MODE_8,
    QR_MODE_KANJI
}
