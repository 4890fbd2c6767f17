/*
 * Stand-in for the Windows CE system library coredll.dll, for the two calls MainForm declares
 * with DllImport: GetSystemTime and SetSystemTime. Terminal's .config maps "coredll.dll" to this
 * library under Mono (dllmap). GetSystemTime gives the host's UTC time as a SYSTEMTIME;
 * SetSystemTime never sets the host clock: it refuses (returns 0, FALSE).
 */
#include <sys/time.h>
#include <time.h>

typedef struct {
    unsigned short wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

void GetSystemTime(SYSTEMTIME *t)
{
    struct timeval tv;
    struct tm tm;

    gettimeofday(&tv, 0);
    gmtime_r(&tv.tv_sec, &tm);
    t->wYear = tm.tm_year + 1900;
    t->wMonth = tm.tm_mon + 1;
    t->wDayOfWeek = tm.tm_wday;
    t->wDay = tm.tm_mday;
    t->wHour = tm.tm_hour;
    t->wMinute = tm.tm_min;
    t->wSecond = tm.tm_sec;
    t->wMilliseconds = tv.tv_usec / 1000;
}

unsigned int SetSystemTime(const SYSTEMTIME *t)
{
    (void)t;
    return 0;
}
