/* Stand-in for the Windows kernel32 private-profile (INI file) functions that the INI library
 * (002_SydaVanLLInifiles: Ini, MailmarkIni, NativeMethods) calls: GetPrivateProfileString and
 * WritePrivateProfileString. The build compiles it into libkernel32.so; app.config maps
 * "kernel32" and "kernel32.dll" onto it for Mono, which looks up the plain entry names and passes
 * strings as UTF-8 (also under CharSet.Auto), so sizes and return values count bytes here.
 * Files are read and rewritten whole on each call; nothing is cached. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct { const char *s; size_t n; } span;

enum { LINE_OTHER, LINE_SECTION, LINE_KEY };

/* The whole file plus a terminating 0, or NULL when it can't be read. */
static char *read_file(const char *path, size_t *len)
{
    FILE *f = fopen(path, "rb");
    if (!f) return NULL;
    size_t cap = 4096, n = 0, r;
    char *text = malloc(cap + 1);
    while (text && (r = fread(text + n, 1, cap - n, f)) > 0) {
        n += r;
        if (n == cap) text = realloc(text, (cap *= 2) + 1);
    }
    fclose(f);
    if (!text) return NULL;
    text[n] = 0;
    *len = n;
    return text;
}

static span trim(const char *s, size_t n)
{
    while (n && (*s == ' ' || *s == '\t')) { s++; n--; }
    while (n && (s[n - 1] == ' ' || s[n - 1] == '\t' || s[n - 1] == '\r')) n--;
    span t = { s, n };
    return t;
}

/* Length of the line at s without its terminator; *next is set past the terminator. */
static size_t line_at(const char *s, const char *end, const char **next)
{
    const char *e = memchr(s, '\n', end - s);
    *next = e ? e + 1 : end;
    return (e ? e : end) - s;
}

/* "[name]" is a section header, "key=value" an entry; blank lines, ';' comments and lines
 * without '=' are neither. */
static int parse_line(const char *s, size_t n, span *name, span *value)
{
    span t = trim(s, n);
    if (t.n && t.s[0] == '[') {
        const char *close = memchr(t.s, ']', t.n);
        *name = trim(t.s + 1, (close ? close : t.s + t.n) - t.s - 1);
        return LINE_SECTION;
    }
    if (!t.n || t.s[0] == ';') return LINE_OTHER;
    const char *eq = memchr(t.s, '=', t.n);
    if (!eq) return LINE_OTHER;
    *name = trim(t.s, eq - t.s);
    *value = trim(eq + 1, t.s + t.n - eq - 1);
    return LINE_KEY;
}

/* Names compare without regard to case, as in the Windows profile API. */
static int same(span a, const char *b)
{
    return strlen(b) == a.n && strncasecmp(a.s, b, a.n) == 0;
}

/* Copies n bytes into buf, cut to size - 1 and terminated; returns the bytes copied. */
static unsigned int copy_str(char *buf, unsigned int size, const char *s, size_t n)
{
    if (n >= size) n = size - 1;
    memcpy(buf, s, n);
    buf[n] = 0;
    return (unsigned int)n;
}

/* Section names (app == NULL) or the key names of section app, each followed by a 0 and the
 * list by one more. When they don't fit, the list is cut and ends in two 0s, and the result is
 * size - 2. Returns the bytes copied, not counting the final 0. */
static unsigned int list_names(const char *text, size_t len, const char *app, char *buf, unsigned int size)
{
    const char *p = text, *end = text + len, *next;
    unsigned int pos = 0;
    int in_app = 0;
    if (size < 2) { buf[0] = 0; return 0; }
    for (; p < end; p = next) {
        span name, value;
        int kind = parse_line(p, line_at(p, end, &next), &name, &value);
        if (kind == LINE_SECTION) in_app = app && same(name, app);
        if (!(app ? kind == LINE_KEY && in_app : kind == LINE_SECTION)) continue;
        if (pos + name.n + 2 > size) {
            if (size - pos >= 2) memcpy(buf + pos, name.s, size - 2 - pos);
            buf[size - 2] = buf[size - 1] = 0;
            return size - 2;
        }
        memcpy(buf + pos, name.s, name.n);
        pos += (unsigned int)name.n;
        buf[pos++] = 0;
    }
    buf[pos] = 0;
    return pos;
}

/* Copies the value of key in section app into buf (surrounding quotes dropped, cut to size - 1),
 * or the default (trailing blanks dropped) when the file, section or key is missing. With a
 * NULL app or key the names are listed instead (see list_names). Returns the bytes copied. */
unsigned int GetPrivateProfileString(const char *app, const char *key, const char *def,
                                     char *buf, unsigned int size, const char *file)
{
    if (!buf || !size) return 0;
    if (!def) def = "";
    size_t dn = strlen(def), len = 0;
    while (dn && def[dn - 1] == ' ') dn--;
    char *text = file ? read_file(file, &len) : NULL;
    unsigned int ret = 0;
    int found = 0;
    if (text && (!app || !key)) {
        ret = list_names(text, len, app, buf, size);
        found = ret > 0 || !app;
    } else if (text && key[0]) {
        const char *p = text, *end = text + len, *next;
        int in_app = 0;
        for (; p < end && !found; p = next) {
            span name, value;
            int kind = parse_line(p, line_at(p, end, &next), &name, &value);
            if (kind == LINE_SECTION) in_app = same(name, app);
            else if (kind == LINE_KEY && in_app && same(name, key)) {
                if (value.n >= 2 && (value.s[0] == '"' || value.s[0] == '\'') && value.s[value.n - 1] == value.s[0]) {
                    value.s++;
                    value.n -= 2;
                }
                ret = copy_str(buf, size, value.s, value.n);
                found = 1;
            }
        }
    }
    free(text);
    return found ? ret : copy_str(buf, size, def, dn);
}

static void put(char *out, size_t *n, const char *s, size_t len)
{
    memcpy(out + *n, s, len);
    *n += len;
}

/* Puts "key=value" and eol at offset at of out, moving what follows it. */
static void insert_entry(char *out, size_t *n, size_t at, const char *key, const char *value, const char *eol)
{
    size_t kl = strlen(key), vl = strlen(value), el = strlen(eol), add = kl + vl + 1 + el;
    memmove(out + at + add, out + at, *n - at);
    memcpy(out + at, key, kl);
    out[at + kl] = '=';
    memcpy(out + at + kl + 1, value, vl);
    memcpy(out + at + kl + 1 + vl, eol, el);
    *n += add;
}

/* Sets key=value in section app of file, creating the file, section or key as needed. A NULL
 * value deletes the key; a NULL key deletes the whole section with its entries. Returns nonzero
 * on success and 0 when the file can't be written. With all of app, key and value NULL there is
 * no cache to flush, so it just succeeds. */
int WritePrivateProfileString(const char *app, const char *key, const char *value, const char *file)
{
    if (!app || !file) return !app && !key && !value && file;
    size_t len = 0;
    char *text = read_file(file, &len);
    if (!text && (!key || !value)) return 1;
    if (!text) { text = malloc(1); text[0] = 0; }
    const char *eol = !len || strstr(text, "\r\n") ? "\r\n" : "\n";
    size_t cap = len + 2 * (strlen(app) + (key ? strlen(key) : 0) + (value ? strlen(value) : 0)) + 64;
    char *out = malloc(cap);
    size_t n = 0, ins = 0;
    int in_app = 0, seen = 0, done = 0;
    const char *p = text, *end = text + len, *next;
    for (; p < end; p = next) {
        span name, v;
        size_t ln = line_at(p, end, &next), body = ln && p[ln - 1] == '\r' ? ln - 1 : ln;
        int kind = parse_line(p, ln, &name, &v);
        if (kind == LINE_SECTION) {
            if (in_app && key && value && !done) { insert_entry(out, &n, ins, key, value, eol); done = 1; }
            in_app = same(name, app);
            seen |= in_app;
        }
        if (in_app && !key) continue;
        if (in_app && kind == LINE_KEY && !done && same(name, key)) {
            done = 1;
            if (!value) continue;
            put(out, &n, key, strlen(key));
            put(out, &n, "=", 1);
            put(out, &n, value, strlen(value));
        } else {
            put(out, &n, p, body);
        }
        if (next > p + body) put(out, &n, p + body, next - p - body);
        else put(out, &n, eol, strlen(eol));
        if (in_app && trim(p, ln).n) ins = n;
    }
    if (in_app && key && value && !done) insert_entry(out, &n, ins, key, value, eol);
    else if (!seen && key && value) {
        put(out, &n, "[", 1);
        put(out, &n, app, strlen(app));
        put(out, &n, "]", 1);
        put(out, &n, eol, strlen(eol));
        insert_entry(out, &n, n, key, value, eol);
    }
    FILE *f = fopen(file, "wb");
    int ok = f && fwrite(out, 1, n, f) == n;
    if (f && fclose(f)) ok = 0;
    free(out);
    free(text);
    return ok;
}
