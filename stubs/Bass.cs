// Stands in for the BASS audio library and its mixer, ASIO and WASAPI add-ons, which no package registry serves.
// It keeps the live mixers and what each output device plays; no sound is made.
using System.Collections.Generic;

public static class Bass
{
    public const int BASS_SAMPLE_FLOAT = 0x100, BASS_STREAM_DECODE = 0x200000;

    public static readonly HashSet<int> Mixers = new HashSet<int>();
    public static int AsioDevice, AsioPlaying, WasapiDevice, WasapiPlaying;
    public static double AsioRate;
    private static int lastHandle, asioSource, wasapiSource;

    public static int BASS_Mixer_StreamCreate(int freq, int chans, int flags)
    {
        Mixers.Add(++lastHandle);
        return lastHandle;
    }

    public static void BASS_StreamFree(int handle) => Mixers.Remove(handle);

    public static void BASS_ASIO_Init(int device, int flags) => AsioDevice = device;
    public static void BASS_ASIO_ChannelEnableBASS(bool input, int channel, int handle, bool join) => asioSource = handle;
    public static void BASS_ASIO_SetRate(double rate) => AsioRate = rate;
    public static void BASS_ASIO_Start(int buflen, int threads) => AsioPlaying = asioSource;
    public static void BASS_ASIO_Free() => AsioPlaying = asioSource = 0;

    public static void BASS_WASAPI_Init(int device, int freq, int chans, int flags, float buffer, float period, int handle)
    {
        WasapiDevice = device;
        wasapiSource = handle;
    }

    public static void BASS_WASAPI_Start() => WasapiPlaying = wasapiSource;
    public static void BASS_WASAPI_Free() => WasapiPlaying = wasapiSource = 0;
}
