// Stand-in for Unity, its Android bridge, the device and the Android ad plugin
// com.lannetor.unityplugin.AdstirPlugin, none of which runs here. The host's part (a test,
// the example) sets the screen, the debug-build flag and the dpi; each plugin call that shows
// or hides an ad prints a line, AndroidJavaObject.shown lists the ads on show and
// AndroidJavaObject.live counts the objects not yet disposed.
using System;
using System.Collections.Generic;

namespace UnityEngine {
    public class MonoBehaviour {
    }

    public static class Debug {
        public static bool isDebugBuild;
    }

    public static class Screen {
        public static int width;
        public static int height;
    }

    public class AndroidJavaObject : IDisposable {
        public static int dpi;
        public static List<string> shown = new List<string>();
        public static int live;
        private string ad;

        public AndroidJavaObject(string className) {
            live++;
        }

        public T Call<T>(string method) {
            return (T)(object)dpi;
        }

        public void Call(string method, params object[] args) {
            if (method == "hide") {
                Console.WriteLine("hide " + this.ad);
                shown.Remove(this.ad);
                this.ad = null;
                return;
            }
            this.ad = method + "(" + string.Join(", ", args) + ")";
            Console.WriteLine(this.ad);
            shown.Add(this.ad);
        }

        public void Dispose() {
            live--;
        }
    }
}
