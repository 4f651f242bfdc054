/*
 * Exercises the sample scenes and helper code through the GameTest harness: each test starts a
 * named scene, drives it with scripted commands through Run, then checks the GUI texts drawn, the
 * objects found and what the host recorded.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SampleTests : GameTest
{
    [Fact]
    public void TheToolConvertsPastedLinesAndDropsShortOnes()
    {
        Start("tool");
        // Of the three pasted lines, the middle one is dropped and the third's eleventh field is
        // ignored; in the expected output the second and third values gain an f suffix, the fourth
        // and fifth appear as booleans after a 0, and the last two become the pipeline's animInfo
        // and sprites.
        Run("click 100 100", @"type NorriliaAnimation(0,-44,-53,0,1,255,0,1,a,b)\nshort,line\nNorriliaAnimation(3,1,2,1,0,100,0,9,a,b,extra)", "click 240 270", "frames 1");
        Assert.Equal(
            "VSAnimation.instance.NorriliaAnimation(0,-44f,-53f,0,false,true,255,0,1,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);\n" +
            "VSAnimation.instance.NorriliaAnimation(3,1f,2f,0,true,false,100,0,9,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);\n",
            Texts("TextArea").Single());
    }

    [Fact]
    public void TheMenuLoadsASceneGreysItsButtonAndKeepsTheLastTenLogLines()
    {
        Start("ase");
        Run("click 180 290", "frames 1");
        // After the scene loads, the second of the first three GUI entries is drawn as a disabled
        // button.
        Assert.Equal(new[] { "Button", "Button (disabled)", "Button" }, Host.gui.Take(3).Select(g => g.kind));
        Assert.NotNull(GameObject.Find("ChartBoostExample"));
        // This click unloads the scene again.
        Run("click 60 290");
        Assert.Null(GameObject.Find("ChartBoostExample"));

        for (var i = 0; i < 12; i++)
        {
            ASE_MainMenuExample.AddLog("line " + i);
        }
        Run("frames 1");
        Assert.Equal(Enumerable.Range(2, 10).Select(i => "line " + i), Texts("Label"));
    }

    [Fact]
    public void TheAdSampleIsUnavailableOffADeviceAndLogsThePluginsAnswersOnAndroid()
    {
        Start("ase");
        Run("click 180 290", "frames 1");
        Assert.Contains("THESE FUNCTIONS ARE ONLY AVAIBLE ON A IOS/ANDROID DEVICE", Texts("Box"));
        // Once the host reports Android, the two clicks call the plugin and its answers appear as
        // labels.
        Run("platform Android", "click 200 70", "click 200 180", "frames 1");
        Assert.Equal(new[] { "NoInterstitial : MY_LOCATION", "NoMoreApps" }, Texts("Label"));
    }

    [Fact]
    public void EventDataGivesItsEventAndMessageAndEmptyDataNeither()
    {
        // "Cxy" gives event 2 and message "xy"; empty or null data gives -1, and a one-character
        // or null string gives an empty message.
        Assert.Equal(new[] { 2, -1, -1 }, new[] { ASE_Tools.GetDataEvent("Cxy"), ASE_Tools.GetDataEvent(""), ASE_Tools.GetDataEvent(null) });
        Assert.Equal(new[] { "xy", "", "" }, new[] { ASE_Tools.GetDataMessage("Cxy"), ASE_Tools.GetDataMessage("C"), ASE_Tools.GetDataMessage(null) });
    }
}
