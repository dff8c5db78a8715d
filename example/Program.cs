// Example: plays Unity's part for AdController with the stand-in of stubs/UnityEngine.cs.
// Arguments: WIDTH HEIGHT DPI [debug], the device's screen in pixels, its dpi and a debug build.
using System.Reflection;
using UnityEngine;

Screen.width = int.Parse(args[0]);
Screen.height = int.Parse(args[1]);
AndroidJavaObject.dpi = int.Parse(args[2]);
UnityEngine.Debug.isDebugBuild = args.Length > 3 && args[3] == "debug";
typeof(AdController).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance)
    .Invoke(new AdController(), null);
AdController.instance.showAd();
AdController.instance.showAd();
AdController.instance.hideAd();
AdController.instance.showAd();
// Unity calls OnDisable when the object is disabled.
AdController.instance.OnDisable();
