/*
 * Stand-in for the pen service DLL (PenService.dll), which can't be had here. The real service
 * talks to a pen over its USB link; this one serves a pen described by a text file, named by the
 * environment variable PEN_FILE, of key=value lines:
 *   connected (0/1), battery (0-100), charging (0/1), module (decimal module type),
 *   serial, hardware, firmware (texts), keyfunc (0-3).
 * Every answer is read from the file when it is asked for. Only the entry points that the program
 * calls are exported. Built with gcc into libPenService.so, which Mono finds for "PenService.dll".
 */
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef int (*CallBackFunc)(int value);

enum Report { MODULE, SERIAL, HARDWARE, FIRMWARE, BATTERY, CHARGING, KEYFUNC, REPORT_COUNT };
static const char *keys[REPORT_COUNT] = { "module", "serial", "hardware", "firmware", "battery", "charging", "keyfunc" };

#define VALUE_SIZE 256
#define QUEUE_SIZE 256
#define WATCH_INTERVAL_US 100000

static CallBackFunc callbacks[REPORT_COUNT];
static int queue[QUEUE_SIZE];
static int queueHead, queueCount;
static int stopProc, stopLoop;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t queued = PTHREAD_COND_INITIALIZER;

/* Copies the value of key from the pen file into value; answers 0 when the file or key is missing. */
static int read_value(const char *key, char *value)
{
    const char *path = getenv("PEN_FILE");
    FILE *file = path ? fopen(path, "r") : NULL;
    char line[VALUE_SIZE + 64];
    size_t keyLength = strlen(key);
    int found = 0;
    if (!file)
        return 0;
    while (!found && fgets(line, sizeof line, file)) {
        if (strncmp(line, key, keyLength) == 0 && line[keyLength] == '=') {
            line[strcspn(line, "\r\n")] = '\0';
            snprintf(value, VALUE_SIZE, "%s", line + keyLength + 1);
            found = 1;
        }
    }
    fclose(file);
    return found;
}

static void push_report(int report)
{
    pthread_mutex_lock(&lock);
    if (queueCount < QUEUE_SIZE) {
        queue[(queueHead + queueCount) % QUEUE_SIZE] = report;
        queueCount++;
        pthread_cond_signal(&queued);
    }
    pthread_mutex_unlock(&lock);
}

/* Copies at most *length characters of the text and sets *length to the text's length. */
static void get_text(int report, char *sb, int *length)
{
    char value[VALUE_SIZE] = "";
    int textLength;
    read_value(keys[report], value);
    textLength = (int)strlen(value);
    if (sb && *length > 0) {
        int copied = textLength < *length ? textLength : *length;
        memcpy(sb, value, copied);
        sb[copied] = '\0';
    }
    *length = textLength;
}

void RegisterCallBackUpdatePenModule(CallBackFunc func) { callbacks[MODULE] = func; }
void RegisterCallBackUpdatePenSerialNo(CallBackFunc func) { callbacks[SERIAL] = func; }
void RegisterCallBackUpdatePenHardwareVersion(CallBackFunc func) { callbacks[HARDWARE] = func; }
void RegisterCallBackUpdatePenFirmwareVersion(CallBackFunc func) { callbacks[FIRMWARE] = func; }
void RegisterCallBackUpdateBatteryVolume(CallBackFunc func) { callbacks[BATTERY] = func; }
void RegisterCallBackUpdatePenChargingStatus(CallBackFunc func) { callbacks[CHARGING] = func; }
void RegisterCallBackUpdatePenKeyFuncGet(CallBackFunc func) { callbacks[KEYFUNC] = func; }

void CommandSendGetPenModule(void) { push_report(MODULE); }
void CommandSendGetPenSerialNo(void) { push_report(SERIAL); }
void CommandSendGetPenHardwareVersion(void) { push_report(HARDWARE); }
void CommandSendGetPenFirmwareVersion(void) { push_report(FIRMWARE); }
void CommandSendGetPenBattery(void) { push_report(BATTERY); }
void CommandSendGetPenChargingStatus(void) { push_report(CHARGING); }
void CommandSendGetPenKeyFunc(void) { push_report(KEYFUNC); }

void GetPenModule(char *sb, int *length) { get_text(MODULE, sb, length); }
void GetPenSerialNo(char *sb, int *length) { get_text(SERIAL, sb, length); }
void GetPenHardwareVersion(char *sb, int *length) { get_text(HARDWARE, sb, length); }
void GetPenFirmwareVersion(char *sb, int *length) { get_text(FIRMWARE, sb, length); }

/*
 * Takes the queued reports in order and calls their callbacks on this thread until
 * StopProcPipeMsg. Battery, charging and key function pass their value; the text reports pass 0
 * and the program reads the text with GetPen...; a report whose value the pen file lacks is
 * not answered.
 */
void ProcPipeMsg(void)
{
    pthread_mutex_lock(&lock);
    while (!stopProc) {
        if (queueCount == 0) {
            pthread_cond_wait(&queued, &lock);
            continue;
        }
        int report = queue[queueHead];
        queueHead = (queueHead + 1) % QUEUE_SIZE;
        queueCount--;
        CallBackFunc callback = callbacks[report];
        pthread_mutex_unlock(&lock);
        char value[VALUE_SIZE];
        if (callback && read_value(keys[report], value))
            callback(report == BATTERY || report == CHARGING || report == KEYFUNC ? atoi(value) : 0);
        pthread_mutex_lock(&lock);
    }
    pthread_mutex_unlock(&lock);
}

void StopProcPipeMsg(void)
{
    pthread_mutex_lock(&lock);
    stopProc = 1;
    pthread_cond_broadcast(&queued);
    pthread_mutex_unlock(&lock);
}

/* Watches the pen file until StopLoop and queues the report of each value that changes in it. */
void GetInterruptPipeMsg(void)
{
    char last[REPORT_COUNT][VALUE_SIZE];
    int report;
    for (report = 0; report < REPORT_COUNT; report++)
        if (!read_value(keys[report], last[report]))
            last[report][0] = '\0';
    while (!__atomic_load_n(&stopLoop, __ATOMIC_SEQ_CST)) {
        usleep(WATCH_INTERVAL_US);
        for (report = 0; report < REPORT_COUNT; report++) {
            char value[VALUE_SIZE];
            if (read_value(keys[report], value) && strcmp(value, last[report]) != 0) {
                strcpy(last[report], value);
                push_report(report);
            }
        }
    }
}

void StopLoop(void) { __atomic_store_n(&stopLoop, 1, __ATOMIC_SEQ_CST); }

/*
 * Sets the pen's key function: writes keyfunc=arg into the pen file, keeping its other lines. The
 * new file replaces the old one whole, so that no reader sees it half written.
 */
void CommandSendSetPenKeyFunc(int arg)
{
    const char *path = getenv("PEN_FILE");
    char line[VALUE_SIZE + 64], newPath[4096];
    FILE *file, *out;
    if (!path)
        return;
    snprintf(newPath, sizeof newPath, "%s.new", path);
    if (!(out = fopen(newPath, "w")))
        return;
    if ((file = fopen(path, "r"))) {
        while (fgets(line, sizeof line, file))
            if (strncmp(line, "keyfunc=", 8) != 0)
                fputs(line, out);
        fclose(file);
    }
    fprintf(out, "keyfunc=%d\n", arg);
    fclose(out);
    rename(newPath, path);
}

static int connected(void)
{
    char value[VALUE_SIZE];
    return read_value("connected", value) && atoi(value) == 1;
}

int FindPenCOM(void) { return connected(); }

int PenPullOut(void) { return !connected(); }
