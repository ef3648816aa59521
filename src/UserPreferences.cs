/*
 * Persists the log window's size, position and startup location in the application's user
 * settings, and when reading them back keeps the position inside the virtual screen.
 */
using System.Windows;
using LogViewer.Properties;

namespace LogViewer {
    public class UserPreferences {
        /// <summary>
        /// When UpgradeRequired is set, Settings.Upgrade carries user settings forward into the
        /// current store; clearing the flag and saving makes this run only once.
        /// </summary>
        public UserPreferences() {
            if (Settings.Default.UpgradeRequired) {
                Settings.Default.Upgrade();
                Settings.Default.UpgradeRequired = false;
                Settings.Default.Save();
            }
        }
        public void StoreWindowSettings(double height, double width, double top, double left, WindowStartupLocation location) {
            Settings.Default.WindowStartupLocation = location;
            Settings.Default.WindowWidth = width;
            Settings.Default.WindowHeight = height;
            Settings.Default.WindowLeft = left;
            Settings.Default.WindowTop = top;
            Settings.Default.Save();
        }

        public void RetrieveWindowSettings(out double height,
            out double width, out double top,
            out double left, out WindowStartupLocation location) {
            // Width and height come back unchanged; only Left and Top are clamped.
            width = Settings.Default.WindowWidth;
            height = Settings.Default.WindowHeight;
            left = Settings.Default.WindowLeft;
            // A left edge beyond the virtual screen's left is moved onto it, and one past the
            // right edge is placed 100 units inside it; with a virtual screen from 0 to 1920, a
            // stored left of 2500 becomes 1820.
            if (left < SystemParameters.VirtualScreenLeft)
                left = SystemParameters.VirtualScreenLeft;
            else if (left > SystemParameters.VirtualScreenLeft + SystemParameters.VirtualScreenWidth)
                left = SystemParameters.VirtualScreenLeft + SystemParameters.VirtualScreenWidth - 100;
            top = Settings.Default.WindowTop;
            // Top follows the same rule against the virtual screen's top and height.
            if (top < SystemParameters.VirtualScreenTop)
                top = SystemParameters.VirtualScreenTop;
            else if (top > SystemParameters.VirtualScreenTop + SystemParameters.VirtualScreenHeight)
                top = SystemParameters.VirtualScreenTop + SystemParameters.VirtualScreenHeight - 100;
            location = Settings.Default.WindowStartupLocation;
        }
    }
}
