// mat.h: for the stubs/*.cpp that stand in for OpenCV entries. The C# lays native objects out as
// a 32-bit MSVC build of OpenCV 4.1 would and keeps addresses in 32-bit slots, so these structs
// are those layouts (pointers as uint32_t, all below 2 GiB in crt.cpp's arena), and the helpers
// go between them and Debian's OpenCV 4. An entry with an output Mat does
//     cv::Mat out = hkMatWrap(dst); cv::someCall(in, out); hkMatStore(dst, out);
// OpenCV writes straight into dst's buffer when it already has the size and type; otherwise
// hkMatStore recreates dst in the arena (refcounted like Mat::create) and copies.
#pragma once
#include <cstdint>
#include <string>
#include <vector>
#include <opencv2/core.hpp>
#include "arena.h"

#pragma GCC visibility push(hidden) // the helpers stay inside libhkstub.so

struct HkMat // cv::Mat, 56 bytes; all zero is an empty Mat too
{
    int32_t flags, dims, rows, cols;             // flags: 0x42FF0000 | CONTINUOUS 0x4000 | SUBMATRIX 0x8000 | type
    uint32_t data, datastart, dataend, datalimit;
    uint32_t allocator, u;                       // allocator stays 0; u is an HkUMatData or 0
    uint32_t sizeP, stepP;                       // MatSize.p = &rows, MatStep.p = step
    uint32_t step[2];                            // row bytes, element bytes
};

struct HkUMatData // cv::UMatData, 52 bytes; only refcount, data, origdata and size are used
{
    uint32_t currAllocator, prevAllocator;
    int32_t urefcount, refcount;                 // refcount at 12
    uint32_t data, origdata, size;
    int32_t flags;
    uint32_t handle, userdata;
    int32_t allocatorFlags, mapcount;
    uint32_t originalUMatData;
};

struct HkArray { int32_t flags; uint32_t obj; int32_t width, height; }; // _InputArray/_OutputArray
struct HkString { union { char buf[16]; uint32_t ptr; }; uint32_t size, capacity; }; // MSVC 2010 std::string
struct HkIntVector { uint32_t first, last, end; };                                    // std::vector<int>

static_assert(sizeof(HkMat) == 56 && sizeof(HkUMatData) == 52 && sizeof(HkArray) == 16, "32-bit layouts");
static_assert(sizeof(HkString) == 24 && sizeof(HkIntVector) == 12, "32-bit layouts");

enum
{
    HK_MAT_MAGIC = 0x42FF0000, HK_MAT_CONTINUOUS = 0x4000, HK_MAT_TYPE_MASK = 0xFFF,
    HK_KIND_MAT = 1 << 16, HK_KIND_MASK = 31 << 16, HK_ACCESS_READ = 1 << 24, HK_ACCESS_WRITE = 1 << 25,
};

inline void* hkPtr(uint32_t a) { return (void*)(uintptr_t)a; }
uint32_t hkAddr(const void* p);        // a pointer as a 32-bit slot value; aborts if it is above 2 GiB
void* hkAlloc(uint64_t n);             // an arena block; aborts when the arena is full

void hkMatInit(HkMat* m);                         // an empty Mat in raw storage (the default constructor)
void hkMatCreate(HkMat* m, int rows, int cols, int type); // Mat::create for 2 dims (cdg)
void hkMatRelease(HkMat* m);                      // Mat::release: refcount -1, free at zero, clear
cv::Mat hkMatWrap(const HkMat* m);                // a cv::Mat over the same pixels: no copy, no refcount
void hkMatStore(HkMat* m, const cv::Mat& src);    // m = a copy of src, in m's buffer or a new arena one

HkMat* hkArrayMat(const HkArray* a);              // the Mat an array of KIND_MAT points at; else null
cv::Mat hkInput(const HkArray* a);                // hkMatWrap of that Mat; empty for noArray()
std::string hkStringRead(const HkString* s);
std::vector<int> hkIntVectorRead(const HkIntVector* v);

#pragma GCC visibility pop
