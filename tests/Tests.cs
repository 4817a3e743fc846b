/*
 * Checks that DTrace adds a caller or given name to each message, and that Settings can be saved
 * and loaded back.
 */
using Cysano.Configuration;
using Cysano.Log;
using NewLife.Log;

[TestClass]
public class Tests
{
    [TestMethod]
    public void DTraceWritesCallerNameToCurrentLog()
    {
        DTrace.Log.Info("before");
        var lines = new List<String>();
        XTrace.Log = new ActionLog((format, args) => lines.Add(String.Format(format, args)));
        DTrace.WriteLine("a");
        // The first argument becomes the prefix, and the rest fill the format, which gives
        // "[Named]:1+2".
        DTrace.WriteLineF("{0}+{1}", "Named", 1, 2);
        DTrace.Log.Info("b");
        // Only the last three captured lines are compared, so earlier output does not affect the
        // result.
        CollectionAssert.AreEqual(new[] { "[DTraceWritesCallerNameToCurrentLog]:a", "[Named]:1+2", "b" }, lines[^3..]);
    }

    [TestMethod]
    public void SettingsSaveAndLoad()
    {
        // Deleting the file first makes Load return the default of 30.
        File.Delete("Config/Settings.json");
        var settings = Settings.Load();
        Assert.AreEqual(30, settings.TimeoutSeconds);
        settings.TimeoutSeconds = 5;
        settings.Save();
        StringAssert.Contains(File.ReadAllText("Config/Settings.json"), "\"timeoutSeconds\": 5");
        Assert.AreEqual(5, Settings.Load().TimeoutSeconds);
    }
}
