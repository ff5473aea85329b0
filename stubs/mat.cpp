// mat.cpp: stands in for the OpenCV world DLLs' cv::Mat basics (Mat::create, Mat::deallocate, the
// ROI constructor), the _InputArray/_OutputArray constructors for a Mat, imread/imwrite, and
// VideoCapture/VideoWriter, on Debian's OpenCV 4. The C# imports them under obfuscated names;
// the layouts and helpers are in mat.h. Every block whose address the C# keeps is in the arena.
// No C++ exception may leave an entry (Mono cannot pass it on): OpenCV errors are printed and the
// entry returns an empty result or false.
#include "mat.h"
#include <cstdio>
#include <cstdlib>
#include <cstring>
#include <new>
#include <opencv2/imgcodecs.hpp>
#include <opencv2/videoio.hpp>

#define ENTRY extern "C" __attribute__((visibility("default")))
#define GUARD(name, body) \
    try { body } \
    catch (const std::exception& e) { fprintf(stderr, "hkstub: %s: %s\n", name, e.what()); }

// ---- helpers (mat.h) ----
uint32_t hkAddr(const void* p)
{
    if ((uintptr_t)p >= 0x80000000u)
    {
        fprintf(stderr, "hkstub: address %p does not fit a 32-bit slot\n", p);
        abort();
    }
    return (uint32_t)(uintptr_t)p;
}

void* hkAlloc(uint64_t n)
{
    void* p = hkArenaAlloc(n);
    if (!p)
    {
        fprintf(stderr, "hkstub: %llu bytes: out of arena memory\n", (unsigned long long)n);
        abort();
    }
    return p;
}

void hkMatInit(HkMat* m)
{
    memset(m, 0, sizeof *m);
    m->flags = HK_MAT_MAGIC;
    m->sizeP = hkAddr(&m->rows);
    m->stepP = hkAddr(m->step);
}

// Mat::deallocate: the refcount reached zero, free the pixels and the UMatData.
static void deallocate(HkMat* m)
{
    HkUMatData* u = (HkUMatData*)hkPtr(m->u);
    m->u = 0;
    if (u)
    {
        hkArenaFree(hkPtr(u->origdata));
        hkArenaFree(u);
    }
}

void hkMatRelease(HkMat* m)
{
    HkUMatData* u = (HkUMatData*)hkPtr(m->u);
    if (u && __atomic_fetch_add(&u->refcount, -1, __ATOMIC_ACQ_REL) == 1)
        deallocate(m);
    m->u = 0;
    m->data = m->datastart = m->dataend = m->datalimit = 0;
    m->rows = m->cols = 0;
}

static bool sameShape(const HkMat* m, int rows, int cols, int type)
{
    return m->data && m->dims == 2 && m->rows == rows && m->cols == cols && (m->flags & HK_MAT_TYPE_MASK) == type;
}

void hkMatCreate(HkMat* m, int rows, int cols, int type)
{
    type &= HK_MAT_TYPE_MASK;
    if (sameShape(m, rows, cols, type)) // Mat::create keeps a buffer of the same shape
        return;
    hkMatRelease(m);
    if (rows < 0 || cols < 0)
    {
        fprintf(stderr, "hkstub: Mat::create: negative size %d x %d\n", rows, cols);
        return;
    }
    uint32_t esz = CV_ELEM_SIZE(type);
    m->flags = HK_MAT_MAGIC | HK_MAT_CONTINUOUS | type;
    m->dims = 2;
    m->rows = rows;
    m->cols = cols;
    m->allocator = 0;
    m->sizeP = hkAddr(&m->rows);
    m->stepP = hkAddr(m->step);
    m->step[0] = (uint32_t)cols * esz;
    m->step[1] = esz;
    uint64_t total = (uint64_t)rows * cols * esz;
    if (total == 0)
        return;
    if (total >= 0x80000000u)
    {
        fprintf(stderr, "hkstub: Mat::create: %d x %d too large\n", rows, cols);
        m->rows = m->cols = 0;
        return;
    }
    char* data = (char*)hkAlloc(total);
    HkUMatData* u = (HkUMatData*)hkAlloc(sizeof(HkUMatData));
    memset(u, 0, sizeof *u);
    u->refcount = 1;
    u->data = u->origdata = hkAddr(data);
    u->size = (uint32_t)total;
    m->u = hkAddr(u);
    m->data = m->datastart = hkAddr(data);
    m->dataend = m->datalimit = hkAddr(data + total);
}

cv::Mat hkMatWrap(const HkMat* m)
{
    if (!m || !m->data || m->rows <= 0 || m->cols <= 0)
        return cv::Mat();
    if (m->dims != 2)
    {
        fprintf(stderr, "hkstub: a Mat of %d dims is not supported\n", m->dims);
        return cv::Mat();
    }
    return cv::Mat(m->rows, m->cols, m->flags & HK_MAT_TYPE_MASK, hkPtr(m->data), m->step[0]);
}

void hkMatStore(HkMat* m, const cv::Mat& src)
{
    if (src.empty() || src.dims > 2)
    {
        if (src.dims > 2)
            fprintf(stderr, "hkstub: a Mat of %d dims is not supported\n", src.dims);
        hkMatRelease(m);
        return;
    }
    cv::Mat s = src;
    const uchar *lo = (const uchar*)hkPtr(m->datastart), *hi = (const uchar*)hkPtr(m->datalimit);
    if (lo && s.data != (uchar*)hkPtr(m->data) && s.datastart < hi && s.datalimit > lo)
        s = src.clone(); // src lies in the buffer that create may drop, or overlaps it
    hkMatCreate(m, s.rows, s.cols, s.type());
    cv::Mat d = hkMatWrap(m);
    if (d.data != s.data)
        s.copyTo(d);
}

HkMat* hkArrayMat(const HkArray* a)
{
    if (!a || (a->flags & HK_KIND_MASK) == 0) // noArray()
        return nullptr;
    if ((a->flags & HK_KIND_MASK) != HK_KIND_MAT)
    {
        fprintf(stderr, "hkstub: an array of kind %d is not supported\n", (a->flags & HK_KIND_MASK) >> 16);
        return nullptr;
    }
    return (HkMat*)hkPtr(a->obj);
}

cv::Mat hkInput(const HkArray* a) { return hkMatWrap(hkArrayMat(a)); }

std::string hkStringRead(const HkString* s)
{
    if (!s)
        return std::string();
    const char* p = s->capacity < 16 ? s->buf : (const char*)hkPtr(s->ptr);
    return std::string(p, s->size);
}

std::vector<int> hkIntVectorRead(const HkIntVector* v)
{
    if (!v || !v->first)
        return std::vector<int>();
    return std::vector<int>((const int*)hkPtr(v->first), (const int*)hkPtr(v->last));
}

// ---- cv::Mat ----
// cdg: void Mat::create(int ndims, const int* sizes, int type). One dim is rows x 1, as in OpenCV;
// more than two do not fit the 56-byte header's inline size and step.
ENTRY void cdg(HkMat* m, int ndims, const int* sizes, int type)
{
    if (ndims == 0)
        hkMatRelease(m);
    else if (ndims == 1)
        hkMatCreate(m, sizes[0], 1, type);
    else if (ndims == 2)
        hkMatCreate(m, sizes[0], sizes[1], type);
    else
        fprintf(stderr, "hkstub: Mat::create: %d dims are not supported\n", ndims);
}

// gkd: void Mat::deallocate(), called by the C#'s release once the refcount dropped to zero.
ENTRY void gkd(HkMat* m) { deallocate(m); }

// ---- _InputArray / _OutputArray over a Mat ----
static HkArray* initArray(HkArray* a, int flags, HkMat* m)
{
    a->flags = flags;
    a->obj = hkAddr(m);
    a->width = a->height = 0;
    return a;
}
// cda: _InputArray::_InputArray(const Mat&). (Also imported as _InputArray(const double&): not this.)
ENTRY HkArray* cda(HkArray* a, HkMat* m) { return initArray(a, HK_KIND_MAT | HK_ACCESS_READ, m); }
// gjr: _OutputArray::_OutputArray(Mat&)
ENTRY HkArray* gjr(HkArray* a, HkMat* m) { return initArray(a, HK_KIND_MAT | HK_ACCESS_WRITE, m); }
// gwd: the other constructor of that signature, taken as _InputOutputArray::_InputOutputArray(Mat&)
ENTRY HkArray* gwd(HkArray* a, HkMat* m) { return initArray(a, HK_KIND_MAT | HK_ACCESS_READ | HK_ACCESS_WRITE, m); }

// ---- imgcodecs ----
// gmg: Mat cv::imread(const String& filename, int flags), the result constructed in raw storage.
ENTRY HkMat* gmg(HkMat* result, const HkString* path, int flags)
{
    hkMatInit(result);
    GUARD("imread", hkMatStore(result, cv::imread(hkStringRead(path), flags));)
    return result;
}

// gme: bool cv::imwrite(const String& filename, InputArray img, const std::vector<int>& params)
ENTRY bool gme(const HkString* path, const HkArray* img, const HkIntVector* params)
{
    GUARD("imwrite", return cv::imwrite(hkStringRead(path), hkInput(img), hkIntVectorRead(params));)
    return false;
}

// ---- videoio ----
// The first word of the C#'s VideoCapture/VideoWriter block holds the arena address of a real
// cv::VideoCapture/cv::VideoWriter; nothing else of the block is touched.
template <class T> static T* video(void* self) { return self ? (T*)hkPtr(*(uint32_t*)self) : nullptr; }
template <class T> static void* construct(void* self)
{
    *(uint32_t*)self = hkAddr(new (hkAlloc(sizeof(T))) T());
    return self;
}
template <class T> static void destroy(void* self)
{
    if (T* p = video<T>(self))
    {
        GUARD("video destructor", p->~T();)
        hkArenaFree(p);
    }
    *(uint32_t*)self = 0;
}

// glh: VideoCapture::VideoCapture(), and also imported as VideoCapture(int camera): both resolve to
// this one symbol, so the camera index (garbage in a call of the first) is ignored: no camera opens.
ENTRY void* glh(void* self, int) { return construct<cv::VideoCapture>(self); }
// gmi: VideoCapture::~VideoCapture()
ENTRY void gmi(void* self) { destroy<cv::VideoCapture>(self); }
// glf: VideoWriter::VideoWriter()
ENTRY void* glf(void* self) { return construct<cv::VideoWriter>(self); }
// glg: VideoWriter::~VideoWriter()
ENTRY void glg(void* self) { destroy<cv::VideoWriter>(self); }

// The members below are virtual in OpenCV 4 (the original called them through the vtable), so
// they have no imported names: these plain names stand in for them. Booleans are one byte (U1).
ENTRY bool hkcv_VideoCapture_open(void* self, const HkString* path, int apiPreference)
{
    cv::VideoCapture* c = video<cv::VideoCapture>(self);
    GUARD("VideoCapture::open", return c && c->open(hkStringRead(path), apiPreference);)
    return false;
}
ENTRY bool hkcv_VideoCapture_isOpened(void* self)
{
    cv::VideoCapture* c = video<cv::VideoCapture>(self);
    return c && c->isOpened();
}
// read / operator>>: the next frame into the Mat (empty at the end), true if there was one.
ENTRY bool hkcv_VideoCapture_read(void* self, HkMat* frame)
{
    cv::VideoCapture* c = video<cv::VideoCapture>(self);
    bool ok = false;
    GUARD("VideoCapture::read",
        cv::Mat f = hkMatWrap(frame);
        ok = c && c->read(f);
        hkMatStore(frame, ok ? f : cv::Mat());)
    return ok;
}
ENTRY double hkcv_VideoCapture_get(void* self, int prop)
{
    cv::VideoCapture* c = video<cv::VideoCapture>(self);
    GUARD("VideoCapture::get", return c ? c->get(prop) : 0.0;)
    return 0.0;
}
ENTRY bool hkcv_VideoCapture_set(void* self, int prop, double value)
{
    cv::VideoCapture* c = video<cv::VideoCapture>(self);
    GUARD("VideoCapture::set", return c && c->set(prop, value);)
    return false;
}

// VideoWriter::open(filename, fourcc, fps, Size(width, height), isColor)
ENTRY bool hkcv_VideoWriter_open(void* self, const HkString* path, int fourcc, double fps, int width, int height, bool isColor)
{
    cv::VideoWriter* w = video<cv::VideoWriter>(self);
    GUARD("VideoWriter::open", return w && w->open(hkStringRead(path), fourcc, fps, cv::Size(width, height), isColor);)
    return false;
}
ENTRY void hkcv_VideoWriter_write(void* self, const HkArray* image)
{
    if (cv::VideoWriter* w = video<cv::VideoWriter>(self))
        GUARD("VideoWriter::write", w->write(hkInput(image));)
}
