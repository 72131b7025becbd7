/*
 * Stand-in for Windows' kernel32.dll under Mono: see README.md. It holds GetLocalTime alone,
 * which CTraceListner calls, filled from this machine's local time. PPView.exe.config maps
 * kernel32.dll to the libkernel32.so that the build compiles from this file.
 */
#include <stdint.h>
#include <stddef.h>
#include <sys/time.h>
#include <time.h>

typedef struct
{
    uint16_t wYear;
    uint16_t wMonth;
    uint16_t wDayOfWeek;
    uint16_t wDay;
    uint16_t wHour;
    uint16_t wMinute;
    uint16_t wSecond;
    uint16_t wMilliseconds;
} SYSTEMTIME;

void GetLocalTime(SYSTEMTIME *lpSystemTime)
{
    struct timeval tv;
    struct tm local;

    gettimeofday(&tv, NULL);
    localtime_r(&tv.tv_sec, &local);
    lpSystemTime->wYear = (uint16_t)(local.tm_year + 1900);
    lpSystemTime->wMonth = (uint16_t)(local.tm_mon + 1);
    lpSystemTime->wDayOfWeek = (uint16_t)local.tm_wday;
    lpSystemTime->wDay = (uint16_t)local.tm_mday;
    lpSystemTime->wHour = (uint16_t)local.tm_hour;
    lpSystemTime->wMinute = (uint16_t)local.tm_min;
    lpSystemTime->wSecond = (uint16_t)local.tm_sec;
    lpSystemTime->wMilliseconds = (uint16_t)(tv.tv_usec / 1000);
}
