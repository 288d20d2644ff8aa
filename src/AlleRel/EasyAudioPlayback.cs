/*
 * Wraps a natively allocated EasyAudio object in a disposable managed class. The constructor gets
 * eight bytes from modAlloc and passes them to modNew, keeping the returned pointer in pInner.
 * Every other member passes pInner to a matching EasyAudioNative call, and Dispose frees it
 * through modDel.
 */
using System;

namespace AlleRel
{
    public class EasyAudioPlayback : IDisposable
    {
        private unsafe EasyAudio* pInner;
        public unsafe EasyAudioPlayback()
        {
            EasyAudio* memory = (EasyAudio*)EasyAudioNative.modAlloc(8u);
            // Stays false only if modNew throws, so the finally block frees the raw allocation
            // just in that case.
            bool initialized = false;
            try
            {
                if (memory != null)
                {
                    pInner = EasyAudioNative.modNew(memory);
                }
                else
                {
                    // A failed allocation leaves pInner null rather than throwing, and later calls
                    // pass that null on unchanged.
                    pInner = null;
                }
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    EasyAudioNative.modDel(memory);
                }
            }
        }

        private unsafe void ReleaseInner()
        {
            EasyAudioNative.modDel(pInner);
            // Clearing the field makes a later call pass null instead of the freed address.
            pInner = null;
        }

        public unsafe int mixerHandle
        {
            get { return EasyAudioNative.modGet_mixerHandle(pInner); }
        }

        public unsafe void Start_ASIO_Output(int device, int frequency)
        {
            EasyAudioNative.modStart_ASIO_Output(pInner, device, frequency);
        }

        public unsafe void Stop_ASIO_Output()
        {
            EasyAudioNative.modStop_ASIO_Output(pInner);
        }

        public unsafe void Start_Wasapi_Output(int device)
        {
            EasyAudioNative.modStart_Wasapi_Output(pInner, device);
        }

        public unsafe void Stop_Wasapi_Output()
        {
            EasyAudioNative.modStop_Wasapi_Output(pInner);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseInner();
                return;
            }

            ReleaseInner();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
