// Stand-in for the OpenCV world DLL's image processing entries that the program calls, handed on to
// Debian's OpenCV over the 32-bit Mat headers (mat.h).
#include <cstdio>
#include <opencv2/imgproc.hpp>
#include "mat.h"

#define ENTRY extern "C" __attribute__((visibility("default")))

// gkg: cv::GaussianBlur(src, dst, ksize, sigmaX, sigmaY, borderType)
ENTRY void gkg(const HkArray* src, const HkArray* dst, const int32_t* ksize, double sigmaX, double sigmaY, int borderType)
{
    try {
        cv::Mat out = hkMatWrap(hkArrayMat(dst));
        cv::GaussianBlur(hkInput(src), out, cv::Size(ksize[0], ksize[1]), sigmaX, sigmaY, borderType);
        hkMatStore(hkArrayMat(dst), out);
    } catch (const cv::Exception& e) {
        std::fprintf(stderr, "hkstub: gkg: %s\n", e.what());
    }
}
