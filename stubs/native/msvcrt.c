/* Stand-in for msvcrt.dll's _controlfp: the floating-point exception masks (_EM_*), set through
   C99 fenv where the C library can trap them (glibc on x86); elsewhere every exception stays
   masked, as Linux starts. Mono maps msvcrt to libc, which lacks _controlfp: the calling
   assembly's .config maps it here.
   Called functions only. Built into libmsvcrt.so beside the assemblies. */
#define _GNU_SOURCE
#include <fenv.h>

static const struct { unsigned int em; int fe; } bits[] = {
#ifdef FE_INVALID
    { 0x10, FE_INVALID },
#endif
#ifdef FE_DIVBYZERO
    { 0x08, FE_DIVBYZERO },
#endif
#ifdef FE_OVERFLOW
    { 0x04, FE_OVERFLOW },
#endif
#ifdef FE_UNDERFLOW
    { 0x02, FE_UNDERFLOW },
#endif
#ifdef FE_INEXACT
    { 0x01, FE_INEXACT },
#endif
    { 0, 0 }
};

unsigned int _controlfp(unsigned int value, unsigned int mask)
{
    unsigned int word = 0;
    int i;
    for (i = 0; bits[i].em; i++) {
#if defined(__GLIBC__) && (defined(__i386__) || defined(__x86_64__))
        if (mask & bits[i].em) {
            if (value & bits[i].em) fedisableexcept(bits[i].fe);
            else feenableexcept(bits[i].fe);
        }
        if (!(fegetexcept() & bits[i].fe)) word |= bits[i].em;
#else
        word |= bits[i].em;
#endif
    }
    return word;
}
