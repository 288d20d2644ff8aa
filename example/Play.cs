/*
 * Plays one mixer on ASIO device 0 at 48000 Hz and WASAPI device 0, prints what each plays, then
 * stops both.
 */
#:project ../src/Backend.csproj
using AlleRel;

using var playback = new EasyAudioPlayback();
playback.Start_ASIO_Output(0, 48000);
playback.Start_Wasapi_Output(0);
Console.WriteLine($"Mixer {playback.mixerHandle}: ASIO plays {Bass.AsioPlaying} at {Bass.AsioRate} Hz, WASAPI plays {Bass.WasapiPlaying}");
playback.Stop_ASIO_Output();
playback.Stop_Wasapi_Output();
