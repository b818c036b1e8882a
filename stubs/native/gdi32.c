/* Stand-in for gdi32.dll, the Windows graphics device interface, for the memory device contexts
   the controls draw their borders in. Under Mono a device context handed to Graphics.FromHdc is a
   GDI+ (libgdiplus) graphics object, so a memory DC here is a libgdiplus graphics on its own
   1x1 default bitmap, and a bitmap handle is a libgdiplus bitmap (as Mono's Bitmap.GetHbitmap
   gives). There are no window DCs on a machine without the Windows window manager, so nothing is
   copied to or from a window: BitBlt answers failure when either DC is missing.
   Mono's /etc/mono/config maps gdi32 to libgdiplus; Alririo.Empowering.Windows.Forms.dll.config
   maps it here. Called functions only. Built into libgdi32.so beside the assemblies. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <dlfcn.h>

typedef void *HANDLE;
typedef int (*create_bitmap_fn)(int, int, int, int, void *, void **);
typedef int (*graphics_of_image_fn)(void *, void **);
typedef int (*delete_fn)(void *);

#define PixelFormat32bppARGB 0x0026200A

static create_bitmap_fn create_bitmap;
static graphics_of_image_fn graphics_of_image;
static delete_fn delete_graphics, dispose_image;

/* The memory DCs and DIB sections made here, with what each owns. */
struct object { HANDLE handle; HANDLE bitmap; HANDLE selected; void *bits; struct object *next; };
static struct object *objects;

static int load_gdiplus(void)
{
    void *lib;
    if (create_bitmap) return 1;
    lib = dlopen("libgdiplus.so.0", RTLD_LAZY);
    if (!lib) lib = dlopen("libgdiplus.so", RTLD_LAZY);
    if (!lib) return 0;
    graphics_of_image = (graphics_of_image_fn)dlsym(lib, "GdipGetImageGraphicsContext");
    delete_graphics = (delete_fn)dlsym(lib, "GdipDeleteGraphics");
    dispose_image = (delete_fn)dlsym(lib, "GdipDisposeImage");
    create_bitmap = (create_bitmap_fn)dlsym(lib, "GdipCreateBitmapFromScan0");
    return create_bitmap && graphics_of_image && delete_graphics && dispose_image;
}

static struct object *find(HANDLE h, struct object ***link)
{
    struct object **p;
    for (p = &objects; *p; p = &(*p)->next)
        if ((*p)->handle == h) { if (link) *link = p; return *p; }
    return 0;
}

static HANDLE new_bitmap(int w, int h, void *bits)
{
    void *bmp = 0;
    if (!load_gdiplus() || w <= 0 || h <= 0) return 0;
    if (create_bitmap(w, h, bits ? w * 4 : 0, PixelFormat32bppARGB, bits, &bmp) != 0) return 0;
    return bmp;
}

HANDLE CreateCompatibleDC(HANDLE hdc)
{
    struct object *o;
    void *graphics = 0;
    HANDLE bmp = new_bitmap(1, 1, 0);
    if (!bmp) return 0;
    if (graphics_of_image(bmp, &graphics) != 0) { dispose_image(bmp); return 0; }
    o = calloc(1, sizeof *o);
    o->handle = graphics; o->bitmap = bmp; o->selected = bmp;
    o->next = objects; objects = o;
    return graphics;
}

int DeleteDC(HANDLE hdc)
{
    struct object **link, *o = find(hdc, &link);
    if (!o || o->bits) return 0;
    *link = o->next;
    delete_graphics(o->handle);
    dispose_image(o->bitmap);
    free(o);
    return 1;
}

HANDLE CreateCompatibleBitmap(HANDLE hdc, int w, int h)
{
    return new_bitmap(w, h, 0);
}

/* The DC keeps drawing on its own bitmap; the selection is remembered and handed back. */
HANDLE SelectObject(HANDLE hdc, HANDLE obj)
{
    struct object *o = find(hdc, 0);
    HANDLE old;
    if (!o || o->bits || !obj) return 0;
    old = o->selected;
    o->selected = obj;
    return old;
}

int BitBlt(HANDLE dst, int x, int y, int w, int h, HANDLE src, int sx, int sy, uint32_t rop)
{
    return dst != 0 && src != 0 && find(dst, 0) && find(src, 0);
}

/* Bitmaps (from CreateCompatibleBitmap, CreateDIBSection or Bitmap.GetHbitmap) are libgdiplus
   images. */
int DeleteObject(HANDLE obj)
{
    struct object **link, *o;
    if (!obj || !load_gdiplus()) return 0;
    o = find(obj, &link);
    if (o && !o->bits) return 0;
    dispose_image(obj);
    if (o) { *link = o->next; free(o->bits); free(o); }
    return 1;
}

typedef struct {
    uint32_t biSize; int32_t biWidth, biHeight; uint16_t biPlanes, biBitCount;
    uint32_t biCompression, biSizeImage; int32_t biXPelsPerMeter, biYPelsPerMeter;
    uint32_t biClrUsed, biClrImportant;
} BITMAPINFOHEADER;

/* 32 bits per pixel only, as the caller asks; the pixels live in memory handed back in bits. */
HANDLE CreateDIBSection(HANDLE hdc, const BITMAPINFOHEADER *bmi, uint32_t usage, void **bits, HANDLE section, uint32_t offset)
{
    struct object *o;
    int w, h;
    void *mem;
    HANDLE bmp;
    if (bits) *bits = 0;
    if (!bmi || bmi->biBitCount != 32) return 0;
    w = bmi->biWidth; h = bmi->biHeight < 0 ? -bmi->biHeight : bmi->biHeight;
    if (w <= 0 || h <= 0) return 0;
    mem = calloc((size_t)w * h, 4);
    if (!mem) return 0;
    bmp = new_bitmap(w, h, mem);
    if (!bmp) { free(mem); return 0; }
    o = calloc(1, sizeof *o);
    o->handle = bmp; o->bits = mem;
    o->next = objects; objects = o;
    if (bits) *bits = mem;
    return bmp;
}
