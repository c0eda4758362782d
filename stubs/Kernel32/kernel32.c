/* Stand-in for the Windows KERNEL32 private-profile (INI file), locale, module-name and thread-id functions (and USER32 LoadString, VERSION GetFileVersionInfoSize, UXTHEME SetWindowTheme), for running under Mono on Linux.
   Mono maps "kernel32.dll" to this library through the calling assembly's .dll.config (dllmap).
   Sections and keys match without regard to case, as on Windows; values are trimmed and lose one pair of
   enclosing quotes. Text passes through as bytes (Mono marshals ANSI strings as UTF-8). */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct { char **lines; int count; } Ini;

static void ini_load(const char *path, Ini *ini)
{
    ini->lines = NULL; ini->count = 0;
    FILE *f = path ? fopen(path, "rb") : NULL;
    if (!f) return;
    char buf[65536];
    while (fgets(buf, sizeof buf, f)) {
        size_t n = strlen(buf);
        while (n > 0 && (buf[n - 1] == '\n' || buf[n - 1] == '\r')) buf[--n] = 0;
        ini->lines = realloc(ini->lines, sizeof(char *) * (ini->count + 1));
        ini->lines[ini->count++] = strdup(buf);
    }
    fclose(f);
}

static void ini_free(Ini *ini)
{
    for (int i = 0; i < ini->count; i++) free(ini->lines[i]);
    free(ini->lines);
}

static int ini_save(const char *path, Ini *ini)
{
    FILE *f = fopen(path, "wb");
    if (!f) return 0;
    for (int i = 0; i < ini->count; i++) fprintf(f, "%s\r\n", ini->lines[i]);
    fclose(f);
    return 1;
}

/* Trimmed copy of s[from, to). */
static char *trimmed(const char *s, size_t from, size_t to)
{
    while (from < to && isspace((unsigned char)s[from])) from++;
    while (to > from && isspace((unsigned char)s[to - 1])) to--;
    char *r = malloc(to - from + 1);
    memcpy(r, s + from, to - from);
    r[to - from] = 0;
    return r;
}

/* Section name of a "[name]" line, or NULL. */
static char *section_of(const char *line)
{
    const char *p = line;
    while (isspace((unsigned char)*p)) p++;
    if (*p != '[') return NULL;
    const char *e = strchr(p, ']');
    if (!e) return NULL;
    return trimmed(p, 1, (size_t)(e - p));
}

/* Key name of a "key=value" line, or NULL; *value gets the value's offset. */
static char *key_of(const char *line, size_t *value)
{
    const char *eq = strchr(line, '=');
    const char *p = line;
    while (isspace((unsigned char)*p)) p++;
    if (!eq || *p == ';' || *p == '[') return NULL;
    *value = (size_t)(eq - line) + 1;
    return trimmed(line, 0, (size_t)(eq - line));
}

/* Index of the section's header line, or -1. */
static int find_section(Ini *ini, const char *section)
{
    for (int i = 0; i < ini->count; i++) {
        char *s = section_of(ini->lines[i]);
        int hit = s && strcasecmp(s, section) == 0;
        free(s);
        if (hit) return i;
    }
    return -1;
}

/* End (exclusive) of the section that starts at header line h. */
static int section_end(Ini *ini, int h)
{
    int i = h + 1;
    for (; i < ini->count; i++) {
        char *s = section_of(ini->lines[i]);
        free(s);
        if (s) break;
    }
    return i;
}

static int find_key(Ini *ini, int h, const char *key, size_t *value)
{
    int end = section_end(ini, h);
    for (int i = h + 1; i < end; i++) {
        char *k = key_of(ini->lines[i], value);
        int hit = k && strcasecmp(k, key) == 0;
        free(k);
        if (hit) return i;
    }
    return -1;
}

/* Appends a name to a double-NUL-terminated list in buf; returns the new length. */
static unsigned list_add(char *buf, unsigned size, unsigned len, const char *name)
{
    if (size < 2) return len;
    size_t n = strlen(name);
    if (len + n + 2 > size) n = len + 2 < size ? size - len - 2 : 0;
    memcpy(buf + len, name, n);
    len += (unsigned)n;
    buf[len++] = 0;
    buf[len] = 0;
    return len;
}

unsigned GetPrivateProfileStringA(const char *section, const char *key, const char *def,
                                  char *buf, unsigned size, const char *path)
{
    Ini ini; ini_load(path, &ini);
    unsigned len = 0;
    if (size > 0) buf[0] = 0;
    if (size >= 2) buf[1] = 0;
    if (!section) {
        for (int i = 0; i < ini.count; i++) {
            char *s = section_of(ini.lines[i]);
            if (s) len = list_add(buf, size, len, s);
            free(s);
        }
    } else if (!key) {
        int h = find_section(&ini, section);
        if (h >= 0) {
            int end = section_end(&ini, h);
            for (int i = h + 1; i < end; i++) {
                size_t v;
                char *k = key_of(ini.lines[i], &v);
                if (k) len = list_add(buf, size, len, k);
                free(k);
            }
        }
    } else {
        int h = find_section(&ini, section);
        size_t v = 0;
        int line = h >= 0 ? find_key(&ini, h, key, &v) : -1;
        char *value = line >= 0 ? trimmed(ini.lines[line], v, strlen(ini.lines[line]))
                                : trimmed(def ? def : "", 0, strlen(def ? def : ""));
        size_t n = strlen(value);
        if (n >= 2 && (value[0] == '"' || value[0] == '\'') && value[n - 1] == value[0]) {
            memmove(value, value + 1, n - 2);
            value[n -= 2] = 0;
        }
        if (size > 0) {
            if (n > size - 1) n = size - 1;
            memcpy(buf, value, n);
            buf[n] = 0;
            len = (unsigned)n;
        }
        free(value);
    }
    ini_free(&ini);
    return len;
}

unsigned GetPrivateProfileString(const char *section, const char *key, const char *def,
                                 char *buf, unsigned size, const char *path)
{
    return GetPrivateProfileStringA(section, key, def, buf, size, path);
}

unsigned GetPrivateProfileIntA(const char *section, const char *key, int def, const char *path)
{
    char buf[64];
    GetPrivateProfileStringA(section, key, "", buf, sizeof buf, path);
    char *end;
    long v = strtol(buf, &end, 10);
    return end == buf ? (unsigned)def : (unsigned)v;
}

unsigned GetPrivateProfileInt(const char *section, const char *key, int def, const char *path)
{
    return GetPrivateProfileIntA(section, key, def, path);
}

int WritePrivateProfileStringA(const char *section, const char *key, const char *value, const char *path)
{
    if (!section || !path) return 0;
    Ini ini; ini_load(path, &ini);
    int h = find_section(&ini, section);
    if (!key) {
        if (h >= 0) {
            int end = section_end(&ini, h);
            for (int i = h; i < end; i++) free(ini.lines[i]);
            memmove(ini.lines + h, ini.lines + end, sizeof(char *) * (ini.count - end));
            ini.count -= end - h;
        }
    } else {
        size_t v;
        int line = h >= 0 ? find_key(&ini, h, key, &v) : -1;
        if (!value) {
            if (line >= 0) {
                free(ini.lines[line]);
                memmove(ini.lines + line, ini.lines + line + 1, sizeof(char *) * (ini.count - line - 1));
                ini.count--;
            }
        } else {
            char *text = malloc(strlen(key) + strlen(value) + 2);
            sprintf(text, "%s=%s", key, value);
            if (line >= 0) {
                free(ini.lines[line]);
                ini.lines[line] = text;
            } else {
                int at;
                ini.lines = realloc(ini.lines, sizeof(char *) * (ini.count + 2));
                if (h < 0) {
                    char *header = malloc(strlen(section) + 3);
                    sprintf(header, "[%s]", section);
                    ini.lines[ini.count++] = header;
                    at = ini.count;
                } else {
                    /* after the section's last non-blank line */
                    at = section_end(&ini, h);
                    while (at > h + 1 && ini.lines[at - 1][strspn(ini.lines[at - 1], " \t")] == 0) at--;
                }
                memmove(ini.lines + at + 1, ini.lines + at, sizeof(char *) * (ini.count - at));
                ini.lines[at] = text;
                ini.count++;
            }
        }
    }
    int ok = ini_save(path, &ini);
    ini_free(&ini);
    return ok;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    return WritePrivateProfileStringA(section, key, value, path);
}

/* The system ANSI code page, from the C library's character set: 65001 for UTF-8, 28591 for Latin-1, else 20127
   (US-ASCII). */
#include <langinfo.h>
#include <locale.h>

unsigned int GetACP(void)
{
    setlocale(LC_CTYPE, "");
    const char *codeset = nl_langinfo(CODESET);
    if (codeset && (strcasecmp(codeset, "UTF-8") == 0 || strcasecmp(codeset, "utf8") == 0)) return 65001;
    if (codeset && strcasecmp(codeset, "ISO-8859-1") == 0) return 28591;
    return 20127;
}

/* Only LOCALE_IDEFAULTANSICODEPAGE (4100) is known: the code page as decimal text. Other types give 0 (no data).
   The result counts the closing zero; a zero-sized buffer asks for the size only. */
int GetLocaleInfo(unsigned int locale, unsigned int type, char *data, int size)
{
    (void)locale;
    if (type != 4100) return 0;
    char text[16];
    int needed = snprintf(text, sizeof text, "%u", GetACP()) + 1;
    if (size == 0) return needed;
    if (!data || size < needed) return 0;
    memcpy(data, text, needed);
    return needed;
}

/* USER32's LoadString: no module here holds string resources, so every id is missing: the buffer gets empty text
   and 0 (no characters) comes back. */
int LoadString(void *module, unsigned int id, char *buffer, int size)
{
    (void)module; (void)id;
    if (buffer && size > 0) buffer[0] = 0;
    return 0;
}

/* None of the code pages GetACP gives (UTF-8, Latin-1, ASCII) is a double-byte one, so no byte leads a pair. */
int IsDBCSLeadByte(unsigned char c)
{
    (void)c;
    return 0;
}

/* The path of the running program (a managed module has no file of its own to the C library, so every module
   gives the program's path). The text is cut to the buffer, as on Windows; the result is its length. */
#include <unistd.h>

unsigned int GetModuleFileName(void *module, char *buffer, unsigned int size)
{
    (void)module;
    if (!buffer || size == 0) return 0;
    char path[4096];
    ssize_t n = readlink("/proc/self/exe", path, sizeof path - 1);
    if (n < 0) n = 0;
    if ((size_t)n >= size) n = size - 1;
    memcpy(buffer, path, n);
    buffer[n] = 0;
    return (unsigned int)n;
}

/* VERSION's GetFileVersionInfoSize: files here carry no Windows version resource, so the size is 0. */
unsigned int GetFileVersionInfoSize(const char *path, unsigned int *handle)
{
    (void)path;
    if (handle) *handle = 0;
    return 0;
}

/* The debugger's output: there is none attached, so the text goes to standard error. */
void OutputDebugString(const char *text)
{
    if (text) fprintf(stderr, "%s\n", text);
}

/* The calling thread's id, as the system numbers threads. */
#include <sys/syscall.h>

unsigned int GetCurrentThreadId(void)
{
    return (unsigned int)syscall(SYS_gettid);
}

/* UXTHEME's SetWindowTheme: windows here are drawn by Mono's own theme, which takes no per-window visual style,
   so the window keeps its look and the call succeeds (S_OK). */
int SetWindowTheme(void *window, const void *appName, const void *partList)
{
    return 0;
}
