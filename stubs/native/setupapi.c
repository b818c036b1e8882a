/* Stand-in for setupapi.dll (device installation): device classes are listed, but this machine
   has no Windows device tree, so no class has a device.
   Called functions only. Built into libsetupapi.so beside the assemblies. */
#include <stdint.h>

static int device_set;

void *SetupDiGetClassDevs(const void *class_guid, const void *enumerator, void *hwnd, int flags) { return &device_set; }
int SetupDiEnumDeviceInfo(void *set, uint32_t index, void *data) { return 0; }
int SetupDiGetDeviceRegistryProperty(void *set, void *data, int property, uint32_t *type, void *buffer,
                                     uint32_t size, uint32_t *required) { return 0; }
int SetupDiDestroyDeviceInfoList(void *set) { return 1; }
