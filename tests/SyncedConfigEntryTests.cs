/*
 * Tests that SyncedConfigEntry writes assigned values through to its BepInEx entry, raising
 * SettingChanged and saving them, and that AssignLocalValue updates the config only while
 * LocalBaseValue is null, otherwise replacing that base value.
 */
using System;
using System.IO;
using BepInEx.Configuration;
using ServerSync;
using Xunit;

public class SyncedConfigEntryTests
{
    /// <summary>
    /// A fresh file per test keeps saved values from leaking between tests.
    /// </summary>
    private readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfg");

    private ConfigEntry<T> Bind<T>(T defaultValue) => new ConfigFile(path).Bind("General", "Setting", defaultValue);

    [Fact]
    public void ValueWritesThroughToTheSavedEntry()
    {
        ConfigEntry<int> entry = Bind(1);
        bool changed = false;
        entry.SettingChanged += (sender, args) => changed = true;

        new SyncedConfigEntry<int>(entry).Value = 7;

        Assert.Equal(7, entry.Value);
        Assert.True(changed);
        // A second ConfigFile on the same path reads 7, not the default 1, only if the value was
        // saved.
        Assert.Equal(7, Bind(1).Value);
    }

    [Fact]
    public void AssignLocalValueWritesTheConfigOnlyWhileNoLocalBaseValueIsHeld()
    {
        SyncedConfigEntry<string> synced = new SyncedConfigEntry<string>(Bind("default"));
        synced.AssignLocalValue("first");
        Assert.Equal("first", synced.Value);

        synced.LocalBaseValue = "base";
        synced.AssignLocalValue("second");
        Assert.Equal("second", synced.LocalBaseValue);
        Assert.Equal("first", synced.Value);

        // Assigning null clears the base value without touching the config, so the next assignment
        // reaches the file again.
        synced.AssignLocalValue(null);
        Assert.Null(synced.LocalBaseValue);
        Assert.Equal("first", synced.Value);
        synced.AssignLocalValue("third");
        Assert.Equal("third", Bind("default").Value);
    }
}
