/*
 * Device stand-in: replaces the Windows calls that FenriRix.HIDImports declares (hid.dll,
 * setupapi.dll and kernel32.dll's CreateFile) under Mono, and simulates one Teldenex unit.
 *
 * The environment variable TELDENEX_DEVICE names a file; while it exists and holds a product id
 * in hex (1254 for PID_BLX403, ...), enumeration finds one unit with vendor id 0x041F and that
 * product id. CreateFile plugs the unit in: it opens a pseudo-terminal, hands the program its
 * slave end through Mono's own I/O layer (Mono's FileStream takes no raw descriptor), and starts
 * a thread on the master end that answers the 9-byte reports and sends a status report every
 * 100 ms. Deleting the file unplugs the unit: the master end closes and the program's read fails.
 * Every report received, and every plug and unplug, is traced on stderr.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <math.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>
#include <mono/metadata/appdomain.h>
#include <mono/metadata/class.h>
#include <mono/metadata/debug-helpers.h>
#include <mono/metadata/object.h>

#define VID 0x041F
#define SEQ_SLOTS 50

/* Calibration; agrees with Teldenex.ReadCalibration. Frequencies in 100 kHz units, maximum power
   as the unit reports it (the driver doubles it for the doubled-power models such as LMS-802CX). */
struct model {
    int pid;
    uint32_t min_freq, max_freq;
    uint8_t max_power;
    uint32_t serial;
    const char *sw_version;
    uint64_t mac;
};

static const struct model models[] = {
    { 0x1254, 5000, 400000, 40, 31234, "3.1.2", 0x0050C2A1B2C3ULL },  /* BLX-403 */
    { 0x1256, 5000, 400000, 80, 31235, "3.1.2", 0x0050C2A1B2C4ULL },  /* BLX-403-20 */
    { 0x1255, 20000, 80000, 20, 22001, "2.0.1", 0 },                  /* LMS-802CX */
    { 0x1226, 5000, 23000, 40, 21001, "2.0.1", 0 },                   /* LMS-232D */
    { 0, 10000, 60000, 40, 20001, "1.0.0", 0 }                        /* any other */
};

enum { IDLE, SWEEP, SEQUENCE, CHIRP };

struct unit {
    const struct model *model;
    int pid;
    int master, slave;
    char slave_name[64];
    intptr_t handle;            /* Mono's handle: the program's descriptor of the slave end */
    volatile int stop;
    uint32_t reg[128];          /* last value set for each command code */
    uint8_t seq[SEQ_SLOTS][6];  /* frequency (4 bytes), power, index with power-control flag */
    int mode, paused;
    uint8_t flags;              /* sweep byte: 0x01 once, 0x02 repeat, 0x04 down */
    uint8_t bidir;              /* 0x08 when bidirectional */
    double t;                   /* ms run so far, not counting pauses */
};

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static struct unit *current;
/* Settings stored in the unit by VNX_SAVEPAR, kept across unplugging. */
static int saved_pid;
static uint32_t saved_reg[128];
static uint8_t saved_seq[SEQ_SLOTS][6];

static uint32_t le32(const uint8_t *p)
{
    return p[0] | (p[1] << 8) | (p[2] << 16) | ((uint32_t)p[3] << 24);
}

static void put32(uint8_t *p, uint32_t v)
{
    p[0] = v; p[1] = v >> 8; p[2] = v >> 16; p[3] = v >> 24;
}

/* The product id in the file TELDENEX_DEVICE names, or 0 when no unit is plugged in. */
static int plugged_pid(void)
{
    const char *name = getenv("TELDENEX_DEVICE");
    FILE *f;
    unsigned pid = 0;
    if (!name || !(f = fopen(name, "r"))) return 0;
    if (fscanf(f, "%x", &pid) != 1) pid = 0;
    fclose(f);
    return (int)pid;
}

static void reply(struct unit *u, uint8_t cmd, const uint8_t *payload, int len)
{
    uint8_t r[9] = { 0 };
    r[1] = cmd;
    r[2] = len;
    memcpy(r + 3, payload, len);
    if (write(u->master, r, 9) != 9) { /* nobody reads: the report is lost, as on a bus */ }
}

static void reply32(struct unit *u, uint8_t cmd, uint32_t v)
{
    uint8_t p[4];
    put32(p, v);
    reply(u, cmd, p, 4);
}

static int is_blx(const struct unit *u)
{
    return u->pid == 0x1254 || u->pid == 0x1256;
}

static void reset_settings(struct unit *u)
{
    const struct model *m = u->model;
    memset(u->reg, 0, sizeof u->reg);
    memset(u->seq, 0, sizeof u->seq);
    u->reg[0x44] = m->min_freq * 10000;        /* frequency, 10 Hz units */
    u->reg[0x46] = m->min_freq * 10000;        /* sweep start */
    u->reg[0x47] = m->max_freq * 10000;        /* sweep stop */
    u->reg[0x45] = 1000;                       /* sweep (step) time, ms */
    u->reg[0x08] = 100000;                     /* frequency step, 10 Hz units */
    u->reg[0x0D] = m->max_power;               /* power level: attenuation in quarter dB */
    u->reg[0x0A] = 1;                          /* RF on */
    u->reg[0x23] = 1;                          /* internal reference */
    u->reg[0x4A] = 0x10000000 | 48000;         /* pulse on time: 1 ms in 48 MHz counts */
    u->reg[0x49] = 48000;                      /* pulse off time */
    u->reg[0x4F] = 0x10000000 | 480;           /* chirp length: 10 us */
    u->reg[0x51] = 100;                        /* chirp repeat time, us */
    u->reg[0x3C] = 100;                        /* sequence dwell, ms */
    u->reg[0x62] = 0xC0A80164;                 /* IP address 192.168.1.100 */
    u->reg[0x63] = 0xFFFFFF00;
    u->reg[0x64] = 0xC0A80101;
    u->reg[0x67] = 80;
}

/* Frequency (and, for sequence elements that control it, power) for the time run so far. */
static void run(struct unit *u, double dt)
{
    if (u->mode == IDLE || u->paused) return;
    u->t += dt;
    if (u->mode == SWEEP) {
        int64_t start = u->reg[0x46], stop = u->reg[0x47];
        double span = (double)llabs(stop - start);
        double time = u->reg[0x45] ? u->reg[0x45] : 1;
        double step = u->reg[0x08] ? u->reg[0x08] : span;
        /* BLX units step by the frequency step every sweep time; others sweep over the sweep time. */
        double leg = is_blx(u) ? ceil(span / step) * time : time;
        int legs = u->bidir ? 2 : 1;
        double active = leg * legs;
        double t = u->t, pos;
        if (u->flags & 0x02) t = fmod(u->t, active + (is_blx(u) ? u->reg[0x36] : 0));
        if (t >= active) {
            pos = legs == 2 ? 0 : span;
            if (!(u->flags & 0x02)) u->mode = IDLE;
        } else {
            int back = t >= leg;
            double in_leg = back ? t - leg : t;
            pos = is_blx(u) ? fmin(floor(in_leg / time) * step, span) : span * in_leg / leg;
            if (back) pos = span - pos;
        }
        u->reg[0x44] = (uint32_t)(stop >= start ? start + (int64_t)pos : start - (int64_t)pos);
    } else if (u->mode == SEQUENCE) {
        uint32_t first = u->reg[0x3E], count = u->reg[0x3B] > SEQ_SLOTS ? SEQ_SLOTS : u->reg[0x3B];
        double dwell = u->reg[0x3C] ? u->reg[0x3C] : 1;
        double active, t = u->t;
        uint32_t i;
        if (first >= count) { u->mode = IDLE; return; }
        active = (count - first) * dwell;
        if (u->flags & 0x02) t = fmod(u->t, active + u->reg[0x3D]);
        if (t >= active) {
            i = count - 1;
            if (!(u->flags & 0x02)) u->mode = IDLE;
        } else {
            i = first + (uint32_t)(t / dwell);
        }
        u->reg[0x44] = le32(u->seq[i]);
        if (u->seq[i][5] & 0x80) u->reg[0x0D] = u->seq[i][4];
    }
}

/* VNX_SWEEP: 0x20 pauses, 0x03 resumes, bit 7 starts a sequence, a byte with neither 0x01 nor
   0x02 stops, anything else starts a sweep (0x10: a chirp). */
static void sweep_command(struct unit *u, uint8_t b)
{
    if (b & 0x20) {
        if (u->mode != IDLE) u->paused = 1;
        return;
    }
    if (b == 0x03) {
        u->paused = 0;
        return;
    }
    u->paused = 0;
    u->t = 0;
    u->flags = b & 0x07;
    if (b & 0x80) {
        u->mode = SEQUENCE;
        return;
    }
    u->bidir = b & 0x08;
    if (!(b & 0x03)) u->mode = IDLE;
    else if (b & 0x10) u->mode = CHIRP;
    else {
        u->mode = SWEEP;
        u->reg[0x44] = u->reg[0x46];
    }
}

static void send_status(struct unit *u)
{
    uint8_t p[6];
    uint8_t flags = 0x80 | (u->reg[0x0A] ? 0x10 : 0) | u->bidir;
    if (u->mode == SWEEP) flags |= u->flags & 0x07;
    else if (u->mode == SEQUENCE) flags |= u->flags & 0x03;
    else if (u->mode == CHIRP) flags |= 0x02 | (u->flags & 0x04);
    put32(p, u->reg[0x44]);
    p[4] = flags;
    p[5] = u->reg[0x0D];
    reply(u, 0x4E, p, 6);
}

static void handle(struct unit *u, const uint8_t *b)
{
    uint8_t cmd = b[1] & 0x7F;
    int set = b[1] & 0x80;
    uint32_t v = le32(b + 3);
    uint8_t p[6];
    int i;

    fprintf(stderr, "teldenex: 0x%02x %s %u\n", cmd, set ? "set" : "query", set ? v : b[8]);
    if (set) {
        switch (cmd) {
        case 0x06: u->reg[0x46] = v * 10000; break;    /* start and stop in 100 kHz units */
        case 0x07: u->reg[0x47] = v * 10000; break;
        case 0x09: sweep_command(u, b[3]); break;
        case 0x0C:
            if (b[3] == 0x42 && b[4] == 0x55 && b[5] == 0x31) {
                pthread_mutex_lock(&lock);
                saved_pid = u->pid;
                memcpy(saved_reg, u->reg, sizeof saved_reg);
                memcpy(saved_seq, u->seq, sizeof saved_seq);
                pthread_mutex_unlock(&lock);
            }
            break;
        case 0x3A:
            if ((b[8] & 0x7F) < SEQ_SLOTS) memcpy(u->seq[b[8] & 0x7F], b + 3, 6);
            break;
        default: u->reg[cmd] = v; break;
        }
        return;
    }
    switch (cmd) {
    case 0x06: reply32(u, cmd, u->reg[0x46] / 10000); break;
    case 0x07: reply32(u, cmd, u->reg[0x47] / 10000); break;
    case 0x1B: reply32(u, cmd, u->model->max_power); break;
    case 0x1F: reply32(u, cmd, u->model->serial); break;
    case 0x20: reply32(u, cmd, u->model->min_freq); break;
    case 0x21: reply32(u, cmd, u->model->max_freq); break;
    case 0x4B: reply32(u, cmd, (u->reg[0x4B] & 0x03) | 0x40); break;  /* pulse and external sweep available */
    case 0x60: reply(u, cmd, (const uint8_t *)u->model->sw_version, strlen(u->model->sw_version)); break;
    case 0x65:
        for (i = 0; i < 6; i++) p[i] = u->model->mac >> (40 - 8 * i);
        reply(u, cmd, p, 6);
        break;
    case 0x3A:
        memcpy(p, u->seq[(b[8] & 0x7F) % SEQ_SLOTS], 6);
        p[5] = (p[5] & 0x80) | (b[8] & 0x7F);
        reply(u, cmd, p, 6);
        break;
    default: reply32(u, cmd, u->reg[cmd]); break;
    }
}

static double now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec * 1000.0 + ts.tv_nsec / 1e6;
}

static void *unit_thread(void *arg)
{
    struct unit *u = arg;
    char *name;
    uint8_t buf[9];
    int have = 0;
    double last = now_ms(), since_status = 0;

    while (!u->stop) {
        struct pollfd pfd = { u->master, POLLIN, 0 };
        double t;
        if (poll(&pfd, 1, 10) > 0 && (pfd.revents & POLLIN)) {
            ssize_t n = read(u->master, buf + have, 9 - have);
            if (n > 0 && (have += n) == 9) {
                handle(u, buf);
                have = 0;
            }
        }
        t = now_ms();
        run(u, t - last);
        since_status += t - last;
        last = t;
        if (since_status >= 100) {
            since_status = 0;
            send_status(u);
            if (plugged_pid() != u->pid) break;
        }
    }
    fprintf(stderr, "teldenex: unit %04x unplugged\n", u->pid);
    /* A hung-up terminal reads as end of file, while an unplugged unit fails the read. So the
       program's descriptor, while it is still this unit's, is pointed at a write-only file first:
       its next read fails and Mono raises IOException, as Windows does. */
    name = ttyname((int)u->handle);
    if (name && strcmp(name, u->slave_name) == 0) {
        int gone = open("/dev/null", O_WRONLY);
        dup2(gone, (int)u->handle);
        close(gone);
    }
    close(u->master);
    close(u->slave);
    pthread_mutex_lock(&lock);
    if (current == u) current = NULL;
    pthread_mutex_unlock(&lock);
    free(u);
    return NULL;
}

/* Opens path through Mono's own I/O layer: System.IO.MonoIO.Open(string, FileMode, FileAccess,
   FileShare, FileOptions, out MonoIOError). Returns -1 on failure, like INVALID_HANDLE_VALUE. */
static intptr_t mono_io_open(const char *path, int mode, int access, int share)
{
    MonoClass *io = mono_class_from_name(mono_get_corlib(), "System.IO", "MonoIO");
    MonoMethod *method, *open = NULL;
    MonoObject *result, *exc = NULL;
    void *iter = NULL;
    int options = 0, error = 0;
    void *args[6];

    while ((method = mono_class_get_methods(io, &iter))) {
        if (strcmp(mono_method_get_name(method), "Open") == 0) {
            char *name = mono_method_full_name(method, 1);
            if (strstr(name, "string")) open = method;
            mono_free(name);
        }
    }
    if (!open) return -1;
    args[0] = mono_string_new(mono_domain_get(), path);
    args[1] = &mode;
    args[2] = &access;
    args[3] = &share;
    args[4] = &options;
    args[5] = &error;
    result = mono_runtime_invoke(open, NULL, args, &exc);
    if (exc || !result) return -1;
    return *(intptr_t *)mono_object_unbox(result);
}

/* ---- hid.dll ---- */

void HidD_GetHidGuid(uint8_t *guid)
{
    static const uint8_t hid_guid[16] = { 0xB2, 0x55, 0x1E, 0x4D, 0x6F, 0xF1, 0xCF, 0x11,
                                          0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30 };
    memcpy(guid, hid_guid, 16);
}

struct hidd_attributes {
    int32_t size;
    uint16_t vendor_id, product_id, version;
};

int HidD_GetAttributes(intptr_t handle, struct hidd_attributes *attrs)
{
    int found = 0;
    pthread_mutex_lock(&lock);
    if (current && current->handle == handle) {
        attrs->vendor_id = VID;
        attrs->product_id = current->pid;
        attrs->version = 1;
        found = 1;
    }
    pthread_mutex_unlock(&lock);
    return found;
}

/* ---- setupapi.dll ---- */

intptr_t SetupDiGetClassDevs(void *guid, const char *enumerator, intptr_t parent, uint32_t flags)
{
    return 1;
}

int SetupDiEnumDeviceInterfaces(intptr_t info, intptr_t dev_info, void *guid, uint32_t index, void *data)
{
    return index == 0 && plugged_pid() != 0;
}

/* Both forms: with no buffer it only gives the size; otherwise it writes the device path after
   the 4-byte cbSize. */
int SetupDiGetDeviceInterfaceDetail(intptr_t info, void *data, uint8_t *detail, uint32_t size,
                                    uint32_t *required, intptr_t dev_info)
{
    if (required) *required = 4 + 256;
    if (!detail) return 0;
    snprintf((char *)detail + 4, 256, "teldenex-hid-%04x-%04x", VID, plugged_pid());
    return 1;
}

int SetupDiDestroyDeviceInfoList(intptr_t info)
{
    return 1;
}

/* ---- kernel32.dll ---- */

intptr_t CreateFile(const char *name, uint32_t access, uint32_t share, void *security,
                    uint32_t disposition, uint32_t flags, intptr_t template_file)
{
    struct unit *u;
    struct termios tio;
    pthread_t thread;
    int pid = plugged_pid();

    if (strncmp(name, "teldenex-hid-", 13) != 0 || pid == 0) return -1;
    u = calloc(1, sizeof *u);
    u->pid = pid;
    for (u->model = models; u->model->pid && u->model->pid != pid; u->model++) ;
    reset_settings(u);
    pthread_mutex_lock(&lock);
    if (saved_pid == pid) {
        memcpy(u->reg, saved_reg, sizeof u->reg);
        memcpy(u->seq, saved_seq, sizeof u->seq);
    }
    pthread_mutex_unlock(&lock);

    u->master = posix_openpt(O_RDWR | O_NOCTTY | O_NONBLOCK);
    if (u->master < 0 || grantpt(u->master) || unlockpt(u->master)) return -1;
    /* This slave end stays open, or reading the master fails before the program opens its end. */
    snprintf(u->slave_name, sizeof u->slave_name, "%s", ptsname(u->master));
    u->slave = open(u->slave_name, O_RDWR | O_NOCTTY);
    tcgetattr(u->master, &tio);
    cfmakeraw(&tio);
    tcsetattr(u->master, TCSANOW, &tio);
    tcgetattr(u->slave, &tio);
    cfmakeraw(&tio);
    tio.c_cc[VMIN] = 9;     /* one read returns one whole report */
    tio.c_cc[VTIME] = 0;
    tcsetattr(u->slave, TCSANOW, &tio);

    /* Opened shared whatever the program asks: a pseudo-terminal's number comes back after an
       unplug, and Mono still counts the program's old handle to it. */
    u->handle = mono_io_open(u->slave_name, disposition, access, 3 /* FileShare.ReadWrite */);
    if (u->handle == -1) {
        close(u->master);
        close(u->slave);
        free(u);
        return -1;
    }
    pthread_mutex_lock(&lock);
    if (current) current->stop = 1;    /* one unit at a time */
    current = u;
    pthread_mutex_unlock(&lock);
    fprintf(stderr, "teldenex: unit %04x plugged in\n", pid);
    pthread_create(&thread, NULL, unit_thread, u);
    pthread_detach(thread);
    return u->handle;
}
