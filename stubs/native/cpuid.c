/* Stand-in for cpuid.dll: the CPUID instruction and the current processor clock.
   On x86 the instruction itself answers (ecx carries the sub-leaf in, as leaf 4 needs); a
   processor without CPUID (Arm) answers 0 for every leaf. The clock is Linux's (cpufreq, else
   /proc/cpuinfo), 0 where unknown.
   Called functions only. Built into libcpuid.so beside the assemblies. */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#if defined(__i386__) || defined(__x86_64__)
#include <cpuid.h>
#endif

void cpuid(uint32_t leaf, uint32_t *eax, uint32_t *ebx, uint32_t *ecx, uint32_t *edx)
{
#if defined(__i386__) || defined(__x86_64__)
    uint32_t sub = *ecx;
    __cpuid_count(leaf, sub, *eax, *ebx, *ecx, *edx);
#else
    *eax = *ebx = *ecx = *edx = 0;
#endif
}

float ProcSpeedCalc(void)
{
    char line[256];
    float mhz = 0;
    long khz = 0;
    FILE *f = fopen("/sys/devices/system/cpu/cpu0/cpufreq/scaling_cur_freq", "r");
    if (f) {
        if (fscanf(f, "%ld", &khz) == 1 && khz > 0) mhz = khz / 1000.0f;
        fclose(f);
        if (mhz > 0) return mhz;
    }
    if ((f = fopen("/proc/cpuinfo", "r"))) {
        while (fgets(line, sizeof line, f))
            if (!strncmp(line, "cpu MHz", 7) && sscanf(strchr(line, ':') + 1, "%f", &mhz) == 1) break;
        fclose(f);
    }
    return mhz;
}
