/*
 * Shows a looping credits screen. OnEnable zeroes the scroll offset and resets the animation
 * controls. Update handles the single button and moves the offset every frame. OnPostRender,
 * running after the camera renders, draws the backdrop, the credits sprite at the current offset,
 * and language-specific sprites in slots 11 and 12.
 */
using UnityEngine;

public class Credits : MonoBehaviour
{
	/// <summary>
	/// The screen's only button; it is handed to ButtonWithAction every frame and carries 5 as its
	/// value.
	/// </summary>
	private VSButton button;
	/// <summary>
	/// Vertical position of the credits sprite. It starts at 0, decreases each frame and wraps from
	/// below -700 back to 400.
	/// </summary>
	private float creditscroll;
	
	public Credits() {
		button = new VSButton(new Rect(355,260,175,60), 5);
	}
	
	private void OnEnable ()
	{
		creditscroll = 0;
		VSAnimation.instance.resetAllAnimControl ();
	}

	private void OnPostRender ()
	{
		var animInfo = AssetsPipeline.instance.animInfo;
		var sprites = AssetsPipeline.instance.sprites;
		
		VSAnimation.instance.NorriliaAnimation(0, -44f, -53f, 0f, false, false, 255, 0, 1, animInfo, sprites);
		VSAnimation.instance.NorriliaAnimation(3, 29f, 117f, 0f, false, false, 255, 0, 2, animInfo, sprites);
		VSAnimation.instance.NorriliaAnimation(2, -80f, -147f, 0f, false, false, 100, 0, 3, animInfo, sprites);
		VSAnimation.instance.NorriliaAnimation(10, 367f, 49f, 0f, false, false, 255, 0, 4, animInfo, sprites);
		VSAnimation.instance.NorriliaAnimation(13, -40f, 59f, 0f, false, false, 255, 0, 5, animInfo, sprites);
		VSAnimation.instance.NorriliaAnimation(7, -47f, -73f, 0f, false, false, 255, 0, 6, animInfo, sprites);
		
		if (xGameVar.Language == (int)LANGUAGE.EN) {
			// English uses sprite 82 and the other five languages share sprite 81. The y argument
			// follows creditscroll, so the image moves as Update changes the offset.
			VSAnimation.instance.NorriliaAnimation(82, 146f, creditscroll, 0f, false, false, 255, 0, 11, animInfo, sprites);
		}
		if (xGameVar.Language == (int)LANGUAGE.FR) {
			VSAnimation.instance.NorriliaAnimation(81, 146f, creditscroll, 0f, false, false, 255, 0, 11, animInfo, sprites);
		}
		if (xGameVar.Language == (int)LANGUAGE.DE) {
			VSAnimation.instance.NorriliaAnimation(81, 146f, creditscroll, 0f, false, false, 255, 0, 11, animInfo, sprites);
		}
		if (xGameVar.Language == (int)LANGUAGE.ES) {
			VSAnimation.instance.NorriliaAnimation(81, 146f, creditscroll, 0f, false, false, 255, 0, 11, animInfo, sprites);
		}
		if (xGameVar.Language == (int)LANGUAGE.PL) {
			VSAnimation.instance.NorriliaAnimation(81, 146f, creditscroll, 0f, false, false, 255, 0, 11, animInfo, sprites);
		}
		if (xGameVar.Language == (int)LANGUAGE.IT) {
			VSAnimation.instance.NorriliaAnimation(81, 146f, creditscroll, 0f, false, false, 255, 0, 11, animInfo, sprites);
		}
		
		VSAnimation.instance.NorriliaAnimation(3, -278f, 118f, 0f, false, false, 178, 0, 9, animInfo, sprites);
		VSAnimation.instance.NorriliaAnimation(4, -276f, -14f, 0f, false, false, 136, 0, 10, animInfo, sprites);
		VSAnimation.instance.NorriliaAnimation(11, -47f, -8f, 0f, false, false, 255, 0, 8, animInfo, sprites);
		VSAnimation.instance.NorriliaAnimation(11, -47f, 328f, 0f, false, true, 255, 0, 54, animInfo, sprites);
		if (xGameVar.Language == (int)LANGUAGE.EN) {
			VSAnimation.instance.NorriliaAnimation(239, 6f, 11f, 0f, false, false, 255, 0, 11, animInfo, sprites);
			VSAnimation.instance.NorriliaAnimation(234, 367f, 262f, 0f, false, false, 255, 0, 12, animInfo, sprites);
		}
		if (xGameVar.Language == (int)LANGUAGE.FR) {
			VSAnimation.instance.NorriliaAnimation(238, 6f, 11f, 0f, false, false, 255, 0, 11, animInfo, sprites);
			VSAnimation.instance.NorriliaAnimation(233, 367f, 262f, 0f, false, false, 255, 0, 12, animInfo, sprites);
		}
		if (xGameVar.Language == (int)LANGUAGE.DE) {
			VSAnimation.instance.NorriliaAnimation(349, 6f, 11f, 0f, false, false, 255, 0, 11, animInfo, sprites);
			VSAnimation.instance.NorriliaAnimation(235, 367f, 262f, 0f, false, false, 255, 0, 12, animInfo, sprites);
		}
		if (xGameVar.Language == (int)LANGUAGE.ES) {
			VSAnimation.instance.NorriliaAnimation(241, 6f, 11f, 0f, false, false, 255, 0, 11, animInfo, sprites);
			VSAnimation.instance.NorriliaAnimation(236, 367f, 262f, 0f, false, false, 255, 0, 12, animInfo, sprites);
		}
		if (xGameVar.Language == (int)LANGUAGE.PL) {
			VSAnimation.instance.NorriliaAnimation(242, 6f, 11f, 0f, false, false, 255, 0, 11, animInfo, sprites);
			VSAnimation.instance.NorriliaAnimation(237, 367f, 262f, 0f, false, false, 255, 0, 12, animInfo, sprites);
		}
		if (xGameVar.Language == (int)LANGUAGE.IT) {
			VSAnimation.instance.NorriliaAnimation(411, 6f, 11f, 0f, false, false, 255, 0, 11, animInfo, sprites);
			VSAnimation.instance.NorriliaAnimation(363, 367f, 262f, 0f, false, false, 255, 0, 12, animInfo, sprites);
		}
	}

	private void Update ()
	{
		VSGui.instance.ButtonWithAction(button, true);
		
		if (VSGui.instance.AnyAction()) {
			// While AnyAction reports true, the offset heads toward -2060 at 100 units per second,
			// scaled by deltaTime. The wrap below triggers at -700 first, so in practice -2060
			// only sets the direction of travel.
			creditscroll = Mathf.MoveTowards(creditscroll, -2060, 100 * Time.deltaTime);
		} else {
			// Without action the offset drops by 0.75 per frame, which ties its speed to frame
			// rate. At 60 frames per second that is 45 units per second, and starting from 0 it
			// passes -700 on frame 934.
			creditscroll -= 0.75f;
		}
		
		// Once below -700, the offset jumps to 400, so the credits start again from the other side
		// and keep looping.
		if (creditscroll < -700)
        {
            creditscroll = 400;
        }
	}
}
