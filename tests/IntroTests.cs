/*
 * Runs scene 0's intro clip on the host loop. It checks when the video stops, when the loading
 * page shows, and when the lobby loads or the game quits instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class IntroTests : GameTest
{
    [Fact]
    public void AfterTheClipTheLoadingPageShowsAndTheLobbyLoads()
    {
        Load(0);
        // The stop is expected between 3.9 and 4.1 seconds. Wait steps in frames of 1/30 s, so 3.9
        // s is about 117 frames.
        Wait(3.9f);
        Assert.Equal(0, Printed("stopped"));
        Wait(0.2f);
        Assert.Contains("video IntroVideo stopped", Output);
        Assert.True(Loaded<VideoManager>().LoadingPage.activeSelf);
        Wait(3f);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.True(Loaded<LobbyMaster>());
    }

    [Fact]
    public void WithoutGoToNextLevelTheGameQuits()
    {
        Load(0);
        // Set after the first frame, before the clip ends.
        Loaded<VideoManager>().GoToNextLevel = false;
        Wait(4.1f);
        Assert.True(Host.quit);
        Assert.False(Loaded<VideoManager>().LoadingPage.activeSelf);
    }

    [Fact]
    public void EscapeActsOnce()
    {
        Load(0);
        // Escape held for two frames in a row must stop the video only once.
        Host.Hold(KeyCode.Escape, Step);
        Host.Hold(KeyCode.Escape, Step);
        Assert.Equal(1, Printed("video IntroVideo stopped"));
        Wait(3f);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void OutsideSceneZeroEscapeAndTheLoadingPageQuit()
    {
        // Registers scene 0's contents as scene 3, so the same intro runs under another index.
        Host.scenes[3] = Host.scenes[0];
        Load(3);
        Host.Hold(KeyCode.Escape, Step);
        Assert.True(Host.quit);
        // Cleared so that the second quit, after the roughly 4 s clip and the 3 s loading page,
        // can be told apart. The scene index must stay 3.
        Host.quit = false;
        Wait(7.1f);
        Assert.True(Host.quit);
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
    }
}
