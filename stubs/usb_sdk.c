/*
 * Camera stand-in: a plain replacement for the USB pan-tilt-zoom camera and its library
 * USB_SDK.Dll, and for GlobalFree (kernel32.dll) and DeleteObject (Gdi32.dll), which Mono does
 * not provide. Mono loads it through the dllmap entries in src/App.config. It holds the camera's
 * settings and answers from them, moves zoom, pan and tilt while a motion runs, hands out blank
 * captures, and prints one line to standard error for every call. It draws no video and no image.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <malloc.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/mman.h>
#include <time.h>

/* The return-parameter block, in the field order of Form1.structReturnValues. */
typedef struct {
    int LiveRed, LiveBlue, FlashRed, FlashBlue, FlashIris, ImageSharpness, CameraSharpness;
    int AutoWhite, RedPaint, BluePaint, CropStartX, CropStartY, CropHeight, CropWidth;
    int FlashCorrection, Zoom, LiveIrisLevel, ZoomSpeed, ColorLevel, FlashColorLevel, Reserved[4];
} Values;

enum { ZOOM_MAX = 16512, PTZ_LIMIT = 10000, MAX_HANDLES = 64 };

static Values v = { .FlashIris = 15, .ImageSharpness = 500, .CameraSharpness = 3,
    .CropStartX = 5, .CropStartY = 5, .CropHeight = 477, .CropWidth = 625, .LiveIrisLevel = 8,
    .ZoomSpeed = 1, .ColorLevel = 72, .FlashColorLevel = 75 };
static int opened, video, frozen, rotation, pan, tilt, scaleWidth, scaleHeight;
static int kept;                    /* the previewed capture's answer, 0 when none is kept */

/* A running motion: the axis it moves, from where, which way, how fast and since when. */
static int *motionAxis, motionFrom, motionDirection, motionRate, motionMin, motionMax;
static double motionStart;

/* Captured images handed out: the copy below 2^31 whose address is the handle, and for a DDB
   the GDI+ bitmap it was copied from. */
static struct { void *low; size_t size; void *bitmap; } handles[MAX_HANDLES];

static int clamp(int value, int min, int max)
{
    return value < min ? min : value > max ? max : value;
}

static double now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec + t.tv_nsec / 1e9;
}

/* Brings the moving axis to where the motion has taken it by now. */
static void settle(void)
{
    if (motionAxis)
        *motionAxis = clamp(motionFrom + (int)(motionDirection * motionRate * (now() - motionStart)),
                            motionMin, motionMax);
}

static void stop(int *axis)
{
    settle();
    if (!axis || axis == motionAxis)
        motionAxis = NULL;
}

/* The speed of a motion command: 0 slow, 1 normal, 2 fast. */
static int speed(int msg, int normal, int fast)
{
    return msg == normal ? 1 : msg == fast ? 2 : 0;
}

/* Each speed step doubles the rate. */
static void move(int *axis, int direction, int speed, int rate, int min, int max)
{
    stop(NULL);
    motionAxis = axis;
    motionFrom = *axis;
    motionDirection = direction;
    motionRate = rate << speed;
    motionMin = min;
    motionMax = max;
    motionStart = now();
}

/* Maps memory at an address under 2^31, since the program keeps handles in an int. */
static void *map_low(size_t size)
{
    for (uintptr_t hint = 0x10000000; hint + size < 0x7fffffff; hint += 0x1000000) {
        void *p = mmap((void *)hint, size, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS, -1, 0);
        if (p == MAP_FAILED)
            return NULL;
        if ((uintptr_t)p + size <= 0x7fffffff)
            return p;
        munmap(p, size);
    }
    return NULL;
}

static int hand_out(void *low, size_t size, void *bitmap)
{
    for (int i = 0; i < MAX_HANDLES; i++)
        if (!handles[i].low) {
            handles[i].low = low;
            handles[i].size = size;
            handles[i].bitmap = bitmap;
            return (int)(uintptr_t)low;
        }
    munmap(low, size);
    return 0;
}

static int find(int handle, int ddb)
{
    for (int i = 0; i < MAX_HANDLES; i++)
        if (handle && handles[i].low == (void *)(uintptr_t)handle && !handles[i].bitmap == !ddb)
            return i;
    return -1;
}

static void *gdiplus(const char *name)
{
    static void *library;
    if (!library)
        library = dlopen("libgdiplus.so.0", RTLD_LAZY);
    return library ? dlsym(library, name) : NULL;
}

/* A packed DIB: a BITMAPINFOHEADER and black 24-bit rows. */
static int capture_dib(int width, int height)
{
    int stride = (width * 3 + 3) & ~3, header[10] = { 40, width, height, 1 | 24 << 16, 0, stride * height };
    size_t size = sizeof header + (size_t)stride * height;
    void *low = map_low(size);
    if (!low)
        return 0;
    memcpy(low, header, sizeof header);
    return hand_out(low, size, NULL);
}

/* A DDB is what Mono takes for an HBITMAP: a GDI+ bitmap, here copied below 2^31. */
static int capture_ddb(int width, int height)
{
    int (*create)(int, int, int, int, void *, void **) = gdiplus("GdipCreateBitmapFromScan0");
    int (*to_hbitmap)(void *, void **, unsigned) = gdiplus("GdipCreateHBITMAPFromBitmap");
    int (*dispose)(void *) = gdiplus("GdipDisposeImage");
    void *bitmap = NULL, *hbitmap = NULL, *low;
    if (!create || !to_hbitmap || !dispose || create(width, height, 0, 0x21808, NULL, &bitmap))
        return 0;
    int failed = to_hbitmap(bitmap, &hbitmap, 0xff000000);
    dispose(bitmap);
    if (failed)
        return 0;
    size_t size = malloc_usable_size(hbitmap);
    if (!(low = map_low(size))) {
        dispose(hbitmap);
        return 0;
    }
    memcpy(low, hbitmap, size);
    return hand_out(low, size, hbitmap);
}

static int capture(int sharpness, int preview, int type)
{
    int width = scaleWidth || scaleHeight ? scaleWidth : v.CropWidth;
    int height = scaleWidth || scaleHeight ? scaleHeight : v.CropHeight;
    v.ImageSharpness = clamp(sharpness, 200, 999);
    if (width < 1 || height < 1)          /* refused: no handle for a DIB or DDB, else an error */
        return type < 2 ? 0 : -6;
    int answer = type == 0 ? capture_dib(width, height) : type == 1 ? capture_ddb(width, height) : 1;
    if (preview && answer)
        kept = answer;
    return answer;
}

static void live_defaults(void)
{
    v.LiveRed = v.LiveBlue = v.AutoWhite = v.RedPaint = v.BluePaint = 0;
    v.ColorLevel = 72;
    v.CameraSharpness = 3;
    v.LiveIrisLevel = 8;
}

static void flash_defaults(void)
{
    v.FlashRed = v.FlashBlue = v.FlashCorrection = 0;
    v.FlashColorLevel = 75;
    v.FlashIris = 15;
    v.ImageSharpness = 500;
}

static int control(int msg, int p1, int p2, int p3, int p4)
{
    settle();
    if (!opened && msg != 0)
        return -1;
    switch (msg) {
    case 0: if (!p1) return -2; opened = 1; scaleWidth = scaleHeight = 0; return 1;   /* InitSystem */
    case 1: if (p3 < 1 || p4 < 1) return -3; video = 1; frozen = 0; return 1;       /* DisplayVideo */
    case 2: if (p2 == 1) video = 0; else frozen = p1 == 0; return 1;                /* Freeze */
    case 3: video = 0; return 1;                                                    /* NoVideoDisplay */
    case 4: case 7: return capture(p1, p2, p4);                                     /* Live/FlashCapture */
    case 5: v.FlashIris = clamp(p1, 1, 32); return 1;
    case 8: case 218: case 224: move(&tilt, 1, speed(msg, 8, 224), 250, -PTZ_LIMIT, PTZ_LIMIT); return 1;
    case 9: case 219: case 225: move(&tilt, -1, speed(msg, 9, 225), 250, -PTZ_LIMIT, PTZ_LIMIT); return 1;
    case 10: case 220: case 226: move(&pan, -1, speed(msg, 10, 226), 250, -PTZ_LIMIT, PTZ_LIMIT); return 1;
    case 11: case 221: case 227: move(&pan, 1, speed(msg, 11, 227), 250, -PTZ_LIMIT, PTZ_LIMIT); return 1;
    case 13: case 222: case 228: move(&v.Zoom, 1, speed(msg, 13, 228), 2000, 0, ZOOM_MAX); return 1;
    case 14: case 223: case 229: move(&v.Zoom, -1, speed(msg, 14, 229), 2000, 0, ZOOM_MAX); return 1;
    case 12: stop(&pan); stop(&tilt); return 1;                                     /* PanTiltStop */
    case 15: stop(&v.Zoom); return 1;                                               /* ZoomStop */
    case 18: scaleWidth = p1; scaleHeight = p2; return 1;                           /* ScaleCapturedImage */
    case 20: stop(NULL); opened = video = 0; return 1;                              /* CloseCard */
    case 22: return kept ? 1 : -4;                                                  /* DisplayCapture */
    case 23: { int answer = kept; kept = 0; return answer; }                        /* SaveCapturedImage */
    case 24: v.RedPaint = clamp(p1, -50, 50); v.BluePaint = clamp(p2, -50, 50); return 1;
    case 25: kept = 0; return 1;                                                    /* DiscardPreviewImage */
    case 27: live_defaults(); return 1;
    case 28: flash_defaults(); return 1;
    case 31: return v.LiveRed;
    case 32: return v.LiveBlue;
    case 33: return v.ColorLevel;
    case 34: return v.FlashRed;
    case 35: return v.FlashBlue;
    case 36: return v.FlashColorLevel;
    case 39: return v.FlashIris;
    case 42: v.LiveIrisLevel = clamp(v.LiveIrisLevel + 1, 0, 15); return 1;        /* LiveIrisUp */
    case 43: v.LiveIrisLevel = clamp(v.LiveIrisLevel - 1, 0, 15); return 1;        /* LiveIrisDown */
    case 110: v.LiveRed = clamp(p1, -25, 25); return 1;
    case 111: v.LiveBlue = clamp(p1, -25, 25); return 1;
    case 112: v.ColorLevel = clamp(p1, -25, 100); return 1;
    case 113: v.FlashRed = clamp(p1, -25, 25); return 1;
    case 114: v.FlashBlue = clamp(p1, -25, 25); return 1;
    case 115: v.FlashColorLevel = clamp(p1, -25, 100); return 1;
    case 118: v.LiveRed = v.LiveBlue = 0; return 1;                                 /* AutoWhite */
    case 119: v.FlashCorrection = p1 == 1; return 1;
    case 120: v.CameraSharpness = clamp(p1, 1, 4); return 1;
    case 130: return v.ImageSharpness;
    case 131: return v.CameraSharpness;
    case 132: v.LiveIrisLevel = clamp(p1, 0, 15); return 1;                        /* SetLiveBrightness */
    case 133: return v.LiveIrisLevel;
    case 134: return v.AutoWhite;
    case 135: return v.RedPaint;
    case 136: return v.BluePaint;
    case 152: return v.CropWidth;
    case 153: return v.CropHeight;
    case 156: v.CropStartX = p1; v.CropStartY = p2; v.CropWidth = p3; v.CropHeight = p4; return 1;
    case 157: return v.FlashCorrection;
    case 250: rotation = p1; return 1;                                              /* RotateLiveDisplay */
    case 300: return v.Zoom;
    case 301: return pan;
    case 302: return tilt;
    case 303: stop(&v.Zoom); v.Zoom = clamp(p1, 0, ZOOM_MAX); return 1;             /* SetZoomPosition */
    case 304: stop(NULL); pan = clamp(pan + p1, -PTZ_LIMIT, PTZ_LIMIT);           /* SetPTZPosition */
        tilt = clamp(tilt + p2, -PTZ_LIMIT, PTZ_LIMIT); return 1;
    case 305: stop(NULL); pan = tilt = 0; return 1;                                 /* SetPanTiltCenter */
    default: return -5;
    }
}

static int logged(const char *entry, int msg, int p1, int p2, int p3, int p4)
{
    int answer = control(msg, p1, p2, p3, p4);
    fprintf(stderr, "camera: %s(%d, %d, %d, %d, %d) = %d\n", entry, msg, p1, p2, p3, p4, answer);
    return answer;
}

int MelneFen_Control(int msg, int p1, int p2, int p3, int p4)
{
    return logged("MelneFen_Control", msg, p1, p2, p3, p4);
}

int VALCam_Control(int msg, int p1, int p2, int p3, int p4)
{
    return logged("VALCam_Control", msg, p1, p2, p3, p4);
}

int MelneFen_ReadReturnParameters(Values *values)
{
    settle();
    if (opened)
        *values = v;
    fprintf(stderr, "camera: MelneFen_ReadReturnParameters() = %d\n", opened ? 1 : -1);
    return opened ? 1 : -1;
}

/* Frees a DIB: 0 when done, else the handle back, as the Windows call answers. */
int GlobalFree(int handle)
{
    int i = find(handle, 0);
    if (i >= 0) {
        munmap(handles[i].low, handles[i].size);
        handles[i].low = NULL;
    }
    fprintf(stderr, "camera: GlobalFree(%d) = %d\n", handle, i >= 0 ? 0 : handle);
    return i >= 0 ? 0 : handle;
}

/* Frees a DDB: nonzero when done. */
int DeleteObject(int handle)
{
    int i = find(handle, 1);
    if (i >= 0) {
        ((int (*)(void *))gdiplus("GdipDisposeImage"))(handles[i].bitmap);
        munmap(handles[i].low, handles[i].size);
        handles[i].low = NULL;
    }
    fprintf(stderr, "camera: DeleteObject(%d) = %d\n", handle, i >= 0);
    return i >= 0;
}
