/*
 * Stand-in for kernel32's GetPrivateProfileString and WritePrivateProfileString on machines
 * without Windows (mapped in the display's App.config): reads and writes ini files as those two
 * calls do. Section and key names match without regard to case; values are trimmed.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = '\0';
    return s;
}

/* Returns 1 when the trimmed line is "[section]". */
static int is_section(const char *line, const char *section)
{
    char *buf = strdup(line), *t = trim(buf);
    size_t n = strlen(t);
    int r = n >= 2 && t[0] == '[' && t[n - 1] == ']';
    if (r && section != NULL) { t[n - 1] = '\0'; r = strcasecmp(trim(t + 1), section) == 0; }
    free(buf);
    return r;
}

/* Returns the value part when the line is "key=value", else NULL. */
static char *key_value(char *line, const char *key)
{
    char *eq = strchr(line, '=');
    if (eq == NULL) return NULL;
    *eq = '\0';
    if (strcasecmp(trim(line), key) != 0) { *eq = '='; return NULL; }
    return trim(eq + 1);
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *retVal, int size, const char *file)
{
    char *line = NULL;
    size_t cap = 0;
    const char *found = def ? def : "";
    int in_section = 0;
    FILE *f = fopen(file, "r");
    if (f != NULL) {
        while (getline(&line, &cap, f) != -1) {
            char *v;
            if (is_section(line, NULL)) { in_section = is_section(line, section); continue; }
            if (in_section && (v = key_value(line, key)) != NULL) { found = v; break; }
        }
        fclose(f);
    }
    if (size > 0) {
        strncpy(retVal, found, size - 1);
        retVal[size - 1] = '\0';
    }
    free(line);
    return size > 0 ? (int)strlen(retVal) : 0;
}

int WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
    char *line = NULL, *copy = NULL;
    char *out = NULL;
    size_t len = 0, cap = 0;
    int in_section = 0, done = 0, has_section = 0;
    FILE *f = fopen(file, "r");
    FILE *mem = open_memstream(&out, &len);
    if (mem == NULL) return 0;
    if (f != NULL) {
        while (getline(&line, &cap, f) != -1) {
            if (is_section(line, NULL)) {
                if (in_section && !done) { fprintf(mem, "%s=%s\n", key, val ? val : ""); done = 1; }
                in_section = is_section(line, section);
                has_section |= in_section;
            } else if (in_section && !done) {
                free(copy);
                copy = strdup(line);
                if (key_value(copy, key) != NULL) { fprintf(mem, "%s=%s\n", key, val ? val : ""); done = 1; continue; }
            }
            fputs(line, mem);
            if (line[strlen(line) - 1] != '\n') fputc('\n', mem);
        }
        fclose(f);
    }
    free(line);
    free(copy);
    if (!done) {
        if (!has_section) fprintf(mem, "[%s]\n", section);
        fprintf(mem, "%s=%s\n", key, val ? val : "");
    }
    fclose(mem);
    f = fopen(file, "w");
    if (f == NULL) { free(out); return 0; }
    fwrite(out, 1, len, f);
    fclose(f);
    free(out);
    return 1;
}
