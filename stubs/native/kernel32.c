/* Stand-in for kernel32.dll: the functions the program calls that Mono does not provide.
   GetSystemPowerStatus reads Linux's /sys/class/power_supply (mains online, battery charge);
   a machine without a battery answers "on AC, no system battery".
   GetDriveType, GetDiskFreeSpaceEx and GetVolumeInformation answer for a Linux mount point
   (/proc/mounts, statvfs, /sys/class/block); a path that is no mount point has no root dir.
   GlobalMemoryStatus gives the real memory figures (sysinfo, MemAvailable from /proc/meminfo).
   Called functions only. Built into libkernel32.so beside the assemblies. */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <dirent.h>
#include <ctype.h>
#include <sys/statvfs.h>
#include <sys/sysinfo.h>

typedef struct {
    uint8_t ACLineStatus, BatteryFlag, BatteryLifePercent, SystemStatusFlag;
    int32_t BatteryLifeTime, BatteryFullLifeTime;
} SYSTEM_POWER_STATUS;

static int read_line(const char *dir, const char *name, const char *file, char *buf, int len)
{
    char path[512];
    FILE *f;
    snprintf(path, sizeof path, "%s/%s/%s", dir, name, file);
    if (!(f = fopen(path, "r"))) return 0;
    if (!fgets(buf, len, f)) buf[0] = 0;
    fclose(f);
    buf[strcspn(buf, "\n")] = 0;
    return 1;
}

int GetSystemPowerStatus(SYSTEM_POWER_STATUS *s)
{
    const char *dir = "/sys/class/power_supply";
    char type[64], value[64];
    int mains = -1, discharging = 0, percent = -1;
    struct dirent *e;
    DIR *d = opendir(dir);
    while (d && (e = readdir(d))) {
        if (e->d_name[0] == '.' || !read_line(dir, e->d_name, "type", type, sizeof type)) continue;
        if (!strcmp(type, "Mains") && read_line(dir, e->d_name, "online", value, sizeof value))
            mains = (mains == 1) ? 1 : (value[0] == '1');
        if (!strcmp(type, "Battery")) {
            if (read_line(dir, e->d_name, "capacity", value, sizeof value)) sscanf(value, "%d", &percent);
            if (read_line(dir, e->d_name, "status", value, sizeof value) && !strcmp(value, "Discharging"))
                discharging = 1;
        }
    }
    if (d) closedir(d);
    s->ACLineStatus = mains >= 0 ? mains : !discharging;
    s->BatteryFlag = percent < 0 ? 128 : (percent < 5 ? 4 : (percent < 33 ? 2 : 1));
    s->BatteryLifePercent = percent < 0 ? 255 : percent;
    s->SystemStatusFlag = 0;
    s->BatteryLifeTime = -1;
    s->BatteryFullLifeTime = -1;
    return 1;
}

/* Finds the mount whose mount point is path ("/" or "/home", a trailing slash allowed). */
static int find_mount(const char *path, char *dev, char *fstype)
{
    char line[1024], point[512], want[512], d[256], t[64];
    size_t n;
    int found = 0;
    FILE *f = fopen("/proc/mounts", "r");
    snprintf(want, sizeof want, "%s", path ? path : "");
    n = strlen(want);
    while (n > 1 && (want[n - 1] == '/' || want[n - 1] == '\\')) want[--n] = 0;
    while (f && fgets(line, sizeof line, f))
        if (sscanf(line, "%255s %511s %63s", d, point, t) == 3 && !strcmp(point, want)) {
            strcpy(dev, d); /* the last mount on a point is the one in use */
            strcpy(fstype, t);
            found = 1;
        }
    if (f) fclose(f);
    return found;
}

/* DriveType: 0 unknown, 1 no root dir, 2 removable, 3 fixed, 4 remote, 5 cdrom, 6 ramdisk. */
unsigned int GetDriveType(const char *root)
{
    char dev[256], fstype[64], path[512], value[8] = "0";
    const char *base;
    FILE *f;
    if (!find_mount(root, dev, fstype)) return 1;
    if (!strncmp(fstype, "nfs", 3) || !strcmp(fstype, "cifs") || !strncmp(fstype, "smb", 3) || !strcmp(fstype, "fuse.sshfs"))
        return 4;
    if (!strcmp(fstype, "iso9660") || !strcmp(fstype, "udf")) return 5;
    if (!strcmp(fstype, "tmpfs") || !strcmp(fstype, "ramfs")) return 6;
    if (!strncmp(dev, "/dev/", 5)) {
        base = strrchr(dev, '/') + 1;
        snprintf(path, sizeof path, "/sys/class/block/%s/removable", base);
        if ((f = fopen(path, "r"))) { if (!fgets(value, sizeof value, f)) value[0] = '0'; fclose(f); }
        return value[0] == '1' ? 2 : 3;
    }
    /* a container's root (an overlay of the host's disk) and pooled disks */
    if (!strcmp(fstype, "overlay") || !strcmp(fstype, "zfs")) return 3;
    return 0;
}

int GetDiskFreeSpaceEx(const char *dir, uint64_t *freeAvailable, uint64_t *total, uint64_t *totalFree)
{
    struct statvfs st;
    if (statvfs(dir, &st) != 0) return 0;
    if (freeAvailable) *freeAvailable = (uint64_t)st.f_bavail * st.f_frsize;
    if (total) *total = (uint64_t)st.f_blocks * st.f_frsize;
    if (totalFree) *totalFree = (uint64_t)st.f_bfree * st.f_frsize;
    return 1;
}

/* The volume name stays empty (no label is read); the file system name is the mount's type. */
int GetVolumeInformation(const char *root, char *volumeName, uint32_t volumeNameSize, uint32_t *serial,
                         uint32_t *maxComponentLength, uint32_t *flags, char *fsName, uint32_t fsNameSize)
{
    char dev[256], fstype[64];
    struct statvfs st;
    if (!find_mount(root, dev, fstype) || statvfs(root, &st) != 0) return 0;
    if (volumeName && volumeNameSize) volumeName[0] = 0;
    if (serial) *serial = (uint32_t)st.f_fsid;
    if (maxComponentLength) *maxComponentLength = (uint32_t)st.f_namemax;
    /* FILE_CASE_SENSITIVE_SEARCH | FILE_CASE_PRESERVED_NAMES, FILE_READ_ONLY_VOLUME */
    if (flags) *flags = 3 | ((st.f_flag & ST_RDONLY) ? 0x80000 : 0);
    if (fsName && fsNameSize) snprintf(fsName, fsNameSize, "%s", fstype);
    return 1;
}

/* The control library's copy of bitmap bits: the real thing. */
void RtlMoveMemory(void *dest, const void *src, size_t length) { memmove(dest, src, length); }

/* MEMORYSTATUS as MemoryInfo.MEMORY_INFO declares it: two DWORDs, then 64-bit byte counts. */
typedef struct {
    uint32_t dwLength, dwMemoryLoad;
    uint64_t dwTotalPhys, dwAvailPhys, dwTotalPageFile, dwAvailPageFile, dwTotalVirtual, dwAvailVirtual;
} MEMORY_INFO;

void GlobalMemoryStatus(MEMORY_INFO *m)
{
    struct sysinfo si;
    char line[256];
    unsigned long long kb;
    uint64_t unit;
    FILE *f;
    sysinfo(&si);
    unit = si.mem_unit ? si.mem_unit : 1;
    m->dwLength = sizeof *m;
    m->dwTotalPhys = (uint64_t)si.totalram * unit;
    m->dwAvailPhys = (uint64_t)(si.freeram + si.bufferram) * unit;
    if ((f = fopen("/proc/meminfo", "r"))) {
        while (fgets(line, sizeof line, f))
            if (sscanf(line, "MemAvailable: %llu kB", &kb) == 1) m->dwAvailPhys = kb * 1024;
        fclose(f);
    }
    m->dwTotalPageFile = m->dwTotalPhys + (uint64_t)si.totalswap * unit;
    m->dwAvailPageFile = m->dwAvailPhys + (uint64_t)si.freeswap * unit;
    m->dwTotalVirtual = m->dwAvailVirtual = 0; /* no Windows user address space: unused */
    m->dwMemoryLoad = m->dwTotalPhys ? (uint32_t)(100 - m->dwAvailPhys * 100 / m->dwTotalPhys) : 0;
}
