/* Stand-in for afscinst.dll, Intel Quiet System Technology sensor access: this machine has no
   QST subsystem, so every call fails (false).
   Called functions only. Built into libafscinst.so beside the assemblies. */
int AfscGetSensorCount(int type, int *count) { *count = 0; return 0; }
int AfscGetSensorConfiguration(int type, int index, int *function, int *relative, float *nominal) { return 0; }
int AfscGetSensorThresholdsHigh(int type, int index, float *non_critical, float *critical, float *non_recoverable) { return 0; }
int AfscGetSensorThresholdsLow(int type, int index, float *non_critical, float *critical, float *non_recoverable) { return 0; }
int AfscGetSensorHealth(int type, int index, int *health) { return 0; }
int AfscGetSensorReading(int type, int index, float *reading) { return 0; }
int AfscGetPollingInterval(int *interval) { return 0; }
