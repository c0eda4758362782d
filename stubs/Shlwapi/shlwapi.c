/* Stand-in for the Windows SHLWAPI string comparison StrCmpLogicalW, built as a native library for Mono on Linux
   (084's NaturalSortText imports it from "shlwapi.dll"; GARTEBEX.UI.Commands.dll.config maps that name here).
   It orders as the file lists of Windows do: runs of digits by their value, the other characters without regard to case. */
#include <stdint.h>

typedef uint16_t wchar16;

static int is_digit(wchar16 c) { return c >= '0' && c <= '9'; }

static wchar16 fold(wchar16 c) { return (c >= 'A' && c <= 'Z') ? (wchar16)(c + ('a' - 'A')) : c; }

int StrCmpLogicalW(const wchar16 *a, const wchar16 *b)
{
    if (a == b) return 0;
    if (a == 0) return -1;
    if (b == 0) return 1;
    while (*a && *b)
    {
        if (is_digit(*a) && is_digit(*b))
        {
            const wchar16 *sa, *sb;
            int la = 0, lb = 0, i;
            while (*a == '0') a++;
            while (*b == '0') b++;
            sa = a; sb = b;
            while (is_digit(sa[la])) la++;
            while (is_digit(sb[lb])) lb++;
            if (la != lb) return la < lb ? -1 : 1;
            for (i = 0; i < la; i++)
                if (sa[i] != sb[i]) return sa[i] < sb[i] ? -1 : 1;
            a += la; b += lb;
            continue;
        }
        if (fold(*a) != fold(*b)) return fold(*a) < fold(*b) ? -1 : 1;
        a++; b++;
    }
    if (*a) return 1;
    if (*b) return -1;
    return 0;
}
