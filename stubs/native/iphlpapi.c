/* Stand-in for iphlpapi.dll (IP Helper): the interface table and the adapter list, from Linux's
   network interfaces (/sys/class/net: index, type, MTU, speed, MAC, state, byte counts). An
   interface's description is its name. GetAdaptersInfo leaves out loopback, as Windows does; the
   address lists stay empty.
   Called functions only. Built into libiphlpapi.so beside the assemblies. */
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef struct {
    uint16_t wszName[256];
    uint32_t dwIndex, dwType, dwMtu, dwSpeed, dwPhysAddrLen;
    uint8_t bPhysAddr[8];
    uint32_t dwAdminStatus, dwOperStatus, dwLastChange, dwInOctets, dwInUcastPkts, dwInNUcastPkts,
        dwInDiscards, dwInErrors, dwInUnknownProtos, dwOutOctets, dwOutUcastPkts, dwOutNUcastPkts,
        dwOutDiscards, dwOutErrors, dwOutQLen, dwDescrLen;
    uint8_t bDescr[256];
} MIB_IFROW;

typedef struct IP_ADDR_STRING {
    struct IP_ADDR_STRING *Next;
    char IpAddress[16], IpMask[16];
    uint32_t Context;
} IP_ADDR_STRING;

typedef struct IP_ADAPTER_INFO {
    struct IP_ADAPTER_INFO *Next;
    uint32_t ComboIndex;
    char AdapterName[260];
    char Description[132];
    uint32_t AddressLength;
    uint8_t Address[8];
    uint32_t Index, Type, DhcpEnabled;
    IP_ADDR_STRING *CurrentIpAddress;
    IP_ADDR_STRING IpAddressList, GatewayList, DhcpServer;
    int32_t HaveWins;
    IP_ADDR_STRING PrimaryWinsServer, SecondaryWinsServer;
    int64_t LeaseObtained, LeaseExpires;
} IP_ADAPTER_INFO;

#define MAX_IF 64
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_BUFFER_OVERFLOW 111
#define ERROR_NO_DATA 232

static int read_str(const char *name, const char *file, char *buf, int len)
{
    char path[512];
    FILE *f;
    snprintf(path, sizeof path, "/sys/class/net/%s/%s", name, file);
    buf[0] = 0;
    if (!(f = fopen(path, "r"))) return 0;
    if (!fgets(buf, len, f)) buf[0] = 0;
    fclose(f);
    buf[strcspn(buf, "\n")] = 0;
    return 1;
}

static long long read_num(const char *name, const char *file)
{
    char buf[64];
    return read_str(name, file, buf, sizeof buf) && buf[0] ? atoll(buf) : -1;
}

/* Interface names, ordered by index. */
static int interfaces(char names[MAX_IF][64])
{
    int n = 0, i, j;
    char tmp[64];
    struct dirent *e;
    DIR *d = opendir("/sys/class/net");
    while (d && (e = readdir(d)) && n < MAX_IF)
        if (e->d_name[0] != '.') snprintf(names[n++], 64, "%s", e->d_name);
    if (d) closedir(d);
    for (i = 1; i < n; i++)
        for (j = i; j > 0 && read_num(names[j - 1], "ifindex") > read_num(names[j], "ifindex"); j--) {
            strcpy(tmp, names[j]); strcpy(names[j], names[j - 1]); strcpy(names[j - 1], tmp);
        }
    return n;
}

/* 6 Ethernet, 71 wireless LAN, 24 loopback, 1 other. */
static uint32_t if_type(const char *name)
{
    char path[512];
    long long t = read_num(name, "type");
    snprintf(path, sizeof path, "/sys/class/net/%s/wireless", name);
    if (t == 772) return 24;
    if (t == 1) return access(path, F_OK) == 0 ? 71 : 6;
    return 1;
}

static uint32_t mac(const char *name, uint8_t *addr)
{
    char buf[64];
    unsigned int b[8];
    int n;
    if (!read_str(name, "address", buf, sizeof buf)) return 0;
    n = sscanf(buf, "%x:%x:%x:%x:%x:%x:%x:%x", &b[0], &b[1], &b[2], &b[3], &b[4], &b[5], &b[6], &b[7]);
    for (int i = 0; i < n; i++) addr[i] = b[i];
    return n == 6 ? 6 : 0;
}

uint32_t GetIfTable(void *table, uint32_t *size, int order)
{
    char names[MAX_IF][64], state[32];
    int n = interfaces(names), i, j;
    uint32_t need = sizeof(uint32_t) + n * sizeof(MIB_IFROW);
    if (!table || *size < need) { *size = need; return ERROR_INSUFFICIENT_BUFFER; }
    memset(table, 0, need);
    *(uint32_t *)table = n;
    for (i = 0; i < n; i++) {
        MIB_IFROW *r = (MIB_IFROW *)((char *)table + sizeof(uint32_t)) + i;
        long long speed = read_num(names[i], "speed");
        for (j = 0; names[i][j] && j < 255; j++) r->wszName[j] = (uint8_t)names[i][j];
        r->dwIndex = read_num(names[i], "ifindex");
        r->dwType = if_type(names[i]);
        r->dwMtu = read_num(names[i], "mtu");
        r->dwSpeed = speed > 0 ? (speed * 1000000 > 0xffffffffLL ? 0xffffffffu : (uint32_t)(speed * 1000000)) : 0;
        r->dwPhysAddrLen = mac(names[i], r->bPhysAddr);
        r->dwAdminStatus = (read_num(names[i], "flags") & 1) ? 1 : 2;
        read_str(names[i], "operstate", state, sizeof state);
        r->dwOperStatus = (!strcmp(state, "up") || (!strcmp(state, "unknown") && read_num(names[i], "carrier") == 1)) ? 5 : 2;
        r->dwInOctets = (uint32_t)read_num(names[i], "statistics/rx_bytes");
        r->dwOutOctets = (uint32_t)read_num(names[i], "statistics/tx_bytes");
        r->dwDescrLen = strlen(names[i]) + 1;
        memcpy(r->bDescr, names[i], r->dwDescrLen);
    }
    return 0;
}

uint32_t GetAdaptersInfo(void *buffer, uint32_t *size)
{
    char names[MAX_IF][64];
    int n = interfaces(names), i, count = 0;
    IP_ADAPTER_INFO *a = buffer, *prev = 0;
    for (i = 0; i < n; i++) if (if_type(names[i]) != 24) count++;
    if (!count) return ERROR_NO_DATA;
    if (!buffer || *size < count * sizeof(IP_ADAPTER_INFO)) { *size = count * sizeof(IP_ADAPTER_INFO); return ERROR_BUFFER_OVERFLOW; }
    memset(buffer, 0, count * sizeof(IP_ADAPTER_INFO));
    for (i = 0; i < n; i++) {
        if (if_type(names[i]) == 24) continue;
        a->Index = a->ComboIndex = read_num(names[i], "ifindex");
        snprintf(a->AdapterName, sizeof a->AdapterName, "%s", names[i]);
        snprintf(a->Description, sizeof a->Description, "%s", names[i]);
        a->AddressLength = mac(names[i], a->Address);
        a->Type = if_type(names[i]);
        if (prev) prev->Next = a;
        prev = a++;
    }
    return 0;
}
