/*
 * Defines application settings with default values and a source-generated JSON context, which is
 * registered with the config base class under the name "Settings".
 */
using System.Text.Json.Serialization;

namespace Cysano.Configuration;

[JsonSerializable(typeof(Settings))]
public partial class SettingsJsonContext : ConfigJsonContext
{
}

public class Settings : Config<Settings>
{
    public string Name { get; set; }
    public string Version { get; set; } = "1.0.0";
    public bool Debug { get; set; }
    public int TimeoutSeconds { get; set; } = 30;

    /// <summary>
    /// Runs once, before the first instance or static member of Settings is used, so registration
    /// happens exactly once per process.
    /// </summary>
    static Settings()
    {
        RegisterConfigForAot(SettingsJsonContext.Default, "Settings", true, true);
    }
}
