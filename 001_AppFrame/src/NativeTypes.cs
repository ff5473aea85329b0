// Native types of the C++ side that the managed code only points at: opaque blocks read by byte offset.

namespace HKUtils
{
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

    public struct no_property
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

    public struct cm
    {
    }

    public struct fr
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
    public struct Allocator2
    {
    }

    public struct AllocatorBase
    {
    }

    public struct BaseIterator
    {
    }

    public struct ByteBuffer
    {
    }

    public struct CodeWordConstIterator
    {
    }

    public struct CodeWordVector
    {
    }

    public struct CopyAssignableCursor
    {
    }

    public struct CopyAssignableIterator
    {
    }

    public struct CopyAssignableMarker
    {
    }

    public struct CopyAssignableRange
    {
    }

    public struct CopyAssignableTag
    {
    }

    public struct IntRange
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

    public struct ModuleIterator
    {
    }

    public struct ModuleVectorStorage
    {
    }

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

    public struct VertexStorage
    {
    }

    public struct VertexVector
    {
    }

    public struct _Locinfo
    {
    }

    public struct _Nonscalar_ptr_iterator_tag
    {
    }

    public struct da
    {
    }

    public struct exception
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

public struct ByteAllocator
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

public struct FrequencyContent
{
}

public struct GCException
{
}

public struct HKCColorTable_GRAY
{
}

public struct HKCStateCam
{
}

public struct HKCStateCrop
{
}

public struct HKCStateEdit
{
}

public struct HKCStateGC
{
}

public struct HKCStateIdle
{
}

public struct HKCStateInput
{
}

public struct HKCStatePaint
{
}

public struct HKCStateQRC
{
}

public struct HKCToolState
{
}

public struct HKCXForm
{
}

public struct Image
{
}

public struct IntIterator
{
}

public struct IntIteratorAlt
{
}

public struct IntVector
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

public struct HKCDlgState
{
}

public struct stored_vertex
{
}

namespace AppFrame
{
    public struct HKCAppData
    {
    }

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
        [System.Runtime.InteropServices.FieldOffset(36)]
        public int m_FourCC;

        [System.Runtime.InteropServices.FieldOffset(40)]
        public double m_FrameRate;

        [System.Runtime.InteropServices.FieldOffset(48)]
        public int m_Width;

        [System.Runtime.InteropServices.FieldOffset(52)]
        public int m_Height;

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
        public float sigma;
    }

    public struct COBFParam
    {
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
}

/// <summary>libqrencode's result: version, width, then width * width module bytes.</summary>
public unsafe struct QRcode
{
    public int version;

    public int width;

    public byte* data;
}

public enum QRecLevel
{
    QR_ECLEVEL_L = 0,
    QR_ECLEVEL_M,
    QR_ECLEVEL_Q,
    QR_ECLEVEL_H
}

public enum QRencodeMode
{
    QR_MODE_NUL = -1,
    QR_MODE_NUM = 0,
    QR_MODE_AN,
    QR_MODE_8,
    QR_MODE_KANJI
}
