/*
 * Stand-in for the two INI calls of Windows' kernel32 that CommonExtend.Utils imports with
 * [DllImport("kernel32")]: GetPrivateProfileString and WritePrivateProfileString. Built with gcc
 * into libkernel32.so, which Mono finds beside the assembly. It reads and writes real INI files
 * ("[section]" lines and "key=value" lines); section and key names match without regard to case,
 * and '\' in a path is taken as '/'. Strings arrive as UTF-8 from Mono's marshalling.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *unix_path(const char *path)
{
    char *p = strdup(path), *c;
    for (c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s))
        s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1]))
        *--e = '\0';
    return s;
}

/* Reads the whole file into lines; returns the count, or -1 when the file can't be read. */
static int read_lines(const char *path, char ***lines)
{
    FILE *f = fopen(path, "r");
    char buf[4096];
    int n = 0, cap = 16;
    if (!f)
        return -1;
    *lines = malloc(cap * sizeof(char *));
    while (fgets(buf, sizeof buf, f)) {
        buf[strcspn(buf, "\r\n")] = '\0';
        if (n == cap)
            *lines = realloc(*lines, (cap *= 2) * sizeof(char *));
        (*lines)[n++] = strdup(buf);
    }
    fclose(f);
    return n;
}

static void free_lines(char **lines, int n)
{
    while (n > 0)
        free(lines[--n]);
    free(lines);
}

/* Section name of a "[name]" line, written into out; 0 when the line is no section header. */
static int section_of(const char *line, char *out, size_t size)
{
    char tmp[4096], *s, *end;
    snprintf(tmp, sizeof tmp, "%s", line);
    s = trim(tmp);
    if (*s != '[' || !(end = strchr(s, ']')))
        return 0;
    *end = '\0';
    snprintf(out, size, "%s", trim(s + 1));
    return 1;
}

/* Key of a "key=value" line (into out) and a pointer to its value in line; NULL when none. */
static const char *key_of(const char *line, char *out, size_t size)
{
    const char *eq = strchr(line, '=');
    char tmp[4096];
    if (!eq || (size_t)(eq - line) >= sizeof tmp)
        return NULL;
    memcpy(tmp, line, eq - line);
    tmp[eq - line] = '\0';
    snprintf(out, size, "%s", trim(tmp));
    return eq + 1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *file)
{
    char **lines, name[4096], value[4096];
    const char *found = def ? def : "";
    char *path = unix_path(file);
    int n = read_lines(path, &lines), i, in_section = 0, len;
    free(path);
    value[0] = '\0';
    for (i = 0; i < n; i++) {
        const char *v;
        if (section_of(lines[i], name, sizeof name))
            in_section = strcasecmp(name, section) == 0;
        else if (in_section && key && (v = key_of(lines[i], name, sizeof name)) && strcasecmp(name, key) == 0) {
            snprintf(value, sizeof value, "%s", v);
            found = trim(value);
            break;
        }
    }
    if (size <= 0) {
        if (n >= 0)
            free_lines(lines, n);
        return 0;
    }
    len = (int)strlen(found);
    if (len > size - 1)
        len = size - 1;
    memcpy(ret, found, len);
    ret[len] = '\0';
    if (n >= 0)
        free_lines(lines, n);
    return len;
}

/* A NULL key removes the section, a NULL value removes the key; otherwise the key is set. */
long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
    char **lines = NULL, name[4096];
    char *path = unix_path(file);
    int n = read_lines(path, &lines), i, in_section = 0, done = 0;
    FILE *f;
    if (n < 0)
        n = 0;
    f = fopen(path, "w");
    free(path);
    if (!f) {
        free_lines(lines, n);
        return 0;
    }
    for (i = 0; i < n; i++) {
        if (section_of(lines[i], name, sizeof name)) {
            if (in_section && !done && key && val) {
                fprintf(f, "%s=%s\n", key, val);
                done = 1;
            }
            in_section = strcasecmp(name, section) == 0;
            if (in_section && !key)
                continue;
        } else if (in_section) {
            if (!key)
                continue;
            if (key_of(lines[i], name, sizeof name) && strcasecmp(name, key) == 0) {
                if (val && !done)
                    fprintf(f, "%s=%s\n", key, val);
                done = 1;
                continue;
            }
        }
        fprintf(f, "%s\n", lines[i]);
    }
    if (key && val && !done) {
        if (!in_section)
            fprintf(f, "[%s]\n", section);
        fprintf(f, "%s=%s\n", key, val);
    }
    fclose(f);
    free_lines(lines, n);
    return 1;
}
