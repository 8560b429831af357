// Stand-in for Unity's UnityEngine.Application: the platform the game runs on.
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static RuntimePlatform platform
        {
            get
            {
                if (OperatingSystem.IsWindows())
                {
                    return RuntimePlatform.WindowsPlayer;
                }
                return OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
            }
        }
    }
}
