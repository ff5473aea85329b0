// crt.cpp: stands in for the Windows C runtime MSVCR100.dll and the plain CRT names (calloc,
// memmove, new, ...) that the C# imports from the obfuscated OpenCV world DLLs. Sizes are 32-bit
// as in the C# DllImports. Every block lies below 2 GiB, because the C# keeps addresses in 32-bit
// int slots: one arena is mapped there on first use and carved up by a free list. Exported names
// carry asm labels so they can match the CRT names without clashing with the libc declarations;
// new/delete are C++ keywords and are exported as hk_new/hk_delete.
// Load it only with dlopen, as Mono does; never link a program against it (its calloc/free
// would replace libc's), nor link it with -Bsymbolic (its calls to memmove etc. must reach libc).
#include <cstdint>
#include <cstdio>
#include <cstdlib>
#include <pthread.h>
#include <sys/mman.h>
#include "arena.h"

// EXPORT(return type, exported symbol, C++ name, (parameters)) { body }
#define EXPORT(ret, sym, name, params) extern "C" ret name params __asm__(sym); extern "C" ret name params

// ---- the low arena ----
// A block is a 16-byte header then the payload. Free blocks form a list in address order.
struct Block { uint64_t size; Block* next; };        // size includes the header
static const uint64_t kLive = 0x4b48554b4b48554bull; // 'next' of a live block, checks free()
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static char *arenaLo, *arenaHi;
static Block* freeList;

static bool mapArena()
{
    const uint64_t top = 0x80000000u, step = 16u << 20;
    const uint64_t sizes[] = { 1024u << 20, 768u << 20, 512u << 20, 256u << 20, 128u << 20 };
    for (uint64_t size : sizes)
        for (uint64_t base = top - size; base >= step; base -= step)
        {
            void* p = mmap((void*)base, size, PROT_READ | PROT_WRITE,
                           MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_FIXED_NOREPLACE, -1, 0);
            if (p == MAP_FAILED)
                continue;
            if (p != (void*)base) { munmap(p, size); continue; } // kernel without NOREPLACE
            arenaLo = (char*)p;
            arenaHi = arenaLo + size;
            freeList = (Block*)p;
            freeList->size = size;
            freeList->next = nullptr;
            if (getenv("HKSTUB_VERBOSE"))
                fprintf(stderr, "hkstub: arena %p-%p\n", (void*)arenaLo, (void*)arenaHi);
            return true;
        }
    fprintf(stderr, "hkstub: no free address range below 2 GiB for the arena\n");
    return false;
}

static void* arenaAlloc(uint64_t n)
{
    uint64_t need = ((n + 15) & ~15ull) + sizeof(Block);
    pthread_mutex_lock(&lock);
    void* result = nullptr;
    if (arenaLo || mapArena())
        for (Block** link = &freeList; *link; link = &(*link)->next)
        {
            Block* b = *link;
            if (b->size < need)
                continue;
            if (b->size - need >= 2 * sizeof(Block)) // split, keep the tail free
            {
                Block* rest = (Block*)((char*)b + need);
                rest->size = b->size - need;
                rest->next = b->next;
                *link = rest;
                b->size = need;
            }
            else
                *link = b->next;
            b->next = (Block*)kLive;
            result = b + 1;
            break;
        }
    pthread_mutex_unlock(&lock);
    return result;
}

// The live block that p is the payload of, or null (with a warning) if p is not one.
static Block* liveBlock(void* p)
{
    Block* b = (Block*)p - 1;
    if ((char*)b >= arenaLo && (char*)p < arenaHi && ((uintptr_t)p & 15) == 0 && b->next == (Block*)kLive)
        return b;
    fprintf(stderr, "hkstub: ignoring free of %p, not a live arena block\n", p);
    return nullptr;
}

static void arenaFree(void* p)
{
    if (!p)
        return;
    pthread_mutex_lock(&lock);
    if (Block* b = liveBlock(p))
    {
        Block *prev = nullptr, *next = freeList;
        while (next && next < b)
            prev = next, next = next->next;
        b->next = next;
        if (next && (char*)b + b->size == (char*)next)
            b->size += next->size, b->next = next->next;
        if (prev && (char*)prev + prev->size == (char*)b)
            prev->size += b->size, prev->next = b->next;
        else if (prev)
            prev->next = b;
        else
            freeList = b;
    }
    pthread_mutex_unlock(&lock);
}

// For the other stubs/*.cpp (arena.h); hidden, so they never reach libc's malloc by mistake.
void* hkArenaAlloc(uint64_t n) { return arenaAlloc(n); }
void hkArenaFree(void* p) { arenaFree(p); }

// ---- CRT: memory ----
EXPORT(void, "free", crt_free, (void* p)) { arenaFree(p); }

EXPORT(void*, "calloc", crt_calloc, (uint32_t count, uint32_t size))
{
    uint64_t n = (uint64_t)count * size;
    if (n > 0xFFFFFFFFu)
        return nullptr;
    char* p = (char*)arenaAlloc(n);
    if (p)
        __builtin_memset(p, 0, n);
    return p;
}

EXPORT(void*, "hk_new", crt_new, (uint32_t n))
{
    void* p = arenaAlloc(n);
    if (!p)
    {
        fprintf(stderr, "hkstub: operator new(%u): out of arena memory\n", n);
        abort();
    }
    return p;
}

// operator delete(p). The C#'s two-argument delete is placement delete, managed in
// Module1.StateTables.cs.
EXPORT(void, "hk_delete", crt_delete, (void* p)) { arenaFree(p); }

EXPORT(void*, "memmove", crt_memmove, (void* d, const void* s, uint32_t n)) { return __builtin_memmove(d, s, n); }

// ---- obfuscated OpenCV/STL entries that are plain runtime helpers ----
EXPORT(int, "gkc", cv_xadd, (int* counter, int delta)) { return __atomic_fetch_add(counter, delta, __ATOMIC_ACQ_REL); } // CV_XADD refcount add
EXPORT(void, "gjh", stl_orphan_all, (void*)) {}      // std::_Container_base0::_Orphan_all: no-op in release
EXPORT(void, "gkj", stl_swap_all, (void*, void*)) {} // std::_Container_base0::_Swap_all: no-op in release
