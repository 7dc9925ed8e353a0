/* Stands in for winmm.dll's MIDI-in calls (BM_MTC.Midi under Mono, mapped by BMMTC.dll.config).
   One input device: each UDP datagram to 127.0.0.1:$DRAVORIA_MIDI_PORT (default 21928) is one
   message. 1-3 bytes are a short message (MIM_DATA); a longer one is system exclusive, copied
   into the next buffer given by midiInAddBuffer (MIM_LONGDATA), or lost if none is queued. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>
#include <poll.h>
#include <time.h>
#include <unistd.h>
#include <arpa/inet.h>
#include <sys/socket.h>

typedef unsigned int UINT;
typedef uint32_t DWORD;
typedef uintptr_t DWORD_PTR;
typedef void (*MIDIINPROC)(void *hMidiIn, UINT wMsg, DWORD_PTR dwInstance, DWORD_PTR dwParam1, DWORD_PTR dwParam2);

typedef struct midihdr {
    char *lpData;
    DWORD dwBufferLength;
    DWORD dwBytesRecorded;
    DWORD_PTR dwUser;
    DWORD dwFlags;
    struct midihdr *lpNext;
    DWORD_PTR reserved;
    DWORD dwOffset;
    DWORD_PTR dwReserved[8];
} MIDIHDR;

typedef struct {
    uint16_t wMid, wPid;
    UINT vDriverVersion;
    char szPname[32];
    DWORD dwSupport;
} MIDIINCAPSA;

enum { MIM_OPEN = 0x3C1, MIM_CLOSE = 0x3C2, MIM_DATA = 0x3C3, MIM_LONGDATA = 0x3C4 };
enum { MHDR_DONE = 1, MHDR_PREPARED = 2, MHDR_INQUEUE = 4 };
enum { MMSYSERR_ERROR = 1, MMSYSERR_BADDEVICEID = 2, MMSYSERR_ALLOCATED = 4, MMSYSERR_INVALHANDLE = 5,
       MIDIERR_UNPREPARED = 64, MIDIERR_STILLPLAYING = 65 };

static struct {
    int open, sock;
    volatile int started, stop;
    MIDIINPROC callback;
    DWORD_PTR instance;
    MIDIHDR *queue;
    struct timespec startTime;
    pthread_t thread;
    pthread_mutex_t lock;
} dev = { .lock = PTHREAD_MUTEX_INITIALIZER };

static DWORD_PTR elapsedMs(void)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (now.tv_sec - dev.startTime.tv_sec) * 1000 + (now.tv_nsec - dev.startTime.tv_nsec) / 1000000;
}

static MIDIHDR *takeBuffer(void)
{
    pthread_mutex_lock(&dev.lock);
    MIDIHDR *h = dev.queue;
    if (h)
        dev.queue = h->lpNext;
    pthread_mutex_unlock(&dev.lock);
    return h;
}

static void *readLoop(void *arg)
{
    unsigned char buf[1024];
    struct pollfd pfd = { dev.sock, POLLIN, 0 };
    while (!dev.stop) {
        if (poll(&pfd, 1, 100) <= 0)
            continue;
        ssize_t n = recv(dev.sock, buf, sizeof buf, 0);
        if (n <= 0 || !dev.started)
            continue;
        if (n <= 3) {
            DWORD_PTR msg = buf[0] | (n > 1 ? buf[1] << 8 : 0) | (n > 2 ? buf[2] << 16 : 0);
            dev.callback(&dev, MIM_DATA, dev.instance, msg, elapsedMs());
            continue;
        }
        MIDIHDR *h = takeBuffer();
        if (!h)
            continue;
        h->dwBytesRecorded = (DWORD)n < h->dwBufferLength ? (DWORD)n : h->dwBufferLength;
        memcpy(h->lpData, buf, h->dwBytesRecorded);
        h->dwFlags = (h->dwFlags & ~MHDR_INQUEUE) | MHDR_DONE;
        dev.callback(&dev, MIM_LONGDATA, dev.instance, (DWORD_PTR)h, elapsedMs());
    }
    return NULL;
}

UINT midiInGetNumDevs(void)
{
    return 1;
}

UINT midiInGetDevCapsA(DWORD_PTR uDeviceID, MIDIINCAPSA *caps, UINT cbMidiInCaps)
{
    if (uDeviceID != 0)
        return MMSYSERR_BADDEVICEID;
    memset(caps, 0, cbMidiInCaps);
    strcpy(caps->szPname, "UDP MIDI In (stand-in)");
    return 0;
}

UINT midiInOpen(void **phMidiIn, UINT uDeviceID, DWORD_PTR dwCallback, DWORD_PTR dwInstance, DWORD fdwOpen)
{
    if (uDeviceID != 0)
        return MMSYSERR_BADDEVICEID;
    if (dev.open)
        return MMSYSERR_ALLOCATED;
    const char *port = getenv("DRAVORIA_MIDI_PORT");
    struct sockaddr_in addr = { .sin_family = AF_INET, .sin_port = htons(port ? atoi(port) : 21928) };
    addr.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    dev.sock = socket(AF_INET, SOCK_DGRAM, 0);
    if (bind(dev.sock, (struct sockaddr *)&addr, sizeof addr) != 0) {
        close(dev.sock);
        return MMSYSERR_ALLOCATED;
    }
    dev.open = 1;
    dev.started = dev.stop = 0;
    dev.callback = (MIDIINPROC)dwCallback;
    dev.instance = dwInstance;
    dev.queue = NULL;
    pthread_create(&dev.thread, NULL, readLoop, NULL);
    *phMidiIn = &dev;
    dev.callback(&dev, MIM_OPEN, dev.instance, 0, 0);
    return 0;
}

UINT midiInStart(void *hMidiIn)
{
    if (hMidiIn != &dev || !dev.open)
        return MMSYSERR_INVALHANDLE;
    clock_gettime(CLOCK_MONOTONIC, &dev.startTime);
    dev.started = 1;
    return 0;
}

UINT midiInStop(void *hMidiIn)
{
    if (hMidiIn != &dev || !dev.open)
        return MMSYSERR_INVALHANDLE;
    dev.started = 0;
    return 0;
}

/* Stops input and hands every queued buffer back, marked done and empty. */
UINT midiInReset(void *hMidiIn)
{
    if (hMidiIn != &dev || !dev.open)
        return MMSYSERR_INVALHANDLE;
    dev.started = 0;
    MIDIHDR *h;
    while ((h = takeBuffer())) {
        h->dwBytesRecorded = 0;
        h->dwFlags = (h->dwFlags & ~MHDR_INQUEUE) | MHDR_DONE;
        dev.callback(&dev, MIM_LONGDATA, dev.instance, (DWORD_PTR)h, 0);
    }
    return 0;
}

UINT midiInClose(void *hMidiIn)
{
    if (hMidiIn != &dev || !dev.open)
        return MMSYSERR_INVALHANDLE;
    if (dev.queue)
        return MIDIERR_STILLPLAYING;
    dev.stop = 1;
    pthread_join(dev.thread, NULL);
    close(dev.sock);
    dev.open = 0;
    dev.callback(&dev, MIM_CLOSE, dev.instance, 0, 0);
    return 0;
}

UINT midiInPrepareHeader(void *hMidiIn, MIDIHDR *h, UINT cbMidiInHdr)
{
    if (hMidiIn != &dev || !dev.open)
        return MMSYSERR_INVALHANDLE;
    h->dwFlags |= MHDR_PREPARED;
    return 0;
}

UINT midiInUnprepareHeader(void *hMidiIn, MIDIHDR *h, UINT cbMidiInHdr)
{
    if (hMidiIn != &dev || !dev.open)
        return MMSYSERR_INVALHANDLE;
    if (h->dwFlags & MHDR_INQUEUE)
        return MIDIERR_STILLPLAYING;
    h->dwFlags &= ~MHDR_PREPARED;
    return 0;
}

UINT midiInAddBuffer(void *hMidiIn, MIDIHDR *h, UINT cbMidiInHdr)
{
    if (hMidiIn != &dev || !dev.open)
        return MMSYSERR_INVALHANDLE;
    if (!(h->dwFlags & MHDR_PREPARED))
        return MIDIERR_UNPREPARED;
    h->dwFlags = (h->dwFlags & ~MHDR_DONE) | MHDR_INQUEUE;
    h->lpNext = NULL;
    pthread_mutex_lock(&dev.lock);
    MIDIHDR **end = &dev.queue;
    while (*end)
        end = &(*end)->lpNext;
    *end = h;
    pthread_mutex_unlock(&dev.lock);
    return 0;
}
