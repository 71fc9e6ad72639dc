/* Stand-in for the Win32 functions the program calls through P/Invoke (mapped by dllmap in
 * Smideo.exe.config):
 *   winmm.dll    mciSendStringA: the narration recorder. There is no sound device, so the
 *                "recording" is silence as long as the time between record and save.
 *   kernel32.dll SetProcessWorkingSetSize (nothing to trim: reports success) and
 *                GetSystemWow64Directory (no WOW64 directory: returns 0). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>

#define MCIERR_INVALID_DEVICE_NAME 263
#define MCIERR_UNRECOGNIZED_COMMAND 261
#define MCIERR_FILE_NOT_SAVED 286

#define SAMPLE_RATE 44100
#define CHANNELS 2
#define BYTES_PER_SAMPLE 2

static int s_open = 0;
static int s_recording = 0;
static struct timespec s_recordStart;

static int starts_with(const char *text, const char *prefix)
{
    return strncasecmp(text, prefix, strlen(prefix)) == 0;
}

static void put_le(unsigned char *p, unsigned int value, int bytes)
{
    int i;
    for (i = 0; i < bytes; i++)
        p[i] = (unsigned char)(value >> (8 * i));
}

/* Writes a 16-bit 44.1 kHz stereo PCM WAV of silence, the given number of seconds long. */
static int write_silence(const char *path, double seconds)
{
    unsigned int frames = (unsigned int)(seconds * SAMPLE_RATE);
    unsigned int dataBytes = frames * CHANNELS * BYTES_PER_SAMPLE;
    unsigned char header[44];
    static const unsigned char zeros[4096];
    FILE *f = fopen(path, "wb");
    if (f == NULL)
        return 0;

    memcpy(header, "RIFF", 4);
    put_le(header + 4, 36 + dataBytes, 4);
    memcpy(header + 8, "WAVEfmt ", 8);
    put_le(header + 16, 16, 4);                                            /* fmt chunk size */
    put_le(header + 20, 1, 2);                                             /* PCM */
    put_le(header + 22, CHANNELS, 2);
    put_le(header + 24, SAMPLE_RATE, 4);
    put_le(header + 28, SAMPLE_RATE * CHANNELS * BYTES_PER_SAMPLE, 4);    /* bytes per second */
    put_le(header + 32, CHANNELS * BYTES_PER_SAMPLE, 2);                   /* block alignment */
    put_le(header + 34, 8 * BYTES_PER_SAMPLE, 2);
    memcpy(header + 36, "data", 4);
    put_le(header + 40, dataBytes, 4);
    fwrite(header, 1, sizeof(header), f);

    while (dataBytes > 0)
    {
        unsigned int n = dataBytes < sizeof(zeros) ? dataBytes : sizeof(zeros);
        fwrite(zeros, 1, n, f);
        dataBytes -= n;
    }
    return fclose(f) == 0;
}

/* Handles the commands the narration helper sends for the alias "recsound":
 * open new Type waveaudio alias recsound / set recsound ... / record recsound /
 * save recsound "<file>" / close recsound. Returns 0 on success, an MCI error code otherwise. */
unsigned int mciSendStringA(const char *command, char *returnString, unsigned int returnLength, void *callback)
{
    struct timespec now;
    char path[4096];
    const char *name;
    const char *end;
    size_t length;
    size_t i;

    if (returnString != NULL && returnLength > 0)
        returnString[0] = '\0';

    if (starts_with(command, "open new type waveaudio alias recsound"))
    {
        s_open = 1;
        s_recording = 0;
        return 0;
    }
    if (starts_with(command, "close recsound"))
    {
        if (!s_open)
            return MCIERR_INVALID_DEVICE_NAME;
        s_open = 0;
        s_recording = 0;
        return 0;
    }
    if (!s_open)
        return MCIERR_INVALID_DEVICE_NAME;
    if (starts_with(command, "set recsound "))
        return 0;
    if (starts_with(command, "record recsound"))
    {
        clock_gettime(CLOCK_MONOTONIC, &s_recordStart);
        s_recording = 1;
        return 0;
    }
    if (starts_with(command, "save recsound "))
    {
        if (!s_recording)
            return MCIERR_FILE_NOT_SAVED;
        clock_gettime(CLOCK_MONOTONIC, &now);

        /* The file name is quoted; the program builds it with Windows separators. */
        name = command + strlen("save recsound ");
        while (*name == ' ')
            name++;
        if (*name == '"')
        {
            name++;
            end = strchr(name, '"');
            length = end != NULL ? (size_t)(end - name) : strlen(name);
        }
        else
        {
            length = strlen(name);
        }
        if (length == 0 || length >= sizeof(path))
            return MCIERR_FILE_NOT_SAVED;
        memcpy(path, name, length);
        path[length] = '\0';
        for (i = 0; i < length; i++)
            if (path[i] == '\\')
                path[i] = '/';

        if (!write_silence(path, (now.tv_sec - s_recordStart.tv_sec) + (now.tv_nsec - s_recordStart.tv_nsec) / 1e9))
            return MCIERR_FILE_NOT_SAVED;
        return 0;
    }
    return MCIERR_UNRECOGNIZED_COMMAND;
}

int SetProcessWorkingSetSize(void *process, size_t minimumWorkingSetSize, size_t maximumWorkingSetSize)
{
    return 1;
}

unsigned int GetSystemWow64Directory(char *buffer, unsigned int size)
{
    return 0;
}
