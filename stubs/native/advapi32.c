/* Stand-in for the registry functions of advapi32.dll (RegOpenKeyEx, RegQueryValueExW,
   RegCloseKey). It reads the store Mono's Microsoft.Win32.Registry keeps, so a value written
   through Mono's Registry is the value read here: HKEY_LOCAL_MACHINE lives under
   $MONO_REGISTRY_PATH/LocalMachine (default /etc/mono/registry/LocalMachine) and
   HKEY_CURRENT_USER under $HOME/.mono/registry/CurrentUser; each key is a folder named by its
   lower-cased path, its values in values.xml. Reading only.
   Called functions only. Built into libadvapi32.so beside the assemblies. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <ctype.h>
#include <sys/stat.h>

#define ERROR_SUCCESS 0
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define ERROR_MORE_DATA 234
#define REG_SZ 1
#define REG_DWORD 4
#define REG_QWORD 11

typedef struct { char path[1024]; } KEY;

/* HKEY_CLASSES_ROOT..HKEY_CURRENT_CONFIG (0x80000000-0x80000005, sign-extended on 64-bit);
   an opened key is a malloc'd, aligned pointer, so its low bits tell them apart. */
static int predefined(intptr_t hkey)
{
    uint32_t low = (uint32_t)hkey;
    return (low & 0xFFFFFFF8u) == 0x80000000u && (low & 7u) != 0 && (low & 7u) <= 5;
}

static int root_folder(intptr_t hkey, char *out, size_t len)
{
    const char *env;
    switch ((uint32_t)hkey) {
    case 0x80000002u: /* HKEY_LOCAL_MACHINE */
        env = getenv("MONO_REGISTRY_PATH");
        snprintf(out, len, "%s/LocalMachine", env && *env ? env : "/etc/mono/registry");
        return 1;
    case 0x80000001u: /* HKEY_CURRENT_USER */
        env = getenv("HOME");
        snprintf(out, len, "%s/.mono/registry/CurrentUser", env ? env : "");
        return 1;
    }
    return 0;
}

int32_t RegOpenKeyEx(intptr_t hkey, const char *subkey, uint32_t options, int32_t sam, KEY **result)
{
    char path[1024];
    size_t n;
    struct stat st;
    KEY *key;

    *result = 0;
    if (!root_folder(hkey, path, sizeof path)) {
        if (!hkey) return ERROR_INVALID_HANDLE;
        snprintf(path, sizeof path, "%s", ((KEY *)hkey)->path);
    }
    n = strlen(path);
    if (subkey && *subkey && n + 1 + strlen(subkey) < sizeof path) {
        path[n++] = '/';
        for (; *subkey; subkey++)
            path[n++] = *subkey == '\\' ? '/' : (char)tolower((unsigned char)*subkey);
        path[n] = 0;
    }
    if (stat(path, &st) != 0 || !S_ISDIR(st.st_mode)) return ERROR_FILE_NOT_FOUND;
    key = malloc(sizeof *key);
    snprintf(key->path, sizeof key->path, "%s", path);
    *result = key;
    return ERROR_SUCCESS;
}

int32_t RegCloseKey(intptr_t hkey)
{
    if (predefined(hkey)) return ERROR_SUCCESS;
    free((KEY *)hkey);
    return ERROR_SUCCESS;
}

/* UTF-16 name to UTF-8, written as Mono escapes it in values.xml. */
static void xml_name(const uint16_t *w, char *out, size_t len)
{
    size_t n = 0;
    for (; w && *w && n + 8 < len; w++) {
        uint32_t c = *w;
        if (c >= 0xD800 && c < 0xDC00 && w[1] >= 0xDC00 && w[1] < 0xE000) { c = 0x10000 + ((c - 0xD800) << 10) + (w[1] - 0xDC00); w++; }
        if (c == '&') n += sprintf(out + n, "&amp;");
        else if (c == '<') n += sprintf(out + n, "&lt;");
        else if (c == '>') n += sprintf(out + n, "&gt;");
        else if (c == '"') n += sprintf(out + n, "&quot;");
        else if (c < 0x80) out[n++] = (char)c;
        else if (c < 0x800) { out[n++] = 0xC0 | (c >> 6); out[n++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { out[n++] = 0xE0 | (c >> 12); out[n++] = 0x80 | ((c >> 6) & 0x3F); out[n++] = 0x80 | (c & 0x3F); }
        else { out[n++] = 0xF0 | (c >> 18); out[n++] = 0x80 | ((c >> 12) & 0x3F); out[n++] = 0x80 | ((c >> 6) & 0x3F); out[n++] = 0x80 | (c & 0x3F); }
    }
    out[n] = 0;
}

int32_t RegQueryValueExW(intptr_t hkey, const uint16_t *name, uint32_t *reserved, uint32_t *type, uint8_t *data, uint32_t *size)
{
    char file[1100], want[600], *text, *p, *end;
    FILE *f;
    long len;
    uint32_t need;

    if (!hkey || predefined(hkey)) return ERROR_INVALID_HANDLE;
    snprintf(file, sizeof file, "%s/values.xml", ((KEY *)hkey)->path);
    if (!(f = fopen(file, "rb"))) return ERROR_FILE_NOT_FOUND;
    fseek(f, 0, SEEK_END); len = ftell(f); fseek(f, 0, SEEK_SET);
    text = malloc(len + 1);
    len = (long)fread(text, 1, len, f);
    text[len] = 0;
    fclose(f);

    xml_name(name, want + 13, sizeof want - 16);
    memcpy(want, "<value name=\"", 13);
    strcat(want, "\"");
    p = strstr(text, want);
    if (!p || !(p = strstr(p, "type=\"")) || !(end = strchr(p, '>'))) { free(text); return ERROR_FILE_NOT_FOUND; }
    p += 6;
    if (!strncmp(p, "int\"", 4) || !strncmp(p, "qword\"", 6)) {
        int qword = p[0] == 'q';
        long long v = strtoll(end + 1, 0, 10);
        need = qword ? 8 : 4;
        if (type) *type = qword ? REG_QWORD : REG_DWORD;
        if (data && size && *size < need) { *size = need; free(text); return ERROR_MORE_DATA; }
        if (data) { if (qword) memcpy(data, &v, 8); else { int32_t i = (int32_t)v; memcpy(data, &i, 4); } }
        if (size) *size = need;
    } else if (!strncmp(p, "string\"", 7)) {
        /* Plain ASCII text is copied as UTF-16 with its terminator. */
        char *s = end + 1, *e = strstr(s, "</value>");
        uint32_t i, n = e ? (uint32_t)(e - s) : 0;
        need = (n + 1) * 2;
        if (type) *type = REG_SZ;
        if (data && size && *size < need) { *size = need; free(text); return ERROR_MORE_DATA; }
        if (data) { for (i = 0; i < n; i++) { data[2 * i] = (uint8_t)s[i]; data[2 * i + 1] = 0; } data[2 * n] = data[2 * n + 1] = 0; }
        if (size) *size = need;
    } else {
        free(text);
        return ERROR_FILE_NOT_FOUND;
    }
    free(text);
    return ERROR_SUCCESS;
}
