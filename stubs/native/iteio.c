/* Stand-in for iteio.dll, the ITE hardware monitor chip driver: this machine has no ITE chip.
   The DLL exports C++ decorated stdcall names (?Check_ITE_Chip@@YGHXZ, ...); the eSettings
   model's .config maps them to these plain ones.
   Called functions only. Built into libiteio.so beside the assemblies. */
int Check_ITE_Chip(void) { return 0; }
void Write_ITE_Register(int index, int data) { }
int Read_ITE_Register(int index) { return 0xff; }
float Read_FAN1(void) { return 0; }
float Read_FAN2(void) { return 0; }
float Read_FAN3(void) { return 0; }
float Read_TMPIN1(void) { return -128; }
float Read_TMPIN2(void) { return -128; }
float Read_TMPIN3(void) { return -128; }
