/*
 * Shows the difficulty choice. A background and a language-specific overlay are drawn after each
 * camera render, and pressing one of three buttons stores the chosen level and switches to scene
 * 6.
 */
using UnityEngine;

public class Difficulty : MonoBehaviour
{
    /// <summary>
    /// Buttons are stored top to bottom. The array index becomes the difficulty level, not the
    /// negative value passed to VSButton.
    /// </summary>
    private VSButton[] buttons;

    public Difficulty()
    {
        buttons = new[]
        {
            new VSButton(new Rect(135, 50, 200, 45), -1),
            new VSButton(new Rect(135, 137, 200, 45), -2),
            new VSButton(new Rect(130, 222, 220, 45), -3),
        };
    }
    

    private void OnEnable()
    {
        VSAnimation.instance.resetAllAnimControl();
    }

    private void OnPostRender()
    {
        var animInfo = AssetsPipeline.instance.animInfo;
        var sprites = AssetsPipeline.instance.sprites;

        // The background sprite sits at the origin in slot 1, and the language overlay uses the
        // same origin in slot 2.
        VSAnimation.instance.NorriliaAnimation(151, 0, 0, 0, false, false, 255, 0, 1, animInfo, sprites);

        if (xGameVar.Language == (int)LANGUAGE.EN)
        {
            VSAnimation.instance.NorriliaAnimation(173, 0, 0, 0, false, false, 255, 0, 2, animInfo, sprites);
        }
        if (xGameVar.Language == (int)LANGUAGE.FR)
        {
            VSAnimation.instance.NorriliaAnimation(152, 0, 0, 0, false, false, 255, 0, 2, animInfo, sprites);
        }
        if (xGameVar.Language == (int)LANGUAGE.DE)
        {
            VSAnimation.instance.NorriliaAnimation(330, 0, 0, 0, false, false, 255, 0, 2, animInfo, sprites);
        }
        if (xGameVar.Language == (int)LANGUAGE.ES)
        {
            VSAnimation.instance.NorriliaAnimation(331, 0, 0, 0, false, false, 255, 0, 2, animInfo, sprites);
        }
        if (xGameVar.Language == (int)LANGUAGE.PL)
        {
            VSAnimation.instance.NorriliaAnimation(332, 0, 0, 0, false, false, 255, 0, 2, animInfo, sprites);
        }
        if (xGameVar.Language == (int)LANGUAGE.IT)
        {
            VSAnimation.instance.NorriliaAnimation(361, 0, 0, 0, false, false, 255, 0, 2, animInfo, sprites);
        }
    }

    private void Update()
    {
        for (var i = 0; i < buttons.Length; i++)
        {
            // Index 0, 1 or 2 goes straight into DifficultyLevel. If several buttons reported a
            // press in one frame, the last one checked would win, since each assignment overwrites
            // the previous one.
            if (VSGui.instance.Button(buttons[i], false))
            {
                GameManager.instance.DifficultyLevel = i;
                ScenesManager.instance.currentScene = 6;
            }
        }
    }
}
