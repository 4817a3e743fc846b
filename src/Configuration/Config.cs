/*
 * Keeps a settings object as a JSON file in a Config folder. A derived type calls
 * RegisterConfigForAot to set the serializer options and file path, which Load and Save then use.
 * These static fields exist once per TConfig, so each settings type has its own file.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Cysano.Configuration;

public abstract class ConfigJsonContext(JsonSerializerOptions options) : JsonSerializerContext(options)
{
}

public class Config<TConfig> where TConfig : Config<TConfig>, new()
{
    private static JsonSerializerOptions _options;
    private static String _file;

    protected static void RegisterConfigForAot(JsonSerializerContext context, String name, Boolean writeIndented, Boolean useCamelCase)
    {
        _options = new JsonSerializerOptions { TypeInfoResolver = context, WriteIndented = writeIndented, PropertyNamingPolicy = useCamelCase ? JsonNamingPolicy.CamelCase : null };
        _file = $"Config/{name}.json";
    }

    public static TConfig Load()
    {
        var config = new TConfig();
        // The new instance is returned only when the file is missing; otherwise deserialization
        // builds its own object.
        return File.Exists(_file) ? JsonSerializer.Deserialize<TConfig>(File.ReadAllText(_file), _options) : config;
    }

    public void Save()
    {
        Directory.CreateDirectory("Config");
        // The constraint on TConfig makes this cast valid, and serializing as TConfig uses that
        // type's metadata from the registered context.
        File.WriteAllText(_file, JsonSerializer.Serialize((TConfig)this, _options));
    }
}
