using UnityEngine;
using Xunit;

public class ScrollZoneTests : GameTest
{
    private static readonly Rect Zone = new Rect(0, 0, 480, 320);

    /// <summary>One call with this frame's pointer: x in screen pixels; down, held or up.</summary>
    private static bool Scroll(ref float result, float x, bool down = false, bool held = false, bool up = false)
    {
        Host.mousePosition = new Vector3(x, 100);
        Host.mouseDown = down;
        Host.mouseHeld = held;
        Host.mouseUp = up;
        VSGui.instance.mouseWithRatio = new Vector2(x, 220);
        return VSGui.instance.HorizontalScrollZone(Zone, ref result, 100);
    }

    [Fact]
    public void ADragMovesTheResultThenItsMomentumAndAnElasticReturnFollow()
    {
        Start();
        float result = -10;
        Scroll(ref result, 100, down: true, held: true);
        Scroll(ref result, 132, held: true);
        // 32 pixels at 1/32 world unit a pixel (orthographic size 5 on 320 pixels).
        Assert.Equal(-9f, result);
        // Released where it last was, the drag keeps no momentum.
        Assert.True(Scroll(ref result, 132, up: true));
        Scroll(ref result, 132);
        Assert.Equal(-9f, result);

        Scroll(ref result, 100, down: true, held: true);
        Scroll(ref result, 132, held: true);
        Assert.True(Scroll(ref result, 140, up: true));
        Scroll(ref result, 140);
        Assert.Equal(-8f + 32 * 0.4f, result, 4);
        // Past 0 the result moves back a sixth of the way each frame.
        Scroll(ref result, 132);
        Assert.Equal(4.8f - 4.8f / 6, result, 4);

        result = -105;
        Scroll(ref result, 132);
        Assert.Equal(-104f, result, 4);
    }

    [Fact]
    public void OnlyAQuickReleaseWithinFivePixelsIsATap()
    {
        Start();
        float result = -10;
        Scroll(ref result, 100, down: true, held: true);
        Assert.False(Scroll(ref result, 104, up: true));

        Scroll(ref result, 100, down: true, held: true);
        Assert.True(Scroll(ref result, 105, up: true));

        Scroll(ref result, 100, down: true, held: true);
        for (var i = 0; i < 13; i++)
        {
            Scroll(ref result, 100, held: true);
        }
        Assert.True(Scroll(ref result, 100, up: true));

        VSGui.instance.inAlertView = true;
        Assert.True(Scroll(ref result, 100, down: true, held: true));
    }
}
