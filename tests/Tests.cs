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
        File.WriteAllText("Resources/nivel.txt", "vidas:3\nhora:12:30\n");
        LpdSerializer level = new LpdSerializer("nivel");
        Assert.True(level.LoadFileData());
        return level;
    }

    [Fact]
    public void DestructorRemovesItsObject30SecondsAfterStart()
    {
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
        Assert.Equal("12:30", level.getByPath("hora"));
        Assert.Equal("x", level.getByPath("nada", "x"));
        Assert.Null(level.getByPath("nada"));
        Assert.Throws<ArgumentException>(() => level.getByPath("a:b"));
    }

    [Fact]
    public void SaveByPathValueIsReadBack()
    {
        LpdSerializer level = Load();
        level.SaveByPath("Nuevo", "7");
        Assert.Equal("7", level.getByPath("nuevo"));
    }

    [Fact]
    public void ResetDataLeavesOnlyDefaults()
    {
        LpdSerializer level = Load();
        level.ResetData();
        Assert.Equal("x", level.getByPath("vidas", "x"));
    }
}
