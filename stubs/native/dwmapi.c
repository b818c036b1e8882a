/* Stand-in for dwmapi.dll, the Windows desktop compositor: a machine without it. Composition is
   off, so glass frames, blur and timing information are not available.
   Called functions only. Built into libdwmapi.so beside the assemblies. */
#include <stdint.h>

#define DWM_E_COMPOSITIONDISABLED ((int32_t)0x80263001)

int32_t DwmIsCompositionEnabled(int32_t *enabled) { if (enabled) *enabled = 0; return 0; }
int32_t DwmExtendFrameIntoClientArea(void *hwnd, const void *margins) { return DWM_E_COMPOSITIONDISABLED; }
int32_t DwmEnableBlurBehindWindow(void *hwnd, const void *blur) { return DWM_E_COMPOSITIONDISABLED; }
int32_t DwmEnableMMCSS(int32_t enable) { return 0; }
int32_t DwmGetCompositionTimingInfo(void *hwnd, void *info) { return DWM_E_COMPOSITIONDISABLED; }
