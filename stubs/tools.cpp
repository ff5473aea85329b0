// tools.cpp: stands in for the OpenCV world DLL's entries that the editing tools call (grabCut,
// line, rectangle), handed on to Debian's OpenCV over the 32-bit Mat headers (mat.h). Points
// and rectangles come as int pairs and quads, a Scalar as four doubles.
#include <cstdio>
#include <opencv2/imgproc.hpp>
#include "mat.h"

#define ENTRY extern "C" __attribute__((visibility("default")))

static cv::Scalar scalar(const double* s) { return cv::Scalar(s[0], s[1], s[2], s[3]); }

// gji: cv::grabCut(img, mask, rect, bgdModel, fgdModel, iterCount, mode); the mask and the models
// are updated in their Mats (made in the arena when empty).
ENTRY void gji(const HkArray* img, const HkArray* mask, const int32_t* rect, const HkArray* bgdModel,
               const HkArray* fgdModel, int iterCount, int mode)
{
    try {
        cv::Mat m = hkInput(mask), b = hkInput(bgdModel), f = hkInput(fgdModel);
        cv::grabCut(hkInput(img), m, cv::Rect(rect[0], rect[1], rect[2], rect[3]), b, f, iterCount, mode);
        hkMatStore(hkArrayMat(mask), m);
        hkMatStore(hkArrayMat(bgdModel), b);
        hkMatStore(hkArrayMat(fgdModel), f);
    } catch (const cv::Exception& e) {
        std::fprintf(stderr, "hkstub: grabCut: %s\n", e.what());
    }
}

// glr: cv::line(img, pt1, pt2, color, thickness, lineType, shift), drawn in place
ENTRY void glr(HkMat* img, const int32_t* pt1, const int32_t* pt2, const double* color, int thickness, int lineType, int shift)
{
    try {
        cv::Mat out = hkMatWrap(img);
        cv::line(out, cv::Point(pt1[0], pt1[1]), cv::Point(pt2[0], pt2[1]), scalar(color), thickness, lineType, shift);
    } catch (const cv::Exception& e) {
        std::fprintf(stderr, "hkstub: line: %s\n", e.what());
    }
}

// glq: cv::rectangle(Mat& img, Rect rec, color, thickness, lineType, shift), drawn in place
ENTRY void glq(HkMat* img, const int32_t* rec, const double* color, int thickness, int lineType, int shift)
{
    try {
        cv::Mat out = hkMatWrap(img);
        cv::rectangle(out, cv::Rect(rec[0], rec[1], rec[2], rec[3]), scalar(color), thickness, lineType, shift);
    } catch (const cv::Exception& e) {
        std::fprintf(stderr, "hkstub: rectangle: %s\n", e.what());
    }
}
