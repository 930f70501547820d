/* Stand-in for CH341PT.DLL, the CH340/CH341 USB-serial driver library that CH340.cs asks whether a
   COM port is a CH340 adapter (i.e. a COM logger). Built by src/tempbase2.csproj into
   libCH341PT.so and mapped by <dllmap> in src/App.config. Only the simulated port of
   stubs/COM/ComLogger.cs (ComLogger.Port, COM3) is a CH340 port. */
#include <string.h>

int CH341PtNameIsCH341(const char *iPortName)
{
    return strcmp(iPortName, "\\\\.\\COM3") == 0;
}
