/*
 * Drives the game's screens, asset tables, saved settings and GUI helpers through the GameTest
 * harness. Start boots the game and returns its output, Run feeds commands such as clicks, keys,
 * frame steps and scene switches and returns what they print, and Drawn and Draw inspect the
 * sprites rendered last. State lives in the shared static xGameVar values and in the ScenesManager
 * singleton, so each assertion depends on the exact order of the commands before it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : GameTest
{
    [Fact]
    public void StartUpRestoresDefaultsAndQuitSavesThemForTheNextStart()
    {
        // The system language is set before Start because the start-up defaults follow it: Italian
        // gives 5 for both GameLanguage and Language.
        Application.systemLanguage = SystemLanguage.Italian;
        Start();
        Assert.Equal(new[] { 100, 100, 1, 100, 5, 5, 0 }, new[] { xGameVar.Music, xGameVar.Son, xGameVar.SonActif, xGameVar.Audio, xGameVar.GameLanguage, xGameVar.Language, xGameVar.HighScore4 });
        Assert.Contains("ASE_ChartBoost.CacheInterstitial(Default)", Host.logs);
        Assert.Contains("ASE_Flurry.Init(YOUR_FLURRY_API_KEY)", Host.logs);

        xGameVar.HighScore3 = 42;
        // After switching to French and quitting, a restart under an English system language still
        // has GameLanguage 1 and the saved score 42.
        Run("lang FR", "quit");
        Assert.True(Host.quit);
        Application.systemLanguage = SystemLanguage.English;
        Start();
        Assert.Equal(new[] { 1, 5, 42 }, new[] { xGameVar.GameLanguage, xGameVar.Language, xGameVar.HighScore3 });
    }

    [Fact]
    public void AssetsReadTheSizeTableAndTheAnimationTable()
    {
        Start();
        // Sprite 5 is 32 by 32, so its front mesh's first vertex sits half that size from the
        // centre at (-16, 16), and the back mesh lists each triangle in reverse order.
        var sprite = AssetsPipeline.instance.sprites[5];
        Assert.Equal(AssetsPipeline.instance.assets.Length, AssetsPipeline.instance.sprites.Length);
        Assert.Equal(new[] { 32, 32 }, new[] { sprite.width, sprite.height });
        Assert.Same(AssetsPipeline.instance.assets[5], sprite.material.mainTexture);
        Assert.Equal(new[] { -16f, 16f }, new[] { sprite.frontMesh.vertices[0].x, sprite.frontMesh.vertices[0].y });
        Assert.Equal(new[] { 0, 1, 2, 0, 2, 3 }, sprite.frontMesh.triangles);
        Assert.Equal(new[] { 2, 1, 0, 3, 2, 0 }, sprite.backMesh.triangles);
        // Stored counts are highest indexes: 413 gives 414 animations, 4 gives 5 frames.
        Assert.Equal(414, AssetsPipeline.instance.animInfo.Length);
        Assert.Single(AssetsPipeline.instance.animInfo[0]);
        Assert.Equal(5, AssetsPipeline.instance.animInfo[(int)eAssetSprite._ALERTVIEW_OK][0].Length);
        Assert.Equal(255, AssetsPipeline.instance.animInfo[412][0][4].Transparence);
    }

    [Fact]
    public void ScreensStartOnFourAndAButtonActionSwitchesWithOneEnabled()
    {
        // The game opens on screen 4; button action 2 leaves scene 2 as the only enabled one, and
        // that scene is Credits.
        Assert.Contains("screen 4: Difficulty", Start());
        VSGui.ButtonPressed(2);
        Assert.Equal(new[] { 2 }, Enumerable.Range(0, 8).Where(i => ScenesManager.instance.scenes[i].enabled).ToArray());
        Assert.IsType<Credits>(ScenesManager.instance.scenes[CurrentScreen]);
    }

    [Fact]
    public void LevelChoiceSelectsOnFirstTapAndOpensTheGameOnTheSecond()
    {
        Start();
        // The first difficulty button opens screen 6, which starts its music and plays its
        // language sound.
        var opened = Run("click 235 72");
        Assert.Contains("screen 6: ChoixNiveaux", opened);
        Assert.Contains("music choixmenu volume 1", opened);
        Assert.Contains("sound sound53 volume 1", opened);

        // The first tap on a tile plays sound56 and only selects it (GameType 2, GameActive 2),
        // staying on screen 6 with sprite172 drawn at (366, 217).
        Assert.Contains("sound sound56 volume 1", Run("click 380 97", "frames 1"));
        Assert.Equal(new[] { 2, 2, 6 }, new[] { xGameVar.GameType, xGameVar.GameActive, CurrentScreen });
        Assert.Contains("sprite224", Drawn);
        Assert.Equal(new[] { 366f, 217f }, new[] { Draw("sprite172").matrix.m03, Draw("sprite172").matrix.m13 });

        // A second tap on the same tile opens screen 7.
        Run("click 380 97");
        Assert.Equal(7, CurrentScreen);
        Run("scene 6", "click 440 295");
        Assert.Equal(1, CurrentScreen);
    }

    [Fact]
    public void TheFourthTileSetsGameTypeZeroAndEscapeGoesToTheMenu()
    {
        Start();
        Run("scene 6", "click 380 210");
        Assert.Equal(new[] { 0, 4 }, new[] { xGameVar.GameType, xGameVar.GameActive });
        Run("key Escape");
        Assert.Equal(1, CurrentScreen);
    }

    [Fact]
    public void LevelChoiceOutsideTheSixLanguagesPlaysAndDrawsNoLanguageBranch()
    {
        Start();
        // With Language 7, none of the six language branches runs: no sound plays, 11 sprites are
        // drawn and a tap is silent.
        xGameVar.Language = 7;
        var opened = Run("scene 6", "frames 1");
        Assert.DoesNotContain("sound sound", opened);
        Assert.Equal(11, Host.draws.Count);
        Assert.DoesNotContain("sound", Run("click 197 97"));
        Assert.Contains("sprite350", Drawn);
    }

    [Fact]
    public void CreditsScrollFasterWhileInputIsHeldAndGoBackToScreenFive()
    {
        Start();
        // After two frames the centre is at 305.5, so the scroll is -1.5, which is 0.75 a frame.
        Run("scene 2", "frames 2");
        Assert.Contains("sprite239", Drawn);
        // Drawn at y = scroll on the canvas: the sprite's centre is 320 - (scroll + 16) on screen.
        Assert.Equal(304 + 1.5f, Draw("sprite82").matrix.m13, 3);
        Run("press 10 10", "frames 59");
        Assert.Equal(304 + 1.5f + 100, Draw("sprite82").matrix.m13, 2);
        Assert.Contains("screen 5: BlankScreen", Run("release 10 10", "click 400 280"));
    }

    [Fact]
    public void CreditsWrapFromBelowMinusSevenHundredToFourHundred()
    {
        Start();
        // At 0.75 a frame, 933 frames scroll to -699.75; one more frame would pass -700, so the
        // scroll wraps to 400 and the centre moves to 304 - 400.
        Run("scene 2", "frames 933");
        Assert.Equal(304 + 699.75f, Draw("sprite82").matrix.m13, 2);
        Run("frames 1");
        Assert.Equal(304 - 400f, Draw("sprite82").matrix.m13, 2);
    }

    [Fact]
    public void EachDifficultyButtonStoresItsLevelAndOpensLevelChoice()
    {
        Start();
        // The buttons at y 72, 160 and 245 store levels 0, 1 and 2.
        foreach (var (y, level) in new[] { (72, 0), (160, 1), (245, 2) })
        {
            Run("scene 4", "click 235 " + y);
            Assert.Equal(new[] { level, 6 }, new[] { GameManager.instance.DifficultyLevel, CurrentScreen });
        }
    }

    [Fact]
    public void EscapeOrCroixAsksInTheLanguageAndTheAnswersCloseOrQuit()
    {
        Application.systemLanguage = SystemLanguage.French;
        Start();
        var camera = Camera.main.transform;
        Assert.Contains("Text_Exit: Veux-tu vraiment quitter le jeu ?", Run("key Escape", "state"));
        Assert.Contains("Text_Non: Non", Run("state"));
        Assert.False(VSGui.instance.enabled);
        // While the exit dialog is open, the GUI is disabled and the camera moves to y -1.719906;
        // answering Non brings it back to -65.
        Assert.Equal(-1.719906f, camera.localPosition.y);

        Run("touch Text_Non");
        Assert.True(VSGui.instance.enabled);
        Assert.Equal(-65f, camera.localPosition.y);

        Run("touch Croix");
        Assert.False(VSGui.instance.enabled);
        Run("touch Text_Oui");
        Assert.True(Host.quit);
        // Oui quits and saves Language 1, the French value, under the "Language" key.
        Assert.Equal(1, PlayerPrefs.GetInt("Language"));
    }

    [Fact]
    public void AnEdgePinnedObjectFollowsTheCameraWithItsMargin()
    {
        Start();
        var pinned = GameObject.Find("Pinned");
        // Orthographic size 5 on a 3:2 screen: the view is 15 wide around the camera.
        Assert.Equal(-58.47686f - 7.5f + 0.5f + 1f, pinned.transform.position.x, 4);
        pinned.GetComponent<AutoResolution>().alignment = AutoResolution.Alignment.Right;
        Camera.main.transform.localPosition = new Vector3(10, 0, 0);
        Run("frames 1");
        // Aligned right with the camera at x 10, the object sits the same 1.5 inside the right
        // edge as it sat inside the left edge before.
        Assert.Equal(10 + 7.5f - 0.5f - 1f, pinned.transform.position.x, 4);
    }
}
