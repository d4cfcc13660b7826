/*
 * Stand-in for the three kernel32 profile (INI file) calls that the program imports:
 * GetPrivateProfileString, GetPrivateProfileInt and WritePrivateProfileString.
 * Windows has them in kernel32.dll; Mono on Linux loads this file, built as libkernel32.so
 * beside Y.exe. Strings arrive as UTF-8. The file holds "[section]" and "key=value" lines;
 * section and key names are matched without regard to case, as Windows does.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *read_all(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *buf = malloc(n + 1);
    if (buf) buf[fread(buf, 1, n, f)] = 0;
    fclose(f);
    return buf;
}

/* The line [start, end) without surrounding blanks. */
static void trim(const char **start, const char **end)
{
    while (*start < *end && isspace((unsigned char)**start)) (*start)++;
    while (*end > *start && isspace((unsigned char)(*end)[-1])) (*end)--;
}

static int same(const char *s, const char *e, const char *name)
{
    size_t n = strlen(name);
    return (size_t)(e - s) == n && strncasecmp(s, name, n) == 0;
}

/*
 * Finds key in section. On a hit, value..value_end is the value and line..line_end the
 * whole line. *insert is where a new key line goes (end of the section), or NULL when the
 * section is missing.
 */
static int find(const char *text, const char *section, const char *key,
                const char **value, const char **value_end,
                const char **line, const char **line_end, const char **insert)
{
    int in_section = 0;
    *insert = NULL;
    for (const char *p = text; *p; ) {
        const char *nl = strchr(p, '\n');
        const char *e = nl ? nl : p + strlen(p);
        const char *s = p, *t = e;
        trim(&s, &t);
        if (s < t && *s == '[') {
            const char *close = memchr(s, ']', t - s);
            if (close) {
                const char *ns = s + 1, *ne = close;
                trim(&ns, &ne);
                in_section = same(ns, ne, section);
                if (in_section) *insert = nl ? nl + 1 : e;
            }
        } else if (in_section) {
            const char *eq = memchr(s, '=', t - s);
            if (eq) {
                const char *ks = s, *ke = eq, *vs = eq + 1, *ve = t;
                trim(&ks, &ke);
                trim(&vs, &ve);
                if (same(ks, ke, key)) {
                    *value = vs; *value_end = ve;
                    *line = p; *line_end = nl ? nl + 1 : e;
                    return 1;
                }
            }
            if (s < t) *insert = nl ? nl + 1 : e;
        }
        p = nl ? nl + 1 : e;
    }
    return 0;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buf, int size, const char *file)
{
    const char *v, *ve, *line, *line_end, *insert;
    char *text = read_all(file);
    if (!text || !find(text, section, key, &v, &ve, &line, &line_end, &insert)) {
        v = def ? def : "";
        ve = v + strlen(v);
    }
    int n = 0;
    if (size > 0) {
        n = (int)(ve - v);
        if (n > size - 1) n = size - 1;
        memcpy(buf, v, n);
        buf[n] = 0;
    }
    free(text);
    return n;
}

unsigned int GetPrivateProfileInt(const char *section, const char *key, int def, const char *file)
{
    const char *v, *ve, *line, *line_end, *insert;
    char *text = read_all(file);
    unsigned int r = (unsigned int)def;
    if (text && find(text, section, key, &v, &ve, &line, &line_end, &insert))
        r = (unsigned int)strtol(v, NULL, 10);
    free(text);
    return r;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
    const char *v, *ve, *line, *line_end, *insert;
    char *text = read_all(file);
    if (!text) text = calloc(1, 1);
    FILE *f = fopen(file, "wb");
    if (!f) { free(text); return 0; }
    if (find(text, section, key, &v, &ve, &line, &line_end, &insert)) {
        /* Replace the value, keep the rest of the file. */
        fwrite(text, 1, line - text, f);
        fprintf(f, "%s=%s\n", key, val);
        fputs(line_end, f);
    } else if (insert) {
        /* Add the key at the end of its section. */
        fwrite(text, 1, insert - text, f);
        if (insert > text && insert[-1] != '\n') fputc('\n', f);
        fprintf(f, "%s=%s\n", key, val);
        fputs(insert, f);
    } else {
        /* Add the section at the end of the file. */
        fputs(text, f);
        size_t n = strlen(text);
        if (n > 0 && text[n - 1] != '\n') fputc('\n', f);
        fprintf(f, "[%s]\n%s=%s\n", section, key, val);
    }
    fclose(f);
    free(text);
    return 1;
}
