/* Stand-in for Windows' winmm.dll (libwinmm.so, found by Mono on LD_LIBRARY_PATH): the waveIn
 * calls of watch_player's CaptureSound over a stand-in line-in. The line-in is the file named by
 * WATCHPLAYER_LINEIN: raw 16-bit little-endian PCM in the format that waveInOpen asks for, looped
 * at its end and recorded at that format's real-time pace. */
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_BADDEVICEID 2
#define MMSYSERR_INVALHANDLE 5
#define WHDR_DONE 1
#define WHDR_PREPARED 2
#define QUEUE 64

typedef struct {
    char *lpData;
    uint32_t dwBufferLength;
    uint32_t dwBytesRecorded;
    uintptr_t dwUser;
    uint32_t dwFlags;
    uint32_t dwLoops;
    void *lpNext;
    uintptr_t reserved;
} WAVEHDR;

typedef struct __attribute__((packed)) {
    uint16_t wFormatTag;
    uint16_t nChannels;
    uint32_t nSamplesPerSec;
    uint32_t nAvgBytesPerSec;
    uint16_t nBlockAlign;
    uint16_t wBitsPerSample;
    uint16_t cbSize;
} WAVEFORMATEX;

typedef struct {
    FILE *file;
    uint32_t bytes_per_second;
    pthread_mutex_t lock;
    pthread_cond_t added;
    WAVEHDR *queue[QUEUE];
    int head, count;
    int started;
    pthread_t thread;
} Device;

static void read_looped(Device *dev, char *buf, uint32_t len)
{
    while (len > 0) {
        size_t n = fread(buf, 1, len, dev->file);
        if (n == 0) { rewind(dev->file); continue; }
        buf += n;
        len -= (uint32_t)n;
    }
}

/* Fills the buffers in turn; each is done once the time its bytes stand for has passed. */
static void *record(void *arg)
{
    Device *dev = arg;
    struct timespec start, due;
    uint64_t recorded = 0;
    clock_gettime(CLOCK_MONOTONIC, &start);
    for (;;) {
        pthread_mutex_lock(&dev->lock);
        while (dev->count == 0) pthread_cond_wait(&dev->added, &dev->lock);
        WAVEHDR *h = dev->queue[dev->head];
        pthread_mutex_unlock(&dev->lock);

        read_looped(dev, h->lpData, h->dwBufferLength);
        recorded += h->dwBufferLength;
        uint64_t ns = recorded * 1000000000ull / dev->bytes_per_second;
        due.tv_sec = start.tv_sec + (time_t)(ns / 1000000000ull);
        due.tv_nsec = start.tv_nsec + (long)(ns % 1000000000ull);
        if (due.tv_nsec >= 1000000000L) { due.tv_sec++; due.tv_nsec -= 1000000000L; }
        while (clock_nanosleep(CLOCK_MONOTONIC, TIMER_ABSTIME, &due, NULL) == EINTR) {}

        pthread_mutex_lock(&dev->lock);
        h->dwBytesRecorded = h->dwBufferLength;
        __atomic_or_fetch(&h->dwFlags, WHDR_DONE, __ATOMIC_SEQ_CST);
        dev->head = (dev->head + 1) % QUEUE;
        dev->count--;
        pthread_mutex_unlock(&dev->lock);
    }
    return NULL;
}

int waveInOpen(Device **phwi, unsigned int device_id, const WAVEFORMATEX *format,
               uintptr_t callback, uintptr_t instance, uint32_t flags)
{
    (void)device_id; (void)callback; (void)instance; (void)flags;
    const char *path = getenv("WATCHPLAYER_LINEIN");
    FILE *file = path ? fopen(path, "rb") : NULL;
    if (!file) return MMSYSERR_BADDEVICEID;
    fseek(file, 0, SEEK_END);
    if (ftell(file) <= 0 || format->nAvgBytesPerSec == 0) { fclose(file); return MMSYSERR_BADDEVICEID; }
    rewind(file);
    Device *dev = calloc(1, sizeof *dev);
    dev->file = file;
    dev->bytes_per_second = format->nAvgBytesPerSec;
    pthread_mutex_init(&dev->lock, NULL);
    pthread_cond_init(&dev->added, NULL);
    *phwi = dev;
    return MMSYSERR_NOERROR;
}

int waveInPrepareHeader(Device *dev, WAVEHDR *h, unsigned int size)
{
    (void)size;
    if (!dev) return MMSYSERR_INVALHANDLE;
    h->dwFlags |= WHDR_PREPARED;
    return MMSYSERR_NOERROR;
}

int waveInAddBuffer(Device *dev, WAVEHDR *h, unsigned int size)
{
    (void)size;
    if (!dev) return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&dev->lock);
    __atomic_and_fetch(&h->dwFlags, ~(uint32_t)WHDR_DONE, __ATOMIC_SEQ_CST);
    h->dwBytesRecorded = 0;
    dev->queue[(dev->head + dev->count) % QUEUE] = h;
    dev->count++;
    pthread_cond_signal(&dev->added);
    pthread_mutex_unlock(&dev->lock);
    return MMSYSERR_NOERROR;
}

int waveInStart(Device *dev)
{
    if (!dev) return MMSYSERR_INVALHANDLE;
    if (!dev->started) {
        dev->started = 1;
        pthread_create(&dev->thread, NULL, record, dev);
    }
    return MMSYSERR_NOERROR;
}
