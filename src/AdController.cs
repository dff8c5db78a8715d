/*
 * Shows and hides Android ads through a Java plugin: two icon strips on the left and right edges
 * and a banner along the bottom, all skipped in debug builds. Start sets the singleton and
 * converts the screen size into density-independent units, which all later placement math uses.
 * The public show, hide and OnDisable calls drive private methods that create one Java object per
 * ad only while its field is null, and dispose and null it on hide, so repeated calls neither
 * duplicate nor double-release ads.
 */
using UnityEngine;

public class AdController : MonoBehaviour {
    public static AdController instance;
    private int screenWidth;
    private int screenHeight;
    private bool isAd;
    private AndroidJavaObject iconLeft;
    private AndroidJavaObject iconRight;
    private AndroidJavaObject bunnerView;

    void Start () {
        // Every ad method returns early unless this is a non-debug build.
        this.isAd = !UnityEngine.Debug.isDebugBuild;
        instance = this;
        int dpi;  
        using (var util = new AndroidJavaObject("com.lannetor.unityplugin.AdstirPlugin")) {
            dpi = util.Call<int>("getDpi");
        }
        // Uses 160 dpi as the baseline; at 480 dpi the rate is 3, so a 1080-pixel-wide screen
        // becomes 360 units.
        float rate = dpi / 160.0f;
        this.screenWidth = (int)(UnityEngine.Screen.width / rate);
        this.screenHeight = (int)(UnityEngine.Screen.height / rate);
    }

    public void OnDisable() {
        if (!this.isAd) return;
        this.hideBunner();
        this.hideIcon();
    }

    public void showAd() {
        if (!this.isAd) return;
        this.showIcon();
        this.showBunner();
    }

    public void hideAd() {
        if (!this.isAd) return;
        this.hideBunner();
        this.hideIcon();
    }
    
    private void showIcon() {
        if (!this.isAd) return;
        int posX;
        int posY;
        if (this.iconLeft == null) {
            posX = 10;
            // Centers the 300-unit-tall strip vertically; a height of 640 gives posY 170.
            posY = (screenHeight-300)/2;
            this.iconLeft = new AndroidJavaObject("com.lannetor.unityplugin.AdstirPlugin");
            this.iconLeft.Call("showIcon",new object[]{"YOUR_MEDIA_ID",2,posX,posY,73,300,4});
        }
        if (this.iconRight == null) {
            // Right-aligns the 73-unit-wide strip with a 10-unit margin; a width of 360 gives posX
            // 277.
            posX = screenWidth - 10 - 73;
            posY = (screenHeight-300)/2;
            this.iconRight = new AndroidJavaObject("com.lannetor.unityplugin.AdstirPlugin");
            this.iconRight.Call("showIcon",new object[]{"YOUR_MEDIA_ID",2,posX,posY,73,300,4});
        }
    }

    private void hideIcon() {
        if (!this.isAd) return;
        if (this.iconLeft != null) {
            this.iconLeft.Call("hide");
            this.iconLeft.Dispose();
            this.iconLeft = null;
        }
        if (this.iconRight != null) {
            this.iconRight.Call("hide");
            this.iconRight.Dispose();
            this.iconRight = null;
        }
    }

    private void showBunner() {
        if (!this.isAd) return;
        if (this.bunnerView != null) return;
        // Centers the 320x50 banner along the bottom edge; 360x640 gives posX 20 and posY 590.
        int posX = (screenWidth-320)/2;
        int posY = screenHeight - 50;
        this.bunnerView = new AndroidJavaObject("com.lannetor.unityplugin.AdstirPlugin");
        this.bunnerView.Call("show",new object[]{"YOUR_MEDIA_ID",1,posX,posY,320,50});
    }
    private void hideBunner() {
        if (!this.isAd) return;
        if (this.bunnerView == null) return;
        // Hides the ad before Dispose releases the Java object, then nulls the field so showBunner
        // can create it again.
        this.bunnerView.Call("hide");
        this.bunnerView.Dispose();
        this.bunnerView = null;
    }
}
