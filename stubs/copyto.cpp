// copyto.cpp: stands in for the OpenCV world DLL's Mat::copyTo(OutputArray) const, imported as
// gjv(Mat*, _OutputArray*), on Debian's OpenCV 4; the layouts and helpers are in mat.h.
// (The same name is also imported as copyTo(OutputArray, InputArray mask), which this does not provide.)
#include "mat.h"
#include <cstdio>

#define ENTRY extern "C" __attribute__((visibility("default")))

// gjv: a deep copy of the Mat into the array's Mat (recreated in the arena when its shape
// differs); an empty source empties the destination, as in OpenCV.
ENTRY void gjv(const HkMat* self, const HkArray* dst)
{
    HkMat* out = hkArrayMat(dst);
    if (!out)
        return;
    try
    {
        hkMatStore(out, hkMatWrap(self));
    }
    catch (const std::exception& e)
    {
        fprintf(stderr, "hkstub: Mat::copyTo: %s\n", e.what());
    }
}
