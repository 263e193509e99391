/*
 * Stand-in for the two functions of Windows' kernel32 that the form imports and Mono lacks:
 * GetTickCount and GetLocaleInfo (LOCALE_SLIST only, the form's one use).
 */
#define _GNU_SOURCE
#include <langinfo.h>
#include <locale.h>
#include <stdint.h>
#include <string.h>
#include <time.h>

#define LOCALE_SLIST 0xC

/* Milliseconds from a monotonic clock, as a 32-bit value that wraps. */
uint32_t GetTickCount(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (uint32_t)((uint64_t)ts.tv_sec * 1000 + ts.tv_nsec / 1000000);
}

/* Writes the list separator: "," or ";" where the environment's decimal point is ",".
   Returns the chars written including the NUL, or 0 for other types or a short buffer. */
int GetLocaleInfo(int locale, int type, char *buf, int len)
{
    (void)locale;
    if (type != LOCALE_SLIST || len < 2) return 0;
    locale_t env = newlocale(LC_NUMERIC_MASK, "", (locale_t)0);
    int comma = env && !strcmp(nl_langinfo_l(RADIXCHAR, env), ",");
    if (env) freelocale(env);
    strcpy(buf, comma ? ";" : ",");
    return 2;
}
