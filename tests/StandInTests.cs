/*
 * Checks that calls through the wrapper reach the MCIActiveXcontrol that the constructor attaches
 * with Activate. xUnit builds a new instance for each test, so every test starts with a fresh
 * wrapper and counts at zero.
 */
using AxMCIACTIVEXCONTROLLib;
using MCIACTIVEXCONTROLLib;
using Xunit;

public class StandInTests {
    readonly AxMCIActiveXcontrol control = new AxMCIActiveXcontrol();
    readonly MCIActiveXcontrol ocx;

    public StandInTests() {
        ocx = MCIActiveXcontrol.Activate(control);
    }

    [Fact]
    public void PropertiesReachTheControlAndReadBack() {
        control.file = "song.wav";
        control.Loop = true;
        Assert.Equal("song.wav", ocx.file);
        Assert.True(ocx.Loop);
        Assert.Equal("song.wav", control.file);
        Assert.True(control.Loop);
    }

    [Fact]
    public void PlayThenStop() {
        control.Play();
        Assert.True(ocx.Playing);
        control.Stop();
        Assert.False(ocx.Playing);
    }

    [Fact]
    public void PlayTimesHandsTheCountOnUnchanged() {
        // A negative count is passed on as given and leaves Playing false, since only counts above
        // zero start playback.
        control.PlayTimes(-1);
        Assert.Equal(-1, ocx.Times);
        Assert.False(ocx.Playing);
    }

    [Fact]
    public void ShowAboutBoxReachesTheControl() {
        control.ShowAboutBox();
        Assert.Equal(1, ocx.AboutBoxes);
    }
}
