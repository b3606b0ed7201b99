// Stand-in for the cross-platform input of the engine's standard assets: the axis values that the
// host sets for a frame.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string name) => axes.TryGetValue(name, out float value) ? value : 0;

        public static void SetAxis(string name, float value) => axes[name] = value;
    }
}
