/*
 * Stand-in for the vendor's native video decoder libraries DsNvDecoder and AVCore, which can't be
 * had here. VideoSetup sets and reads their multithreading limits through P/Invoke; this
 * keeps the values it is given and decodes nothing. Built as libDsNvDecoder.so and libAVCore.so
 * by stubs/Stubs.csproj.
 */

static int multithread_mpx;
static int max_mt;

int SetMultithreadMPX(int mpx) { multithread_mpx = mpx; return 0; }
int GetMultithreadMPX(void) { return multithread_mpx; }
int SetMaxMT(int count) { max_mt = count; return 0; }
int GetMaxMT(void) { return max_mt; }
