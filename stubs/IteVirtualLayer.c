/*
 * Stand-in for IteVirtualLayer, the maker's native communication library (IteVirtualLayer.dll), and
 * for the AC/DC electronic load behind it (see the project's shared DEVICE.md). A device stand-in:
 * plain, small, every reply computed from its state, no canned replies. One simulated load answers at the
 * address in ITE_SIM_ADDRESS (default 1); every call at another address returns 0. It is fed by a
 * simulated source: DC 100 V or AC 220 V rms 50 Hz (3 % third harmonic), both behind 0.1 ohm.
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <locale.h>
#include <math.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define IMAX 15.0           /* A, the load's maximum current */
#define RSRC 0.1            /* ohm, the source's resistance */
#define H3 0.03             /* third harmonic of the AC source over its fundamental */
#define FREQ 50.0
#define NWAVE 500
#define ST_OP (1LL << 34)
#define ST_OCRMS (1LL << 40)
#define ST_OCPEAK (1LL << 41)

/* Defaults, and the limits of the numeric settings (min < max marks a numeric setting). */
static const struct { const char *key, *def; double min, max; } defs[] = {
    {"VOLT", "300", 0, 300}, {"CURR", "1", 0, 15}, {"POW", "100", 0, 1800}, {"RES", "100", 1, 1000},
    {"CFAC", "1.414", 1.414, 5}, {"PFAC", "1", 0, 1}, {"CURR:LIM", "15", 0, 15},
    {"INP:TIM:DEL", "10", 0, 3600}, {"CURR:PROT", "16.5", 0, 16.5}, {"CURR:PROT:DEL", "1", 0, 60},
    {"CURR:PEAK:PROT", "75", 0, 75}, {"POW:PROT", "1980", 0, 1980}, {"POW:PROT:DEL", "1", 0, 60},
    {"POW:MAX", "1800", 0, 1800}, {"AVER:COUN", "1", 1, 16},
    {"FUNC", "CURR", 0, 0}, {"SYST:MODE", "AC", 0, 0}, {"INP", "0", 0, 0}, {"INP:SHOR", "0", 0, 0},
    {"INP:TIM", "0", 0, 0}, {"MEAS:TYPE", "MET", 0, 0}, {"MEAS:CURR:AMPL:HOLD", "0", 0, 0},
    {"PORT:OUTP", "0", 0, 0}, {"SYST:POS", "RST", 0, 0}, {"SYST:HARM:FORM", "THDF", 0, 0},
    {"SYST:CFPF:MODE", "BOTH", 0, 0}, {"SYST:CFPF:PRIO", "CF", 0, 0}, {"CURR:PROT:STAT", "0", 0, 0},
    {"POW:PROT:STAT", "0", 0, 0}, {"PAR:THR:PHAS", "1", 0, 0}, {"PAR:SET:SEL", "A", 0, 0},
    {"PAR:VIEW:SEL", "A", 0, 0}, {"PAR:BAL", "0", 0, 0}, {"WAVE:VOLT:RANG", "100", 0, 0},
    {"WAVE:CURR:RANG", "1", 0, 0}, {"WAVE:VOLT:BASE", "0", 0, 0}, {"WAVE:CURR:BASE", "0", 0, 0},
    {"WAVE:TRIG:VOLT", "0", 0, 0}, {"WAVE:TRIG:CURR", "0", 0, 0}, {"WAVE:TRIG:DEL:TIME", "0", 0, 0},
    {"WAVE:TRIG:DIVT", "0.005", 0, 0}, {"WAVE:TRIG:SOUR", "VOLT", 0, 0}, {"WAVE:TRIG:SLOP", "POS", 0, 0},
    {"WAVE:TRIG:MODE", "AUTO", 0, 0}, {"WAVE:KNOB:SEL", "UB", 0, 0}, {"WAVE:SCOP:SEL", "UA", 0, 0},
};
#define NDEFS (int)(sizeof defs / sizeof defs[0])

static struct { char key[32], val[64]; } store[64];   /* the values written so far */
static int nstore;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static locale_t cloc, oldloc;
static int64_t prot;                                  /* latched protection bits */
static double t_on, imax, umax, pmax;                 /* since the input went on */
static int acq, captured;                             /* 0 run, 1 stop, 2 single */
static double wave[2][NWAVE];                         /* last captured voltage / current */

struct meas { double i, u, p, s, q, pf, cf, ipk, ipkn, u1, u3, thd, k, phi; int ac; };

static double now(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

static int def_index(const char *key)
{
    for (int i = 0; i < NDEFS; i++)
        if (!strcmp(defs[i].key, key)) return i;
    return -1;
}

static const char *get(const char *key)
{
    for (int i = 0; i < nstore; i++)
        if (!strcmp(store[i].key, key)) return store[i].val;
    int d = def_index(key);
    return d < 0 ? "0" : defs[d].def;
}

static double num(const char *key) { return strtod(get(key), NULL); }
static int is(const char *key, const char *val) { return !strcmp(get(key), val); }

static void put(const char *key, const char *val)
{
    int i = 0;
    while (i < nstore && strcmp(store[i].key, key)) i++;
    if (i == nstore) {
        if (nstore == 64) return;
        nstore++;
        snprintf(store[i].key, sizeof store[i].key, "%s", key);
    }
    snprintf(store[i].val, sizeof store[i].val, "%s", val);
}

static void putnum(const char *key, double v)
{
    char s[32];
    snprintf(s, sizeof s, "%.6g", v);
    put(key, s);
}

static void set_input(int on)
{
    if (on && !is("INP", "1")) {
        t_on = now();
        imax = umax = pmax = 0;
    }
    put("INP", on ? "1" : "0");
}

/* Current the load draws from source voltage vs at apparent power s. */
static double i_at_power(double vs, double s)
{
    double d = vs * vs - 4 * RSRC * s;
    return d >= 0 ? (vs - sqrt(d)) / (2 * RSRC) : vs / (2 * RSRC);
}

/* The AC current has the shape sign(sin x)|sin x|^k; its crest factor is cf when mean(sin^2k) = 1/cf^2. */
static double shape(double cf)
{
    double lo = 1, hi = 2000;
    for (int n = 0; n < 60; n++) {
        double k = sqrt(lo * hi), ms = exp(lgamma(k + 0.5) - lgamma(k + 1)) / sqrt(M_PI);
        if (ms * cf * cf > 1) lo = k; else hi = k;
    }
    return sqrt(lo * hi);
}

/* Present readings, computed from the settings. */
static void measure(struct meas *m)
{
    memset(m, 0, sizeof *m);
    m->ac = is("SYST:MODE", "AC");
    double vs = m->ac ? 220 : 100, i = 0, pf = 1, cf = m->ac ? sqrt(2) : 1;
    if (m->ac && !is("SYST:CFPF:MODE", "CF")) pf = num("PFAC");
    if (m->ac && !is("SYST:CFPF:MODE", "PF")) cf = fmax(num("CFAC"), sqrt(2));
    pf = fmax(pf, 1e-6);
    if (is("INP", "1")) {
        if (is("INP:SHOR", "1")) i = IMAX;
        else if (is("FUNC", "CURR")) i = num("CURR");
        else if (is("FUNC", "RES")) i = vs / (num("RES") + RSRC);
        else if (is("FUNC", "POW")) i = i_at_power(vs, num("POW") / pf);
        else if (is("FUNC", "VOLT")) i = fmin((vs - num("VOLT")) / RSRC, num("CURR:LIM"));
        i = fmin(i, i_at_power(vs, num("POW:MAX") / pf));
        i = fmax(0, fmin(i, IMAX));
    }
    m->i = i;
    m->u = vs - RSRC * i;
    if (is("INP", "1") && !is("INP:SHOR", "1") && is("FUNC", "VOLT")) m->u = fmin(vs, num("VOLT")); /* CV holds it */
    m->s = m->u * i;
    m->p = m->s * pf;
    m->q = sqrt(fmax(0, m->s * m->s - m->p * m->p));
    m->pf = i > 0 ? pf : 0;
    m->cf = i > 0 ? cf : 0;
    m->ipk = cf * i;
    m->ipkn = m->ac ? -m->ipk : i;
    m->phi = acos(fmin(pf, 1));
    m->k = shape(cf);
    if (m->ac) {
        m->u1 = m->u / sqrt(1 + H3 * H3);
        m->u3 = H3 * m->u1;
        m->thd = is("SYST:HARM:FORM", "THDR") ? m->u3 / m->u : H3;
    }
}

/* Time passes: maxima, protection trips and the timed input-off. */
static void update(void)
{
    struct meas m;
    measure(&m);
    if (!is("INP", "1")) return;
    imax = fmax(imax, m.i);
    umax = fmax(umax, m.u);
    pmax = fmax(pmax, m.p);
    int64_t trip = 0;
    if (num("CURR:PROT:STAT") != 0 && m.i > num("CURR:PROT")) trip |= ST_OCRMS;
    if (m.ipk > num("CURR:PEAK:PROT")) trip |= ST_OCPEAK;
    if (num("POW:PROT:STAT") != 0 && m.p > num("POW:PROT")) trip |= ST_OP;
    prot |= trip;
    if (trip || (num("INP:TIM") != 0 && now() - t_on >= num("INP:TIM:DEL"))) set_input(0);
}

static void capture(void)
{
    struct meas m;
    measure(&m);
    double w = 2 * M_PI * FREQ, dt = num("WAVE:TRIG:DIVT") * 10 / NWAVE;
    double t0 = num("WAVE:TRIG:DEL:TIME") + (is("WAVE:TRIG:SOUR", "CURR") ? m.phi / w : 0) +
                (is("WAVE:TRIG:SLOP", "NEG") ? 0.5 / FREQ : 0);
    for (int n = 0; n < NWAVE; n++) {
        double x = w * ((n - NWAVE / 2) * dt + t0), c = sin(x - m.phi);
        wave[0][n] = m.ac ? sqrt(2) * (m.u1 * sin(x) + m.u3 * sin(3 * x)) : m.u;
        wave[1][n] = m.ac ? m.ipk * copysign(pow(fabs(c), m.k), c) : m.i;
    }
    captured = 1;
}

/* Smallest of the form's ranges (per division) that shows the peak within 4 of the 5 divisions. */
static void autorange(const char *key, const double *ranges, int n, double peak)
{
    int r = 0;
    while (r < n - 1 && ranges[r] * 4 < peak) r++;
    putnum(key, ranges[r]);
}

static void wave_auto(void)
{
    static const double vr[] = {1, 2, 5, 10, 20, 50, 100, 200};
    static const double ar[] = {0.05, 0.1, 0.2, 0.5, 1, 2, 5, 10, 20, 50, 100};
    struct meas m;
    measure(&m);
    autorange("WAVE:VOLT:RANG", vr, 8, m.ac ? sqrt(2) * m.u1 * (1 - H3) : m.u);
    autorange("WAVE:CURR:RANG", ar, 11, m.ipk);
    put("WAVE:VOLT:BASE", "0");
    put("WAVE:CURR:BASE", "0");
    if (m.ac) put("WAVE:TRIG:DIVT", "0.005");
    acq = 0;
}

static void append(char *out, size_t cap, const char *fmt, double v)
{
    size_t len = strlen(out);
    if (len < cap) snprintf(out + len, cap - len, fmt, v + 0.0);   /* + 0.0: no "-0" */
}

static void list(char *out, size_t cap, const double *v, int n)
{
    out[0] = 0;
    for (int i = 0; i < n; i++) append(out, cap, i ? ",%.6g" : "%.6g", v[i]);
}

static void wave_data(char *out, size_t cap, const double *w)
{
    double v[NWAVE + 2], hi = w[0], lo = w[0];
    for (int n = 1; n < NWAVE; n++) { hi = fmax(hi, w[n]); lo = fmin(lo, w[n]); }
    double scale = fmax(fabs(hi), fabs(lo));
    for (int n = 0; n < NWAVE; n++) v[n] = scale > 0 ? round(w[n] * 128 / scale) : 0;
    list(out, cap, v, NWAVE);
    append(out, cap, ",%.6g", hi);
    append(out, cap, ",%.6g", lo);
}

static void query(const char *head, const char *arg, char *out, size_t cap)
{
    struct meas m;
    measure(&m);
    double v[51] = {0};
    int on = is("INP", "1");
    if (!strcmp(head, "*IDN")) {
        snprintf(out, cap, "ITECH Ltd.,IT8615,SIM0001,1.00");
    } else if (!strcmp(head, "FETC")) {
        double f[20] = {m.ac ? 0 : m.i, m.i, imax, m.ipk, m.ipkn, m.ac ? 0 : m.u, m.u, umax, m.p, m.s, m.q,
                        pmax, m.i > 0 ? m.u / m.i : 0, m.ac ? FREQ : 0, m.cf, m.pf, 100 * m.thd, /* Uthd in per cent */
                        on ? now() - t_on : 0, 0, 0};
        list(out, cap, f, 20);
    } else if (!strncmp(head, "FETC:VOLT:HARM", 14) && !strcmp(arg, "TOT")) {
        snprintf(out, cap, "%.6g", !strcmp(head + 14, ":DIST") ? m.thd : m.u);
    } else if (!strcmp(head, "FETC:VOLT:HARM") || !strcmp(head, "FETC:VOLT:HARM:AMPL") ||
               !strcmp(head, "FETC:VOLT:HARM:DIST")) {
        double ref = is("SYST:HARM:FORM", "THDR") ? m.u : m.u1;
        v[0] = m.ac ? 0 : m.u;
        v[1] = m.u1;
        v[3] = m.u3;
        if (!strcmp(head, "FETC:VOLT:HARM:DIST"))
            for (int n = 0; n < 51; n++) v[n] = m.ac ? v[n] / ref : 0;
        list(out, cap, v, 51);
    } else if (!strcmp(head, "FETC:PHAS:HARM")) {
        list(out, cap, v, 51);   /* the source's third harmonic is in phase with the fundamental */
    } else if (!strcmp(head, "WAVE:VOLT:DATA") || !strcmp(head, "WAVE:CURR:DATA")) {
        if (acq != 1 || !captured) capture();
        if (acq == 2) acq = 1;
        wave_data(out, cap, wave[head[5] == 'C']);
    } else {
        int d = def_index(head);
        if (d >= 0 && defs[d].min < defs[d].max && (!strcmp(arg, "MAX") || !strcmp(arg, "MIN")))
            snprintf(out, cap, "%.6g", arg[1] == 'A' ? defs[d].max : defs[d].min);
        else
            snprintf(out, cap, "%s", get(head));
    }
}

static void command(const char *head, const char *arg)
{
    int d = def_index(head);
    if (!strcmp(arg, "ON")) arg = "1";
    if (!strcmp(arg, "OFF")) arg = "0";
    if (!strcmp(head, "PROT:CLE")) prot = 0;
    else if (!strcmp(head, "SYST:LOC")) put("SYST:REM", "0");
    else if (!strcmp(head, "SYST:REM")) put("SYST:REM", "1");
    else if (!strcmp(head, "WAVE:RUN")) acq = 0;
    else if (!strcmp(head, "WAVE:STOP")) acq = 1;
    else if (!strcmp(head, "WAVE:SING")) { acq = 2; captured = 0; }
    else if (!strcmp(head, "WAVE:AUTO")) wave_auto();
    else if (!strcmp(head, "INP")) set_input(strtod(arg, NULL) != 0);
    else if (!strcmp(head, "INP:SHOR:FUNC")) put("INP:SHOR", strtod(arg, NULL) != 0 ? "1" : "0");
    else if (d >= 0 && defs[d].min < defs[d].max) {
        double v = !strcmp(arg, "MAX") ? defs[d].max : !strcmp(arg, "MIN") ? defs[d].min : strtod(arg, NULL);
        putnum(head, fmax(defs[d].min, fmin(v, defs[d].max)));
    } else if (*arg) put(head, arg);
}

/* Takes the instrument for one call: address check, mutex, "C" numbers, time passes. */
static int enter(int address)
{
    const char *a = getenv("ITE_SIM_ADDRESS");
    if (address != (a ? atoi(a) : 1)) return 0;
    pthread_mutex_lock(&lock);
    if (!cloc) cloc = newlocale(LC_NUMERIC_MASK, "C", (locale_t)0);
    oldloc = uselocale(cloc);
    update();
    return 1;
}

static int leave(void)
{
    update();
    uselocale(oldloc);
    pthread_mutex_unlock(&lock);
    usleep(1000); /* a call over the link takes about a millisecond */
    return 1;
}

/* Splits "header[?] [arg]" into an upper-case header (without '?') and argument; returns 1 for a query. */
static int parse(const char *cmd, char *head, char *arg)
{
    int n = 0, q = 0;
    while (*cmd == ' ') cmd++;
    for (; *cmd && *cmd != ' ' && n < 63; cmd++)
        if (*cmd == '?') q = 1; else head[n++] = (char)toupper((unsigned char)*cmd);
    head[n] = 0;
    while (*cmd == ' ') cmd++;
    for (n = 0; *cmd && n < 63; cmd++) arg[n++] = (char)toupper((unsigned char)*cmd);
    while (n > 0 && isspace((unsigned char)arg[n - 1])) n--;
    arg[n] = 0;
    return q;
}

int IteDC_WriteCmd(int address, const char *cmd)
{
    char head[64], arg[64];
    if (!enter(address)) return 0;
    if (!parse(cmd, head, arg)) command(head, arg);
    return leave();
}

int IteDC_ReadCmd(int address, const char *cmd, char *reply)
{
    char head[64], arg[64];
    if (!enter(address)) return 0;
    size_t cap = 255;
    if (parse(cmd, head, arg)) {
        if (!strncmp(head, "WAVE:", 5) && strstr(head, ":DATA")) cap = 8192;
        else if (!strcmp(arg, "ALL")) cap = 4096;
        query(head, arg, reply, cap);
    } else reply[0] = 0;
    return leave();
}

int IteLoad_RemoteMode(int address)
{
    return IteDC_WriteCmd(address, "SYST:REM");
}

int IteLoad_SetInputState(int address, const char *state)
{
    if (!enter(address)) return 0;
    set_input(strtod(state, NULL) != 0);
    return leave();
}

int IteLoad_SetInputShort(int address, const char *state)
{
    if (!enter(address)) return 0;
    put("INP:SHOR", strtod(state, NULL) != 0 ? "1" : "0");
    return leave();
}

static int64_t status_word(void)
{
    static const char *modes[] = {"CURR", "VOLT", "RES", "POW"};
    int64_t w = prot;
    for (int i = 0; i < 4; i++)
        if (is("FUNC", modes[i])) w |= 1LL << i;
    return w;
}

int IteLoad_GetStatQuesCond(int address, char *reply)
{
    if (!enter(address)) return 0;
    snprintf(reply, 255, "%d", (int)(status_word() & 0xFFFF));
    return leave();
}

int IteLoad_QueryStatus(int address, int64_t mask, int64_t *status)
{
    if (!enter(address)) return 0;
    *status = status_word() & mask;
    return leave();
}
