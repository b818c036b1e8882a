/* Stand-in for user32.dll, the Windows window manager: a machine without it. No window is ever found,
   hotkeys register but are never pressed, messages to other windows go nowhere.
   Called functions only. Built into libuser32.so beside the assemblies. */
#include <stdint.h>

typedef void *HWND;

HWND FindWindow(const void *cls, const void *name) { return 0; }
int SetForegroundWindow(HWND h) { return h != 0; }
int ShowWindow(HWND h, int cmd) { return 0; }
int RegisterHotKey(HWND h, int id, int mods, int vk) { return 1; }
int UnregisterHotKey(HWND h, int id) { return 1; }
int PostMessage(HWND h, uint32_t msg, intptr_t w, intptr_t l) { return h != 0; }
/* The launch bar's calls: no monitor-power notification, no owner window, nothing to repaint. */
void *RegisterPowerSettingNotification(HWND h, const void *guid, int flags) { return 0; }
int UnregisterPowerSettingNotification(void *handle) { return 1; }
intptr_t SendMessage(HWND h, uint32_t msg, intptr_t w, intptr_t l) { return 0; }
int ReleaseCapture(void) { return 1; }
HWND GetWindow(HWND h, uint32_t cmd) { return 0; }
int InvalidateRect(HWND h, const void *rect, int erase) { return 1; }
/* The control library's calls: there are no window device contexts, carets or layered windows to
   give, so nothing is drawn through them. */
void *GetDC(HWND h) { return 0; }
void *GetWindowDC(HWND h) { return 0; }
int ReleaseDC(HWND h, void *hdc) { return 0; }
int CreateCaret(HWND h, void *bitmap, int width, int height) { return 0; }
int ShowCaret(HWND h) { return 0; }
int HideCaret(HWND h) { return 0; }
int UpdateLayeredWindow(HWND h, void *dst, void *pos, void *size, void *src, void *srcpos, uint32_t key, void *blend, uint32_t flags) { return 0; }
/* System metrics the eSettings model asks: not a Media Center (87) or Tablet PC (86) edition. */
int GetSystemMetrics(int index) { return 0; }
