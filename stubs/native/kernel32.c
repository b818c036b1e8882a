/* Stand-in for kernel32.dll: the functions the program calls that Mono does not provide.
   GetSystemPowerStatus reads Linux's /sys/class/power_supply (mains online, battery charge);
   a machine without a battery answers "on AC, no system battery".
   Called functions only. Built into libkernel32.so beside the assemblies. */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <dirent.h>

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
