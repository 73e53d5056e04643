/*
 * Checks LpdSerializer against a level file written to disk, and checks Destructor against the
 * stub's scaled timer. Load writes the file where the stub's Resources.Load looks and asserts that
 * the first load succeeds.
 */
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

public class Tests
{
    static LpdSerializer Load()
    {
        Directory.CreateDirectory("Resources");
        // Keys are looked up later in other cases, and the value of hora holds a colon, so only
        // the first colon may split a line.
        File.WriteAllText("Resources/nivel.txt", "vidas:3\nVelocidad:5\nhora:12:30");
        LpdSerializer level = new LpdSerializer("nivel");
        Assert.True(level.LoadFileData());
        return level;
    }

    [Fact]
    public void DestructorRemovesItsObject30SecondsAfterStart()
    {
        // At 100 times speed the 30 s delay becomes 0.3 s, so the object is alive right after
        // Start and gone after a one-second sleep.
        Time.timeScale = 100;
        GameObject obj = new GameObject();
        obj.AddComponent<Destructor>().Start();
        Assert.True(obj);
        Thread.Sleep(1000);
        Assert.False(obj);
    }

    [Fact]
    public void LoadFileDataLoadsOnlyAnExistingLevel()
    {
        Assert.Equal("3", Load().getByPath("vidas"));
        LpdSerializer missing = new LpdSerializer("ninguno");
        Assert.False(missing.LoadFileData());
        Assert.Equal("x", missing.getByPath("vidas", "x"));
    }

    [Fact]
    public void GetByPathReadsKeysInAnyCaseAndRefusesBadPaths()
    {
        LpdSerializer level = Load();
        Assert.Equal("3", level.getByPath("VIDAS"));
        Assert.Equal("5", level.getByPath("velocidad"));
        Assert.Equal("12:30", level.getByPath("hora"));
        Assert.Equal("x", level.getByPath("nada", "x"));
        Assert.Null(level.getByPath("nada"));
        // A path that contains a colon throws instead of being looked up.
        Assert.Throws<ArgumentException>(() => level.getByPath("a:b"));
    }

    [Fact]
    public void SaveByPathNewestValueIsReadBack()
    {
        LpdSerializer level = Load();
        level.SaveByPath("vidas", "4");
        Assert.Equal("4", level.getByPath("vidas"));
        Assert.Equal("12:30", level.getByPath("hora"));
        // A key that differs only in case overwrites the same entry.
        level.SaveByPath("Vidas", "5");
        Assert.Equal("5", level.getByPath("vidas"));
    }

    [Fact]
    public void ResetDataLeavesOnlyDefaultsUntilLoadedAgain()
    {
        LpdSerializer level = Load();
        // Load already read the file, so a second load returns false until ResetData clears the
        // data.
        Assert.False(level.LoadFileData());
        level.ResetData();
        Assert.Equal("x", level.getByPath("vidas", "x"));
        Assert.True(level.LoadFileData());
        Assert.Equal("3", level.getByPath("vidas"));
    }
}
