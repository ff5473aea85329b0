// arena.h: crt.cpp's low arena (every block lies below 2 GiB) for the other stubs/*.cpp files.
// Not exported: inside libhkstub.so a call to "malloc" reaches libc's, so call these directly.
#pragma once
#include <cstdint>

__attribute__((visibility("hidden"))) void* hkArenaAlloc(uint64_t n); // null when the arena is full
__attribute__((visibility("hidden"))) void hkArenaFree(void* p);      // null is fine
