using System.Linq;
using UnityEngine;
using Xunit;

public class GuiTests : GameTest
{
    private static void Animate(int anim, int slot, bool flipX = false)
    {
        VSAnimation.instance.NorriliaAnimation(anim, 100, 50, 0, flipX, false, 255, 0, slot, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
    }

    [Fact]
    public void AnimationSlotsStepThroughTheFramesHoldTheLastAndReset()
    {
        Start();
        Host.draws.Clear();
        for (var i = 0; i < 7; i++)
        {
            Animate(412, 150);
        }
        // The appear animation fades in over its five frames, then holds the last one.
        Assert.Equal(new[] { 0.2f, 0.4f, 0.6f, 0.8f, 1f, 1f, 1f }, Host.draws.Select(d => d.color.a).ToArray());
        Assert.True(VSAnimation.instance.animControlTAB[150] > 900);
        Assert.Equal(0.6f, Host.draws[0].matrix.m00, 3);
        VSAnimation.instance.resetAllAnimControl();
        Assert.Equal(0, VSAnimation.instance.animControlTAB[150]);

        VSAnimation.instance.SetAnimControlTab(150, 3);
        Animate(412, 150, true);
        Assert.Equal(-0.9f, Host.draws.Last().matrix.m00, 3);
    }

    [Fact]
    public void TheCanvasIsFittedIntoTheScreenAndCentred()
    {
        Start();
        Screen.width = 1200;
        Screen.height = 640;
        Run("frames 1");
        Assert.Equal(new[] { 2f, 2f, 60f, 0f }, new[] { VSAnimation.instance.ratioW, VSAnimation.instance.ratioH, VSAnimation.instance.offsetX, VSAnimation.instance.offsetY });
        Host.draws.Clear();
        Animate(5, 1);
        // Canvas (100, 50) is the top-left; the 32x32 sprite's centre is (116, 66).
        Assert.Equal(new[] { (116 + 60) * 2f, 640 - 66 * 2f }, new[] { Host.draws[0].matrix.m03, Host.draws[0].matrix.m13 });
        Assert.Equal(180f, VSGui.instance.calculateRatio(new Vector2(480, 600)).x);
    }

    [Fact]
    public void AButtonAnswersAPressAndReleaseInsideAndHighlightsWhileHeld()
    {
        Start();
        Run("scene 2", "press 400 280", "frames 1");
        Assert.Contains("sprite55", Drawn);
        Assert.Equal(new[] { 442.5f - 60 + 16, 320 - (290 - 60 + 16f) }, new[] { Draw("sprite55").matrix.m03, Draw("sprite55").matrix.m13 });
        Run("move 10 10");
        Assert.DoesNotContain("sprite55", Drawn);
        Assert.Equal(2, CurrentScreen);
        Run("move 400 280", "release 400 280");
        Assert.Equal(5, CurrentScreen);
    }

    [Fact]
    public void AButtonIgnoresAPressOutsideAnotherButtonsPressAndAnOpenAlert()
    {
        Start();
        Run("press 10 10", "release 235 72");
        Assert.Equal(4, CurrentScreen);
        Run("press 235 160", "release 235 72");
        Assert.Equal(4, CurrentScreen);
        VSGui.instance.inAlertView = true;
        Run("click 235 72");
        Assert.Equal(4, CurrentScreen);
    }

    [Fact]
    public void ActionMinusFourTogglesAllSoundAndMinusOneShowsMoreApps()
    {
        Start();
        VSAudio.instance.NorriliaLoadMusic("choixmenu");
        VSGui.ButtonPressed(-4);
        Assert.Equal(new[] { 0, 0, 0 }, new[] { xGameVar.SonActif, xGameVar.Son, xGameVar.Music });
        VSAudio.instance.NorriliaPlayMusic();
        VSAudio.instance.NorriliaPlaySound(3, 160, 240, 100);
        Assert.Equal(new[] { 0f, 0f }, Host.played.Skip(Host.played.Count - 2).Select(p => p.volume).ToArray());

        VSGui.ButtonPressed(-4);
        Assert.Equal(new[] { 1, 100, 100 }, new[] { xGameVar.SonActif, xGameVar.Son, xGameVar.Music });
        VSAudio.instance.NorriliaPlayMusic();
        VSAudio.instance.NorriliaPlaySound(3, 160, 240, 50);
        Assert.Equal(new[] { 1f, 0.5f }, Host.played.Skip(Host.played.Count - 2).Select(p => p.volume).ToArray());

        VSGui.ButtonPressed(-1);
        Assert.Equal("ASE_ChartBoost.ShowMoreApps()", Host.logs.Last());
        VSGui.ButtonPressed(-2);
        Assert.Equal(4, CurrentScreen);
    }

    [Fact]
    public void AnAlertShowsItsLabelsAfterAppearingAndAnswersOnce()
    {
        Start();
        Run("alert 2 Title Message Yes No", "frames 4");
        Assert.Empty(Texts("Label"));
        Run("click 300 210");
        Assert.True(VSGui.instance.av.enabled);
        Run("frames 1");
        Assert.Equal(new[] { "Title", "Message", "Yes", "No" }, Texts("Label").Distinct().ToArray());
        Assert.Equal("alert answered: 1\n", Run("click 300 210").Replace("\r", ""));
        Assert.False(VSGui.instance.av.enabled);
        Assert.False(VSGui.instance.inAlertView);
        Assert.Equal(4, CurrentScreen);

        Run("alert 1 Title Message OK", "frames 5");
        Assert.Equal("alert answered: 0\n", Run("click 230 210").Replace("\r", ""));
    }

    [Fact]
    public void ALabelHasAFiveCopyOutlineUnlessAskedAndAQuadIsABoxOfItsColour()
    {
        Start();
        Host.gui.Clear();
        VSGui.instance.VSLabel(10, 20, 20, "Hi", TextAnchor.UpperLeft, new Color(1, 0, 0, 0.5f));
        Assert.Equal(6, Host.gui.Count);
        Assert.Equal(new Rect(20, 50, 2, 16), Host.gui.Last().rect);
        Assert.Equal(32, VSGui.instance.guiStyle.fontSize);
        Assert.Equal(new Color(0.23529412f, 0.105882354f, 0f, 0.5f), VSGui.instance.guiStyleBack.normal.textColor);
        VSGui.instance.VSLabel(10, 20, 20, "Hi", TextAnchor.UpperLeft, Color.white, false);
        Assert.Equal(7, Host.gui.Count);

        VSGui.instance.DrawQuad(new Rect(1, 2, 3, 4), new Color(0, 1, 0));
        Assert.Equal("Box", Host.gui.Last().kind);
        Assert.Equal(new Color(0, 1, 0), GUI.skin.box.normal.background.GetPixel(0, 0));
        var texture = GUI.skin.box.normal.background;
        VSGui.instance.DrawQuad(new Rect(1, 2, 3, 4), new Color(1, 0, 0));
        Assert.Same(texture, GUI.skin.box.normal.background);
        Assert.Equal(new Color(1, 0, 0), texture.GetPixel(0, 0));
    }
}
