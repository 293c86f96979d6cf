/*
 * Launcher window settings, defaulting to fullscreen at 1920 by 1080.
 */
using MelvoRix;

namespace StandaloneLauncher
{
    public class LaunchSetting
    {
        public bool fullscreen = true;
        public int width= 1920;

        public int height=1080;
    }
}
