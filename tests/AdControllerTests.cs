using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in's state is static, so every test stays in this one class.
public class AdControllerTests {
    /// <summary>
    /// Expected plugin calls for the 1080x1920, 480-dpi device, in the order they are recorded;
    /// Assert.Equal compares order too.
    /// </summary>
    private static readonly string[] all = {
        "showIcon(YOUR_MEDIA_ID, 2, 10, 170, 73, 300, 4)",
        "showIcon(YOUR_MEDIA_ID, 2, 277, 170, 73, 300, 4)",
        "show(YOUR_MEDIA_ID, 1, 20, 590, 320, 50)",
    };

    // Plays Unity's part on a 1080x1920, 480-dpi device: creates the controller and calls Start.
    private static void start(bool debug) {
        Screen.width = 1080;
        Screen.height = 1920;
        AndroidJavaObject.dpi = 480;
        UnityEngine.Debug.isDebugBuild = debug;
        // Cleared here because the record outlives each test, and leftovers would break the next
        // test's asserts.
        AndroidJavaObject.shown.Clear();
        AndroidJavaObject.live = 0;
        typeof(AdController).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(new AdController(), null);
    }

    [Fact]
    public void ShowPlacesIconsAndBannerOnce() {
        start(false);
        AdController.instance.showAd();
        Assert.Equal(all, AndroidJavaObject.shown);
        // A second show must add no duplicate entries.
        AdController.instance.showAd();
        Assert.Equal(all, AndroidJavaObject.shown);
    }

    [Fact]
    public void HideTakesAllOffAndShowShowsAfresh() {
        start(false);
        // Hiding before any show must leave nothing on display.
        AdController.instance.hideAd();
        Assert.Empty(AndroidJavaObject.shown);
        AdController.instance.showAd();
        AdController.instance.hideAd();
        Assert.Empty(AndroidJavaObject.shown);
        // Zero means every bridge object created has been disposed.
        Assert.Equal(0, AndroidJavaObject.live);
        AdController.instance.showAd();
        Assert.Equal(all, AndroidJavaObject.shown);
    }

    [Fact]
    public void OnDisableTakesAllOff() {
        start(false);
        AdController.instance.showAd();
        AdController.instance.OnDisable();
        Assert.Empty(AndroidJavaObject.shown);
        Assert.Equal(0, AndroidJavaObject.live);
    }

    [Fact]
    public void DebugBuildShowsNothing() {
        start(true);
        AdController.instance.showAd();
        Assert.Empty(AndroidJavaObject.shown);
    }
}
