/* Stand-in for coredll.dll, the Windows CE system library (a host, not rebuilt): only the calls
 * the charger program makes. SetLocalTime moves the program's clock by an offset kept here and
 * leaves this machine's clock alone; GetCursorPos reads the pointer on the X display. */
#include <dlfcn.h>
#include <stdint.h>
#include <string.h>
#include <sys/time.h>
#include <time.h>

typedef struct {
    uint16_t wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

typedef struct { int32_t x, y; } POINT;

static volatile int64_t offset_ms;

static int64_t real_ms(void)
{
    struct timeval tv;
    gettimeofday(&tv, NULL);
    return (int64_t)tv.tv_sec * 1000 + tv.tv_usec / 1000;
}

void GetLocalTime(SYSTEMTIME *st)
{
    int64_t ms = real_ms() + offset_ms;
    time_t t = (time_t)(ms / 1000);
    struct tm tm;
    localtime_r(&t, &tm);
    st->wYear = tm.tm_year + 1900; st->wMonth = tm.tm_mon + 1; st->wDayOfWeek = tm.tm_wday;
    st->wDay = tm.tm_mday; st->wHour = tm.tm_hour; st->wMinute = tm.tm_min; st->wSecond = tm.tm_sec;
    st->wMilliseconds = ms % 1000;
}

int32_t SetLocalTime(const SYSTEMTIME *st)
{
    struct tm tm;
    time_t t;
    memset(&tm, 0, sizeof tm);
    tm.tm_year = st->wYear - 1900; tm.tm_mon = st->wMonth - 1; tm.tm_mday = st->wDay;
    tm.tm_hour = st->wHour; tm.tm_min = st->wMinute; tm.tm_sec = st->wSecond; tm.tm_isdst = -1;
    if (st->wMonth < 1 || st->wMonth > 12 || st->wDay < 1 || st->wDay > 31 || (t = mktime(&tm)) == (time_t)-1)
        return 0;
    offset_ms = (int64_t)t * 1000 + st->wMilliseconds - real_ms();
    return 1;
}

int32_t GetCursorPos(POINT *p)
{
    typedef void *(*open_t)(const char *);
    typedef unsigned long (*root_t)(void *);
    typedef int (*query_t)(void *, unsigned long, unsigned long *, unsigned long *, int *, int *, int *, int *, unsigned int *);
    static void *display;
    static query_t query;
    static root_t root;
    unsigned long r, c;
    int rx, ry, wx, wy;
    unsigned int mask;
    if (!display) {
        void *x11 = dlopen("libX11.so.6", RTLD_NOW);
        if (!x11) return 0;
        query = (query_t)dlsym(x11, "XQueryPointer");
        root = (root_t)dlsym(x11, "XDefaultRootWindow");
        display = ((open_t)dlsym(x11, "XOpenDisplay"))(NULL);
        if (!display || !query || !root) { display = NULL; return 0; }
    }
    if (!query(display, root(display), &r, &c, &rx, &ry, &wx, &wy, &mask)) return 0;
    p->x = rx;
    p->y = ry;
    return 1;
}
