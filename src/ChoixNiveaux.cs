/*
 * Runs a level-choice screen whose state lives mostly in the shared xGameVar fields. OnEnable
 * clears GameActive and the animation controls, starts the menu music and plays a voice clip
 * picked by language. Update reads input: the first press on one of four tiles selects it, storing
 * GameActive, GameType and a new TextVoice sprite and playing a matching clip, while a second
 * press on the tile already selected switches to scene 7. OnPostRender, which Unity calls after
 * the camera this script sits on has rendered, redraws the backdrop, the TextVoice sprite and a
 * highlight placed according to GameActive.
 */
using UnityEngine;

public class ChoixNiveaux : MonoBehaviour
{
    /// <summary>
    /// Countdown set to 39 by OnEnable and lowered by one at the end of each OnPostRender. That
    /// method first raises it back to 9 whenever it is below 9. Frame k therefore ends at 39 - k
    /// until it reaches 8 on frame 31; from then on it enters each frame at 8, is raised to 9 and
    /// leaves at 8 again.
    /// </summary>
    private int ApparitionC;
    /// <summary>
    /// Sprite id drawn into slot 13 every frame. OnEnable sets it to 350, and each tile selection
    /// in Update replaces it with an id chosen by tile and language.
    /// </summary>
    private int TextVoice;
    /// <summary>
    /// Frames since TextVoice last changed. It is zeroed on enable and on each tile selection,
    /// raised by one per render and clamped at 1000, so it stays within 0 to 1000.
    /// </summary>
    private int TextVoiceCount;

    /// <summary>
    /// Index 0 is handled through ButtonWithAction. Indices 1 to 4 are the selectable tiles, and
    /// each tile's index doubles as the GameActive value it stores.
    /// </summary>
    private VSButton[] buttons;

    /// <summary>
    /// Builds the button table once per instance. The four tile rects form a two by two grid, with
    /// left edges at 105 and at 290 or 295, and top edges at 40 and 157. The wider button at 354.5,
    /// 267.5 is kept apart from them at index 0.
    /// </summary>
    public ChoixNiveaux()
    {
        buttons = new[]
        {
            new VSButton(new Rect(354.5f, 267.5f, 175f, 55f), 1),
            new VSButton(new Rect(105f, 40f, 185f, 115f), 63),
            new VSButton(new Rect(290f, 40f, 185f, 115f), 65),
            new VSButton(new Rect(105f, 157f, 185f, 115f), 67),
            new VSButton(new Rect(295f, 157f, 185f, 110f), 69),
        };
    }
    

	// Use this for initialization
	private void OnEnable ()
	{
        // Resets the shared animation control state before this screen draws anything; the credits
        // and difficulty screens take the same first step.
        VSAnimation.instance.resetAllAnimControl();
        // Restarts the countdown described on the field from 39.
        ApparitionC = 39;
        // GameActive 0 matches no tile. No highlight is drawn, and the first press on any tile
        // selects it rather than leaving the screen.
        xGameVar.GameActive = 0;
        // Starting sprite for slot 13, shown until a tile is chosen.
        TextVoice = 350;
        TextVoiceCount = 0;
        // Music is loaded, given the stored volume from xGameVar.Music and then started, in that
        // order.
        VSAudio.instance.NorriliaLoadMusic("choixmenu");
        VSAudio.instance.NorriliaVolumeMusic(xGameVar.Music);
        VSAudio.instance.NorriliaPlayMusic();

        // These six checks are independent ifs, but at most one can match because Language holds a
        // single value. A Language outside the six plays no opening clip. The same
        // one-branch-per-language pattern recurs throughout the file, for sprites as well as
        // sounds.
        if (xGameVar.Language == (int)LANGUAGE.EN)
        {
            VSAudio.instance.NorriliaPlaySound(53, 160f, 240f, xGameVar.Son);
        }
        if (xGameVar.Language == (int)LANGUAGE.FR)
        {
            VSAudio.instance.NorriliaPlaySound(3, 160f, 240f, xGameVar.Son);
        }
        if (xGameVar.Language == (int)LANGUAGE.DE)
        {
            VSAudio.instance.NorriliaPlaySound(73, 160f, 240f, xGameVar.Son);
        }
        if (xGameVar.Language == (int)LANGUAGE.ES)
        {
            VSAudio.instance.NorriliaPlaySound(87, 160f, 240f, xGameVar.Son);
        }
        if (xGameVar.Language == (int)LANGUAGE.PL)
        {
            VSAudio.instance.NorriliaPlaySound(101, 160f, 240f, xGameVar.Son);
        }
        if (xGameVar.Language == (int)LANGUAGE.IT)
        {
            VSAudio.instance.NorriliaPlaySound(115, 160f, 240f, xGameVar.Son);
        }
    }

	private void OnPostRender ()
	{
        // Raises the countdown back to its floor of 9 before drawing. With the decrement at the
        // end of the method, it stays between 8 and 9 once the first 31 frames have passed.
        if (ApparitionC < 9)
        {
            ApparitionC = 9;
        }

	    // The animation table and sprite set are fetched from AssetsPipeline once per frame and
	    // handed to every draw call below.
	    var animInfo = AssetsPipeline.instance.animInfo;
	    var sprites = AssetsPipeline.instance.sprites;

        // Backdrop pieces use fixed sprite ids, positions and slot numbers 1 to 10. Slots 7 and 8
        // both draw sprite 11 at different positions; slot 7 passes true as the second boolean
        // flag and slot 8 does not.
        VSAnimation.instance.NorriliaAnimation(0, -44f, -53f, 0f, false, false, 255, 0, 1, animInfo, sprites);
        VSAnimation.instance.NorriliaAnimation(3, 33f, 122f, 0f, false, false, 255, 0, 2, animInfo, sprites);
        VSAnimation.instance.NorriliaAnimation(2, -80f, -147f, 0f, false, false, 100, 0, 3, animInfo, sprites);
        VSAnimation.instance.NorriliaAnimation(10, 367f, 49f, 0f, false, false, 255, 0, 4, animInfo, sprites);
        VSAnimation.instance.NorriliaAnimation(13, -75f, 78f, 0f, false, false, 255, 0, 5, animInfo, sprites);
        VSAnimation.instance.NorriliaAnimation(7, -47f, -73f, 0f, false, false, 255, 0, 6, animInfo, sprites);
        VSAnimation.instance.NorriliaAnimation(11, -24f, 327f, 0f, false, true, 255, 0, 7, animInfo, sprites);
        VSAnimation.instance.NorriliaAnimation(11, -21f, 11f, 0f, false, false, 255, 0, 8, animInfo, sprites);
        VSAnimation.instance.NorriliaAnimation(3, -278f, 118f, 0f, false, false, 178, 0, 9, animInfo, sprites);
        VSAnimation.instance.NorriliaAnimation(4, -276f, -14f, 0f, false, false, 136, 0, 10, animInfo, sprites);
        // Language-specific sprite in slot 11 at (11, 15). Italian uses id 410, while the other
        // five languages use 243 to 247.
        if (xGameVar.Language == (int)LANGUAGE.EN)
        {
            VSAnimation.instance.NorriliaAnimation(244, 11f, 15f, 0f, false, false, 255, 0, 11, animInfo, sprites);
        }
        if (xGameVar.Language == (int)LANGUAGE.FR)
        {
            VSAnimation.instance.NorriliaAnimation(243, 11f, 15f, 0f, false, false, 255, 0, 11, animInfo, sprites);
        }
        if (xGameVar.Language == (int)LANGUAGE.DE)
        {
            VSAnimation.instance.NorriliaAnimation(245, 11f, 15f, 0f, false, false, 255, 0, 11, animInfo, sprites);
        }
        if (xGameVar.Language == (int)LANGUAGE.ES)
        {
            VSAnimation.instance.NorriliaAnimation(246, 11f, 15f, 0f, false, false, 255, 0, 11, animInfo, sprites);
        }
        if (xGameVar.Language == (int)LANGUAGE.PL)
        {
            VSAnimation.instance.NorriliaAnimation(247, 11f, 15f, 0f, false, false, 255, 0, 11, animInfo, sprites);
        }
        if (xGameVar.Language == (int)LANGUAGE.IT)
        {
            VSAnimation.instance.NorriliaAnimation(410, 11f, 15f, 0f, false, false, 255, 0, 11, animInfo, sprites);
        }
        
        // Language-specific sprite in slot 12 at (367, 262). The credits screen draws the same ids
        // at the same position and slot.
        if (xGameVar.Language == (int)LANGUAGE.EN)
        {
            VSAnimation.instance.NorriliaAnimation(234, 367f, 262f, 0f, false, false, 255, 0, 12, animInfo, sprites);
        }
        if (xGameVar.Language == (int)LANGUAGE.FR)
        {
            VSAnimation.instance.NorriliaAnimation(233, 367f, 262f, 0f, false, false, 255, 0, 12, animInfo, sprites);
        }
        if (xGameVar.Language == (int)LANGUAGE.DE)
        {
            VSAnimation.instance.NorriliaAnimation(235, 367f, 262f, 0f, false, false, 255, 0, 12, animInfo, sprites);
        }
        if (xGameVar.Language == (int)LANGUAGE.ES)
        {
            VSAnimation.instance.NorriliaAnimation(236, 367f, 262f, 0f, false, false, 255, 0, 12, animInfo, sprites);
        }
        if (xGameVar.Language == (int)LANGUAGE.PL)
        {
            VSAnimation.instance.NorriliaAnimation(237, 367f, 262f, 0f, false, false, 255, 0, 12, animInfo, sprites);
        }
        if (xGameVar.Language == (int)LANGUAGE.IT)
        {
            VSAnimation.instance.NorriliaAnimation(363, 367f, 262f, 0f, false, false, 255, 0, 12, animInfo, sprites);
        }
        // Draws whatever TextVoice holds, so a tile selection made in Update shows here on the
        // next rendered frame.
        VSAnimation.instance.NorriliaAnimation(TextVoice, -3f, 262f, 0f, false, false, 255, 0, 13, animInfo, sprites);
        // A highlight is drawn into slot 200 only when GameActive is 1 to 4. Each value has its
        // own grid position: 1 at (165, 87), 2 at (350, 87), 3 at (165, 203) and 4 at (350, 203).
        // Compared with the tile rects, x sits 60 right of the left edge for tiles 1 to 3 and 55
        // for tile 4, and y sits 46 or 47 below the top. GameActive 0 draws nothing here.
        if (xGameVar.GameActive == 1)
        {
            if (xGameVar.Language == (int)LANGUAGE.EN)
            {
                VSAnimation.instance.NorriliaAnimation(172, 165f, 87f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
            if (xGameVar.Language == (int)LANGUAGE.FR)
            {
                VSAnimation.instance.NorriliaAnimation(73, 165f, 87f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
            if (xGameVar.Language == (int)LANGUAGE.DE)
            {
                VSAnimation.instance.NorriliaAnimation(334, 165f, 87f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
            if (xGameVar.Language == (int)LANGUAGE.ES)
            {
                VSAnimation.instance.NorriliaAnimation(335, 165f, 87f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
            if (xGameVar.Language == (int)LANGUAGE.PL)
            {
                VSAnimation.instance.NorriliaAnimation(336, 165f, 87f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
            if (xGameVar.Language == (int)LANGUAGE.IT)
            {
                VSAnimation.instance.NorriliaAnimation(360, 165f, 87f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
        }
        // Tile 2 is the top-right tile, so only x changes from the tile 1 case.
        if (xGameVar.GameActive == 2)
        {
            if (xGameVar.Language == (int)LANGUAGE.EN)
            {
                VSAnimation.instance.NorriliaAnimation(172, 350f, 87f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
            if (xGameVar.Language == (int)LANGUAGE.FR)
            {
                VSAnimation.instance.NorriliaAnimation(73, 350f, 87f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
            if (xGameVar.Language == (int)LANGUAGE.DE)
            {
                VSAnimation.instance.NorriliaAnimation(334, 350f, 87f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
            if (xGameVar.Language == (int)LANGUAGE.ES)
            {
                VSAnimation.instance.NorriliaAnimation(335, 350f, 87f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
            if (xGameVar.Language == (int)LANGUAGE.PL)
            {
                VSAnimation.instance.NorriliaAnimation(336, 350f, 87f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
            if (xGameVar.Language == (int)LANGUAGE.IT)
            {
                VSAnimation.instance.NorriliaAnimation(360, 350f, 87f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
        }
        // Tile 3 is the bottom-left tile: same x as tile 1, with y moved to 203.
        if (xGameVar.GameActive == 3)
        {
            if (xGameVar.Language == (int)LANGUAGE.EN)
            {
                VSAnimation.instance.NorriliaAnimation(172, 165f, 203f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
            if (xGameVar.Language == (int)LANGUAGE.FR)
            {
                VSAnimation.instance.NorriliaAnimation(73, 165f, 203f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
            if (xGameVar.Language == (int)LANGUAGE.DE)
            {
                VSAnimation.instance.NorriliaAnimation(334, 165f, 203f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
            if (xGameVar.Language == (int)LANGUAGE.ES)
            {
                VSAnimation.instance.NorriliaAnimation(335, 165f, 203f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
            if (xGameVar.Language == (int)LANGUAGE.PL)
            {
                VSAnimation.instance.NorriliaAnimation(336, 165f, 203f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
            if (xGameVar.Language == (int)LANGUAGE.IT)
            {
                VSAnimation.instance.NorriliaAnimation(360, 165f, 203f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
        }
        // Tile 4 is the bottom-right tile: the x of tile 2 and the y of tile 3.
        if (xGameVar.GameActive == 4)
        {
            if (xGameVar.Language == (int)LANGUAGE.EN)
            {
                VSAnimation.instance.NorriliaAnimation(172, 350f, 203f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
            if (xGameVar.Language == (int)LANGUAGE.FR)
            {
                VSAnimation.instance.NorriliaAnimation(73, 350f, 203f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
            if (xGameVar.Language == (int)LANGUAGE.DE)
            {
                VSAnimation.instance.NorriliaAnimation(334, 350f, 203f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
            if (xGameVar.Language == (int)LANGUAGE.ES)
            {
                VSAnimation.instance.NorriliaAnimation(335, 350f, 203f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
            if (xGameVar.Language == (int)LANGUAGE.PL)
            {
                VSAnimation.instance.NorriliaAnimation(336, 350f, 203f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
            if (xGameVar.Language == (int)LANGUAGE.IT)
            {
                VSAnimation.instance.NorriliaAnimation(360, 350f, 203f, 0f, false, false, 255, 0, 200, animInfo, sprites);
            }
        }
        // Advances the frame counter and caps it at 1000, so a screen left idle cannot push it
        // past that value.
        TextVoiceCount++;
        if (TextVoiceCount > 1000)
        {
            TextVoiceCount = 1000;
        }
        // Counts down once per render. The floor check at the top of this method keeps it from
        // going below 8.
        ApparitionC--;
    }

    // Update is called once per frame
	private void Update ()
    {
        // Escape requests scene 1, but the rest of Update still runs. A tile confirmed later in
        // the same frame overwrites currentScene with 7.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ScenesManager.instance.currentScene = 1;

        }
        
        // Button 0 is left entirely to ButtonWithAction; no return value is read here.
        VSGui.instance.ButtonWithAction(buttons[0], true);

        // The tile index serves three purposes in each block: the button slot, the GameActive value
        // and, for tiles 1 to 3, the GameType value.
        int tile = 1;
        // Pressing a tile while GameActive already equals its index confirms it by switching to
        // scene 7; any other press selects it. Because OnEnable sets GameActive to 0, leaving
        // through a tile always takes two presses. Example: pressing tile 1 once sets GameActive
        // and GameType to 1; pressing it again sets currentScene to 7.
        if (VSGui.instance.Button(buttons[tile], true))
        {
            if (xGameVar.GameActive != tile)
            {
                xGameVar.GameType = tile;
                xGameVar.GameActive = tile;
                // Slot 13 is the slot TextVoice is drawn into, so its control entry is set back to
                // 0 whenever that sprite changes.
                VSAnimation.instance.SetAnimControlTab(13, 0);
                if (xGameVar.Language == (int)LANGUAGE.EN)
                {
                    // TextVoice ids by language for tiles 1 to 4: English 223 to 226 in steps of
                    // 1. The others step by 2: French 63 to 69, German 285 to 291, Spanish 296 to
                    // 302, Polish 307 to 313 and Italian 392 to 398.
                    TextVoice = 223;
                }
                if (xGameVar.Language == (int)LANGUAGE.FR)
                {
                    TextVoice = 63;
                }
                if (xGameVar.Language == (int)LANGUAGE.DE)
                {
                    TextVoice = 285;
                }
                if (xGameVar.Language == (int)LANGUAGE.ES)
                {
                    TextVoice = 296;
                }
                if (xGameVar.Language == (int)LANGUAGE.PL)
                {
                    TextVoice = 307;
                }
                if (xGameVar.Language == (int)LANGUAGE.IT)
                {
                    TextVoice = 392;
                }
                // Zeroes the frame counter for the new text.
                TextVoiceCount = 0;
                // The clip id steps by 2 per tile in every language. For English, tiles 1 to 4
                // play 54, 56, 58 and 60; for French, 4, 6, 8 and 10.
                if (xGameVar.Language == (int)LANGUAGE.EN)
                {
                    VSAudio.instance.NorriliaPlaySound(54, 160f, 240f, xGameVar.Son);
                }
                if (xGameVar.Language == (int)LANGUAGE.FR)
                {
                    VSAudio.instance.NorriliaPlaySound(4, 160f, 240f, xGameVar.Son);
                }
                if (xGameVar.Language == (int)LANGUAGE.DE)
                {
                    VSAudio.instance.NorriliaPlaySound(74, 160f, 240f, xGameVar.Son);
                }
                if (xGameVar.Language == (int)LANGUAGE.ES)
                {
                    VSAudio.instance.NorriliaPlaySound(88, 160f, 240f, xGameVar.Son);
                }
                if (xGameVar.Language == (int)LANGUAGE.PL)
                {
                    VSAudio.instance.NorriliaPlaySound(102, 160f, 240f, xGameVar.Son);
                }
                if (xGameVar.Language == (int)LANGUAGE.IT)
                {
                    VSAudio.instance.NorriliaPlaySound(116, 160f, 240f, xGameVar.Son);
                }
            }
            else {ScenesManager.instance.currentScene = 7;}
        }

        // Repeats the tile 1 block with this tile's own sprite and clip ids; GameType and
        // GameActive both become 2.
        tile = 2;
        if (VSGui.instance.Button(buttons[tile], true))
        {
            if (xGameVar.GameActive != tile)
            {
                xGameVar.GameType = tile;
                xGameVar.GameActive = tile;
                VSAnimation.instance.SetAnimControlTab(13, 0);
                if (xGameVar.Language == (int)LANGUAGE.EN)
                {
                    TextVoice = 224;
                }
                if (xGameVar.Language == (int)LANGUAGE.FR)
                {
                    TextVoice = 65;
                }
                if (xGameVar.Language == (int)LANGUAGE.DE)
                {
                    TextVoice = 287;
                }
                if (xGameVar.Language == (int)LANGUAGE.ES)
                {
                    TextVoice = 298;
                }
                if (xGameVar.Language == (int)LANGUAGE.PL)
                {
                    TextVoice = 309;
                }
                if (xGameVar.Language == (int)LANGUAGE.IT)
                {
                    TextVoice = 394;
                }
                TextVoiceCount = 0;
                if (xGameVar.Language == (int)LANGUAGE.EN)
                {
                    VSAudio.instance.NorriliaPlaySound(56, 160f, 240f, xGameVar.Son);
                }
                if (xGameVar.Language == (int)LANGUAGE.FR)
                {
                    VSAudio.instance.NorriliaPlaySound(6, 160f, 240f, xGameVar.Son);
                }
                if (xGameVar.Language == (int)LANGUAGE.DE)
                {
                    VSAudio.instance.NorriliaPlaySound(76, 160f, 240f, xGameVar.Son);
                }
                if (xGameVar.Language == (int)LANGUAGE.ES)
                {
                    VSAudio.instance.NorriliaPlaySound(90, 160f, 240f, xGameVar.Son);
                }
                if (xGameVar.Language == (int)LANGUAGE.PL)
                {
                    VSAudio.instance.NorriliaPlaySound(104, 160f, 240f, xGameVar.Son);
                }
                if (xGameVar.Language == (int)LANGUAGE.IT)
                {
                    VSAudio.instance.NorriliaPlaySound(118, 160f, 240f, xGameVar.Son);
                }
            }
            else {ScenesManager.instance.currentScene = 7;}
        }

        // Same pattern again; GameType and GameActive both become 3.
        tile = 3;
        if (VSGui.instance.Button(buttons[tile], true))
        {
            if (xGameVar.GameActive != tile)
            {
                xGameVar.GameType = tile;
                xGameVar.GameActive = tile;
                VSAnimation.instance.SetAnimControlTab(13, 0);
                if (xGameVar.Language == (int)LANGUAGE.EN)
                {
                    TextVoice = 225;
                }
                if (xGameVar.Language == (int)LANGUAGE.FR)
                {
                    TextVoice = 67;
                }
                if (xGameVar.Language == (int)LANGUAGE.DE)
                {
                    TextVoice = 289;
                }
                if (xGameVar.Language == (int)LANGUAGE.ES)
                {
                    TextVoice = 300;
                }
                if (xGameVar.Language == (int)LANGUAGE.PL)
                {
                    TextVoice = 311;
                }
                if (xGameVar.Language == (int)LANGUAGE.IT)
                {
                    TextVoice = 396;
                }
                TextVoiceCount = 0;
                if (xGameVar.Language == (int)LANGUAGE.EN)
                {
                    VSAudio.instance.NorriliaPlaySound(58, 160f, 240f, xGameVar.Son);
                }
                if (xGameVar.Language == (int)LANGUAGE.FR)
                {
                    VSAudio.instance.NorriliaPlaySound(8, 160f, 240f, xGameVar.Son);
                }
                if (xGameVar.Language == (int)LANGUAGE.DE)
                {
                    VSAudio.instance.NorriliaPlaySound(78, 160f, 240f, xGameVar.Son);
                }
                if (xGameVar.Language == (int)LANGUAGE.ES)
                {
                    VSAudio.instance.NorriliaPlaySound(92, 160f, 240f, xGameVar.Son);
                }
                if (xGameVar.Language == (int)LANGUAGE.PL)
                {
                    VSAudio.instance.NorriliaPlaySound(106, 160f, 240f, xGameVar.Son);
                }
                if (xGameVar.Language == (int)LANGUAGE.IT)
                {
                    VSAudio.instance.NorriliaPlaySound(120, 160f, 240f, xGameVar.Son);
                }
            }
            else {ScenesManager.instance.currentScene = 7;}
        }

        // Tile 4 differs from the other three tiles only in the GameType it stores.
        tile = 4;
        if (VSGui.instance.Button(buttons[tile], true))
        {
            if (xGameVar.GameActive != tile)
            {
                // GameType becomes 0 here instead of the tile index. GameActive still becomes 4,
                // so the highlight and the confirm check work as they do for the other tiles.
                xGameVar.GameType = 0;
                xGameVar.GameActive = tile;
                VSAnimation.instance.SetAnimControlTab(13, 0);
                if (xGameVar.Language == (int)LANGUAGE.EN)
                {
                    TextVoice = 226;
                }
                if (xGameVar.Language == (int)LANGUAGE.FR)
                {
                    TextVoice = 69;
                }
                if (xGameVar.Language == (int)LANGUAGE.DE)
                {
                    TextVoice = 291;
                }
                if (xGameVar.Language == (int)LANGUAGE.ES)
                {
                    TextVoice = 302;
                }
                if (xGameVar.Language == (int)LANGUAGE.PL)
                {
                    TextVoice = 313;
                }
                if (xGameVar.Language == (int)LANGUAGE.IT)
                {
                    TextVoice = 398;
                }
                TextVoiceCount = 0;
                if (xGameVar.Language == (int)LANGUAGE.EN)
                {
                    VSAudio.instance.NorriliaPlaySound(60, 160f, 240f, xGameVar.Son);
                }
                if (xGameVar.Language == (int)LANGUAGE.FR)
                {
                    VSAudio.instance.NorriliaPlaySound(10, 160f, 240f, xGameVar.Son);
                }
                if (xGameVar.Language == (int)LANGUAGE.DE)
                {
                    VSAudio.instance.NorriliaPlaySound(80, 160f, 240f, xGameVar.Son);
                }
                if (xGameVar.Language == (int)LANGUAGE.ES)
                {
                    VSAudio.instance.NorriliaPlaySound(94, 160f, 240f, xGameVar.Son);
                }
                if (xGameVar.Language == (int)LANGUAGE.PL)
                {
                    VSAudio.instance.NorriliaPlaySound(108, 160f, 240f, xGameVar.Son);
                }
                if (xGameVar.Language == (int)LANGUAGE.IT)
                {
                    VSAudio.instance.NorriliaPlaySound(122, 160f, 240f, xGameVar.Son);
                }
                
            }
            else {ScenesManager.instance.currentScene = 7;}
        }
	}
}
