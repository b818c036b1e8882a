/* Stand-in for lanscope.dll, the LanScope management agent: this machine has no agent, so it is
   not managed (0).
   Called functions only. Built into liblanscope.so beside the assemblies. */
int fnIsManaged(void) { return 0; }
