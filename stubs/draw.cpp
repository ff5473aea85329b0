// draw.cpp: stands in for the OpenCV world DLLs' drawing call the painter strokes make, cv::line
// (glr), on Debian's OpenCV 4, drawing straight into the 32-bit Mat's pixels (mat.h).
// No C++ exception may leave an entry: OpenCV errors are printed and nothing is drawn.
#include "mat.h"
#include <cstdio>
#include <opencv2/imgproc.hpp>

#define ENTRY extern "C" __attribute__((visibility("default")))

// cv::line(Mat&, Point, Point, const Scalar&, int thickness, int lineType, int shift)
ENTRY void glr(HkMat* img, const int* p1, const int* p2, const double* color, int thickness, int lineType, int shift)
{
    try
    {
        cv::Mat m = hkMatWrap(img);
        cv::line(m, cv::Point(p1[0], p1[1]), cv::Point(p2[0], p2[1]),
                 cv::Scalar(color[0], color[1], color[2], color[3]), thickness, lineType, shift);
    }
    catch (const std::exception& e) { fprintf(stderr, "hkstub: glr: %s\n", e.what()); }
}
