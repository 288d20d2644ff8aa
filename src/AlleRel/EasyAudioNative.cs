/*
 * Keeps one decoding float stereo 44100 Hz mixer in a zero-filled EasyAudio block and sends it to
 * ASIO or WASAPI outputs. Call modAlloc first, then modNew to fill the block. modDel frees the
 * mixer and then the block. Each start method reads mixerHandle, so it needs a block that modNew
 * has filled.
 */
using System.Runtime.InteropServices;

namespace AlleRel
{
    // The native object behind EasyAudioPlayback: a decoding BASS mixer that its outputs play.
    internal struct EasyAudio
    {
        public int mixerHandle;
    }

    internal static unsafe class EasyAudioNative
    {
        public static void* modAlloc(uint size) => NativeMemory.AllocZeroed(size);

        public static EasyAudio* modNew(EasyAudio* self)
        {
            // With the decode flag the mixer is not played by itself; the ASIO or WASAPI output
            // pulls its data.
            self->mixerHandle = Bass.BASS_Mixer_StreamCreate(44100, 2, Bass.BASS_SAMPLE_FLOAT | Bass.BASS_STREAM_DECODE);
            return self;
        }

        public static void modDel(EasyAudio* self)
        {
            if (self == null)
            {
                return;
            }
            // The mixer goes first, because its handle is read from the block that the next line
            // frees.
            Bass.BASS_StreamFree(self->mixerHandle);
            NativeMemory.Free(self);
        }

        public static int modGet_mixerHandle(EasyAudio* self) => self->mixerHandle;

        public static void modStart_ASIO_Output(EasyAudio* self, int device, int frequency)
        {
            Bass.BASS_ASIO_Init(device, 0);
            Bass.BASS_ASIO_ChannelEnableBASS(false, 0, self->mixerHandle, true);
            Bass.BASS_ASIO_SetRate(frequency);
            Bass.BASS_ASIO_Start(0, 0);
        }

        public static void modStop_ASIO_Output(EasyAudio* self) => Bass.BASS_ASIO_Free();

        public static void modStart_Wasapi_Output(EasyAudio* self, int device)
        {
            Bass.BASS_WASAPI_Init(device, 0, 0, 0, 0.1f, 0, self->mixerHandle);
            Bass.BASS_WASAPI_Start();
        }

        public static void modStop_Wasapi_Output(EasyAudio* self) => Bass.BASS_WASAPI_Free();
    }
}
