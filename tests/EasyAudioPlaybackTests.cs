/*
 * Checks EasyAudioPlayback against the state the Bass stub records. Each instance gets its own
 * mixer, and disposing removes it. Both outputs play that mixer until they are stopped, and then
 * the stub resets them to 0.
 */
using AlleRel;
using Xunit;

public class EasyAudioPlaybackTests
{
    [Fact]
    public void PlaybackOwnsItsMixerUntilDisposed()
    {
        var playback = new EasyAudioPlayback();
        using var other = new EasyAudioPlayback();
        int mixer = playback.mixerHandle;
        Assert.Contains(mixer, Bass.Mixers);
        Assert.NotEqual(mixer, other.mixerHandle);
        playback.Dispose();
        Assert.DoesNotContain(mixer, Bass.Mixers);
        // The second Dispose has no assert, so this test fails only if it throws.
        playback.Dispose();
    }

    [Fact]
    public void OutputsPlayTheMixerUntilStopped()
    {
        using var playback = new EasyAudioPlayback();
        int mixer = playback.mixerHandle;
        playback.Start_ASIO_Output(2, 48000);
        playback.Start_Wasapi_Output(1);
        Assert.Equal((2, 48000.0, mixer), (Bass.AsioDevice, Bass.AsioRate, Bass.AsioPlaying));
        Assert.Equal((1, mixer), (Bass.WasapiDevice, Bass.WasapiPlaying));
        playback.Stop_ASIO_Output();
        playback.Stop_Wasapi_Output();
        Assert.Equal((0, 0), (Bass.AsioPlaying, Bass.WasapiPlaying));
    }
}
