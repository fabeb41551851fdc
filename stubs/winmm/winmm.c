/*
 * A stand-in for winmm.dll's mciSendStringA, used because this machine has no Windows
 * multimedia (MCI) layer. Mono loads it for DllImport("winmm.dll") as libwinmm.so beside the
 * program. It keeps WAV devices opened under an alias and answers the command strings
 * AudioPlayer sends: open "file" alias A, play, pause, resume, stop, seek A to start|end|N,
 * close, status A length|position, setaudio A volume to N. The length comes from the file's RIFF
 * header (data size / bytes per second); the position runs on the monotonic clock while playing
 * and stops at the length. No sound is made. Times are in milliseconds; errors return MCI codes.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>

#define ERR_UNRECOGNIZED_COMMAND 261
#define ERR_INVALID_DEVICE_NAME 263
#define ERR_FILE_NOT_FOUND 275
#define ERR_MISSING_PARAMETER 273
#define ERR_DUPLICATE_ALIAS 289
#define ERR_INVALID_FILE 304
#define MAX_DEVICES 8

struct device {
    char alias[64];
    long length, position;  /* ms; position as of 'started' while playing */
    double started;         /* clock (ms) at play/resume, < 0 when not playing */
    int volume;
};
static struct device devices[MAX_DEVICES];

static double now_ms(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1000.0 + t.tv_nsec / 1e6;
}

static struct device *find(const char *alias)
{
    for (int i = 0; i < MAX_DEVICES; i++)
        if (devices[i].alias[0] && !strcasecmp(devices[i].alias, alias))
            return &devices[i];
    return NULL;
}

/* Brings the position up to now; a device that has reached its end stops there. */
static long position(struct device *d)
{
    if (d->started >= 0) {
        double t = now_ms();
        d->position += (long)(t - d->started);
        d->started = t;
        if (d->position >= d->length) {
            d->position = d->length;
            d->started = -1;
        }
    }
    return d->position;
}

static unsigned le32(const unsigned char *p)
{
    return p[0] | p[1] << 8 | p[2] << 16 | (unsigned)p[3] << 24;
}

/* Length in ms of a RIFF WAVE file, or -1 if it is not one. */
static long wav_length(FILE *f)
{
    unsigned char h[12], c[8], fmt[16];
    unsigned rate = 0;
    if (fread(h, 1, 12, f) != 12 || memcmp(h, "RIFF", 4) || memcmp(h + 8, "WAVE", 4))
        return -1;
    while (fread(c, 1, 8, f) == 8) {
        unsigned size = le32(c + 4);
        if (!memcmp(c, "fmt ", 4)) {
            if (size < 16 || fread(fmt, 1, 16, f) != 16)
                return -1;
            rate = le32(fmt + 8);  /* bytes per second */
            size -= 16;
        } else if (!memcmp(c, "data", 4)) {
            return rate ? (long)(size * 1000.0 / rate) : -1;
        }
        fseek(f, size + (size & 1), SEEK_CUR);
    }
    return -1;
}

static int open_device(const char *args)
{
    char path[1024], alias[64];
    const char *end, *a;
    if (*args == '"') {
        end = strchr(++args, '"');
    } else {
        end = strchr(args, ' ');
    }
    if (!end || end - args >= (long)sizeof path || !(a = strstr(end, " alias ")) || sscanf(a + 7, "%63s", alias) != 1)
        return ERR_MISSING_PARAMETER;
    memcpy(path, args, end - args);
    path[end - args] = 0;
    if (find(alias))
        return ERR_DUPLICATE_ALIAS;
    FILE *f = fopen(path, "rb");
    if (!f)
        return ERR_FILE_NOT_FOUND;
    long length = wav_length(f);
    fclose(f);
    if (length < 0)
        return ERR_INVALID_FILE;
    for (int i = 0; i < MAX_DEVICES; i++)
        if (!devices[i].alias[0]) {
            struct device d = { "", length, 0, -1, 1000 };
            strcpy(d.alias, alias);
            devices[i] = d;
            return 0;
        }
    return ERR_INVALID_DEVICE_NAME;
}

int mciSendStringA(const char *command, char *ret, int ret_len, int callback)
{
    char verb[16], alias[64], rest[64] = "";
    struct device *d;
    (void)callback;
    if (ret && ret_len > 0)
        *ret = 0;
    if (sscanf(command, "%15s", verb) != 1)
        return ERR_UNRECOGNIZED_COMMAND;
    if (!strcasecmp(verb, "open"))
        return open_device(command + strlen(verb) + 1);
    if (sscanf(command, "%*s %63s %63[^\n]", alias, rest) < 1)
        return ERR_MISSING_PARAMETER;
    if (!(d = find(alias)))
        return ERR_INVALID_DEVICE_NAME;
    position(d);
    if (!strcasecmp(verb, "play") || !strcasecmp(verb, "resume")) {
        if (d->started < 0 && d->position < d->length)
            d->started = now_ms();
    } else if (!strcasecmp(verb, "pause") || !strcasecmp(verb, "stop")) {
        d->started = -1;
    } else if (!strcasecmp(verb, "close")) {
        d->alias[0] = 0;
    } else if (!strcasecmp(verb, "seek")) {
        long to;
        d->started = -1;
        if (!strcasecmp(rest, "to start"))
            d->position = 0;
        else if (!strcasecmp(rest, "to end"))
            d->position = d->length;
        else if (sscanf(rest, "to %ld", &to) == 1)
            d->position = to < 0 ? 0 : to > d->length ? d->length : to;
        else
            return ERR_MISSING_PARAMETER;
    } else if (!strcasecmp(verb, "status")) {
        long value;
        if (!strcasecmp(rest, "length"))
            value = d->length;
        else if (!strcasecmp(rest, "position"))
            value = d->position;
        else
            return ERR_UNRECOGNIZED_COMMAND;
        if (ret && ret_len > 0)
            snprintf(ret, ret_len, "%ld", value);
    } else if (!strcasecmp(verb, "setaudio")) {
        if (sscanf(rest, "volume to %d", &d->volume) != 1)
            return ERR_MISSING_PARAMETER;
    } else {
        return ERR_UNRECOGNIZED_COMMAND;
    }
    return 0;
}
