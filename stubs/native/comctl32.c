/* Stand-in for comctl32.dll, the Windows common controls: the image list and flat scroll bar
   calls of the control library. There are no Windows image lists or flat scroll bars here, so
   nothing is added and the scroll bars keep their own look.
   Called functions only. Built into libcomctl32.so beside the assemblies. */
#include <stdint.h>

int ImageList_Add(void *imagelist, void *image, void *mask) { return -1; }
int InitializeFlatSB(void *hwnd) { return 0; }
int FlatSB_SetScrollProp(void *hwnd, int index, intptr_t value, int redraw) { return 0; }
