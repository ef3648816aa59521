using System.Configuration;
using System.Windows;

namespace LogViewer.Properties {
    /// <summary>
    /// The user's settings: the window placement, and whether settings of an earlier version are
    /// still to be upgraded.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool UpgradeRequired {
            get => (bool)this["UpgradeRequired"];
            set => this["UpgradeRequired"] = value;
        }

        [UserScopedSetting, DefaultSettingValue("CenterScreen")]
        public WindowStartupLocation WindowStartupLocation {
            get => (WindowStartupLocation)this["WindowStartupLocation"];
            set => this["WindowStartupLocation"] = value;
        }

        [UserScopedSetting, DefaultSettingValue("900")]
        public double WindowWidth {
            get => (double)this["WindowWidth"];
            set => this["WindowWidth"] = value;
        }

        [UserScopedSetting, DefaultSettingValue("700")]
        public double WindowHeight {
            get => (double)this["WindowHeight"];
            set => this["WindowHeight"] = value;
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public double WindowLeft {
            get => (double)this["WindowLeft"];
            set => this["WindowLeft"] = value;
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public double WindowTop {
            get => (double)this["WindowTop"];
            set => this["WindowTop"] = value;
        }
    }
}
