/* A small working stand-in for the recorded-file reader library (native CVTTURBO.DLL), written from its
 * callers (006_VScope/src/cvtTurboAccessor.cs). Built with gcc as libCVTTURBO.DLL.so, which Mono loads
 * for DllImport("CVTTURBO.DLL"). The codes must match the enums in cvtTurbo.cs.
 *
 * Recorded file format (plain text, any extension: .DSC, .DC2, .io$). Blank lines and lines starting
 * with # are skipped; words are separated by spaces or tabs. The lines come in this order:
 *   channels <count>
 *   scans <count>                          scans per channel, pretrigger scans included
 *   rate <Hz>                              scan rate
 *   pretrigger <scans> <Hz>                pretrigger scan count and pretrigger scan rate
 *   channel <analog|digital> <high> <low> <units> <name>   one line per channel; the name is the
 *                                          rest of the line, high and low are volts (for a digital
 *                                          port the highest and lowest port value)
 *   data
 *   <value> ...                            one line per scan (pretrigger scans first), one number
 *                                          per channel in channel order
 * Numbers use a decimal point; rates are above 0. A file whose counts do not match its lines is malformed.
 */
#define _GNU_SOURCE
#include <locale.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

enum { ERR_NOT_FOUND = -1, ERR_MALFORMED = -2, ERR_HANDLE = -3, ERR_CHANNEL = -4, ERR_INFO = -5, ERR_MEMORY = -6 };
enum { ACQ_PATH_LENGTH, ACQ_PATH, ACQ_CHANS, ACQ_SCANS, ACQ_RATE, ACQ_PRETRIGGER, ACQ_PRETRIGGER_RATE };
enum { CHAN_NAME_LENGTH, CHAN_NAME, CHAN_UNITS_LENGTH, CHAN_UNITS, CHAN_TYPE, CHAN_HIGH, CHAN_LOW };

typedef struct { char *name, *units; int32_t analog; double high, low; } chan_t;
typedef struct {
    char *text, *path;  /* the file's text (names and units point into it) and the path it was opened by */
    int32_t chans, scans, pretrigger;
    double rate, pretrigger_rate;
    chan_t *chan;
    float *data;        /* scans * chans values, scan by scan */
} rec_t;

static rec_t **recs;    /* handle h is recs[h - 1]; closed handles leave NULL for reuse */
static int32_t nrecs;

static rec_t *get(int32_t h) { return h > 0 && h <= nrecs ? recs[h - 1] : NULL; }

static void drop(rec_t *r)
{
    free(r->text); free(r->path); free(r->chan); free(r->data); free(r);
}

/* next line that is neither blank nor a comment, NUL-terminated in place; NULL at the end */
static char *line(char **p)
{
    while (**p) {
        char *s = *p, *e = s + strcspn(s, "\n");
        *p = *e ? e + 1 : e;
        *e = 0;
        while (e > s && strchr(" \t\r", e[-1])) *--e = 0;
        s += strspn(s, " \t");
        if (*s && *s != '#') return s;
    }
    return NULL;
}

/* next word of a line, NUL-terminated in place ("" at the end of the line) */
static char *word(char **s)
{
    char *w = *s + strspn(*s, " \t"), *e = w + strcspn(w, " \t");
    if (*e) *e++ = 0;
    *s = e;
    return w;
}

static int number(char **s, double *v)
{
    char *w = word(s), *e;
    *v = strtod(w, &e);
    return *w && !*e;
}

static int count(char **s, int32_t *n)
{
    double v;
    return number(s, &v) && v >= 0 && v <= INT32_MAX && (*n = (int32_t)v) == v;
}

/* the rest of the next line when it starts with key, else NULL */
static char *field(char **p, const char *key)
{
    char *s = line(p);
    return s && !strcmp(word(&s), key) ? s : NULL;
}

static int parse(rec_t *r)
{
    char *p = r->text, *s, *type;
    int32_t i, j;
    double v;
    if (!(s = field(&p, "channels")) || !count(&s, &r->chans) || *s) return ERR_MALFORMED;
    if (!(s = field(&p, "scans")) || !count(&s, &r->scans) || *s) return ERR_MALFORMED;
    if (!(s = field(&p, "rate")) || !number(&s, &r->rate) || *s || !(r->rate > 0)) return ERR_MALFORMED;
    if (!(s = field(&p, "pretrigger")) || !count(&s, &r->pretrigger) || !number(&s, &r->pretrigger_rate) || *s
        || !(r->pretrigger_rate > 0) || r->pretrigger > r->scans) return ERR_MALFORMED;
    if ((size_t)r->chans * r->scans > (strlen(p) + 1) / 2) return ERR_MALFORMED;  /* too few bytes for the values */
    r->chan = calloc((size_t)r->chans + 1, sizeof(chan_t));
    r->data = calloc((size_t)r->chans * r->scans + 1, sizeof(float));
    if (!r->chan || !r->data) return ERR_MEMORY;
    for (i = 0; i < r->chans; i++) {
        chan_t *c = &r->chan[i];
        if (!(s = field(&p, "channel"))) return ERR_MALFORMED;
        type = word(&s);
        c->analog = !strcmp(type, "analog");
        if (!c->analog && strcmp(type, "digital")) return ERR_MALFORMED;
        if (!number(&s, &c->high) || !number(&s, &c->low) || !*(c->units = word(&s))) return ERR_MALFORMED;
        c->name = s + strspn(s, " \t");
    }
    if (!(s = field(&p, "data")) || *s) return ERR_MALFORMED;
    for (i = 0; i < r->scans; i++) {
        if (!(s = line(&p))) return ERR_MALFORMED;
        for (j = 0; j < r->chans; j++) {
            if (!number(&s, &v)) return ERR_MALFORMED;
            r->data[(size_t)i * r->chans + j] = (float)v;
        }
        if (*s) return ERR_MALFORMED;
    }
    return line(&p) ? ERR_MALFORMED : 0;
}

/* reads the whole file now (each open sees the file as it is) and returns a handle > 0 or an error < 0 */
int32_t dfaOpen(const char *path, int32_t type)
{
    FILE *f = fopen(path, "rb");
    rec_t *r;
    long size;
    int32_t err, h;
    locale_t c, old;
    if (!f) return ERR_NOT_FOUND;
    if (!(r = calloc(1, sizeof(rec_t)))) { fclose(f); return ERR_MEMORY; }
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    rewind(f);
    err = size < 0 || size >= INT32_MAX ? ERR_MALFORMED : !(r->text = malloc(size + 1)) || !(r->path = strdup(path)) ? ERR_MEMORY
        : fread(r->text, 1, size, f) != (size_t)size ? ERR_MALFORMED : 0;
    fclose(f);
    if (!err) {
        r->text[size] = 0;
        c = newlocale(LC_NUMERIC_MASK, "C", (locale_t)0);  /* numbers use '.', whatever the process locale */
        old = uselocale(c);
        err = parse(r);
        uselocale(old);
        freelocale(c);
    }
    for (h = 0; !err && h < nrecs && recs[h]; h++) ;
    if (!err && h == nrecs) {
        rec_t **more = realloc(recs, (nrecs * 2 + 8) * sizeof(rec_t *));
        if (!more) err = ERR_MEMORY;
        else {
            memset(more + nrecs, 0, (nrecs + 8) * sizeof(rec_t *));
            recs = more;
            nrecs = nrecs * 2 + 8;
        }
    }
    if (err) { drop(r); return err; }
    recs[h] = r;
    return h + 1;
}

int32_t dfaClose(int32_t h)
{
    rec_t *r = get(h);
    if (!r) return 0;
    drop(r);
    recs[h - 1] = NULL;
    return 1;
}

/* a string item: its first len bytes, padded with NULs when the string is shorter */
static int32_t str(const char *s, int32_t len, void *buf)
{
    if (len > 0) strncpy(buf, s, len);
    return 0;
}

int32_t dfaGetAcqInfo(int32_t h, int32_t info, int32_t opt, void *buf)
{
    rec_t *r = get(h);
    if (!r) return ERR_HANDLE;
    switch (info) {
    case ACQ_PATH_LENGTH: *(int32_t *)buf = (int32_t)strlen(r->path); return 0;
    case ACQ_PATH: return str(r->path, opt, buf);
    case ACQ_CHANS: *(int32_t *)buf = r->chans; return 0;
    case ACQ_SCANS: *(int32_t *)buf = r->scans; return 0;
    case ACQ_RATE: *(double *)buf = r->rate; return 0;
    case ACQ_PRETRIGGER: *(int32_t *)buf = r->pretrigger; return 0;
    case ACQ_PRETRIGGER_RATE: *(double *)buf = r->pretrigger_rate; return 0;
    }
    return ERR_INFO;
}

int32_t dfaGetChanInfo(int32_t h, int32_t ch, int32_t info, int32_t opt, void *buf)
{
    rec_t *r = get(h);
    chan_t *c;
    if (!r) return ERR_HANDLE;
    if (ch < 0 || ch >= r->chans) return ERR_CHANNEL;
    c = &r->chan[ch];
    switch (info) {
    case CHAN_NAME_LENGTH: *(int32_t *)buf = (int32_t)strlen(c->name); return 0;
    case CHAN_NAME: return str(c->name, opt, buf);
    case CHAN_UNITS_LENGTH: *(int32_t *)buf = (int32_t)strlen(c->units); return 0;
    case CHAN_UNITS: return str(c->units, opt, buf);
    case CHAN_TYPE: *(int32_t *)buf = c->analog; return 0;
    case CHAN_HIGH: *(double *)buf = c->high; return 0;
    case CHAN_LOW: *(double *)buf = c->low; return 0;
    }
    return ERR_INFO;
}

/* copies up to req values of channel ch from scan offset on; *ret says how many (fewer at the end) */
int32_t dfaGetData(int32_t h, float *buf, int32_t offset, int32_t req, int32_t *ret, int32_t ch)
{
    rec_t *r = get(h);
    int32_t n;
    *ret = 0;
    if (!r) return ERR_HANDLE;
    if (ch < 0 || ch >= r->chans) return ERR_CHANNEL;
    for (n = 0; offset >= 0 && n < req && offset < r->scans - n; n++)
        buf[n] = r->data[(size_t)(offset + n) * r->chans + ch];
    *ret = n;
    return 0;
}
