/*
 * Shows a modal alert with one or two buttons that plays an appear animation, then draws its texts
 * and waits for a click before reporting the chosen button to callback. It starts disabled, and
 * enabling it restarts the animation counter; both Update and OnGUI hold back buttons and labels
 * until that counter passes 900.
 */
using UnityEngine;

#pragma warning disable 660,661   

public class AlertView : MonoBehaviour {

	//VARIABLES GLOBALES
	public int nButton;
	public string title;
	public string message;
	public string btn1;
	public string btn2;
	public AlertViewCallback callback;
	/// <summary>
	/// Index 0 is the single button used when nButton is 1; indices 1 and 2 are the left and right
	/// buttons of the two-button layout.
	/// </summary>
	private VSButton[] buttons = new VSButton[3] { new VSButton(new Rect( 165, 185, 130, 50 ), (int) VSButton.VSButtonSounds.VSBUTTONSOUNDS_ENTER), //boutton ok
												   new VSButton(new Rect(  85, 185, 130, 50 ), (int) VSButton.VSButtonSounds.VSBUTTONSOUNDS_ENTER), //bouton cancel
												   new VSButton(new Rect( 240, 185, 130, 50 ), 1)};//bouton ok 2
	void Awake()
	{
		this.enabled = false;
	} 

    void OnEnable() 
	{
		//on lance l'animaton d'affichage de l'alert view
		VSAnimation.instance.animControlTAB[(int)eAssetAnim._AV_APPEAR] = 0;

	}

	void OnDisable() 
	{
	}

	// Update is called once per frame
	void Update () 
	{
		if (VSAnimation.instance.animControlTAB[(int)eAssetAnim._AV_APPEAR] > 900){
			VSGui.instance.inAlertView = false;
			// A click reports 0 for the single or left button and 1 for the right one, then
			// disables the view and returns; inAlertView stays false during the checks and is set
			// back to true only when no button was pressed this frame.
			if (nButton == 1){
				if(VSGui.instance.Button(buttons[0],true)){
                    this.callback(0);
					this.enabled = false;
					VSGui.instance.inAlertView = false;
					return;
				}
			}else{
				if(VSGui.instance.Button(buttons[1],true)){
					this.callback(0);
					this.enabled = false;
					VSGui.instance.inAlertView = false;
					return;
				}
				if(VSGui.instance.Button(buttons[2],true)){
					this.callback(1);
					this.enabled = false;
					VSGui.instance.inAlertView = false;
					return;
				}
			}
			VSGui.instance.inAlertView = true;
		}
	}
	void OnGUI()
	{
		//on affiche le background de l'alert view 
		if (nButton == 1){
			VSAnimation.instance.NorriliaAnimation((int)eAssetSprite._ALERTVIEW_OK,81,77,0f,false,false,255,0,(int)eAssetAnim._AV_APPEAR,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
		}else{
			VSAnimation.instance.NorriliaAnimation((int)eAssetSprite._ALERTVIEW_YESNO,81,77,0f,false,false,255,0,(int)eAssetAnim._AV_APPEAR,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
		}
		//on affiche les différents éléments de l'alert view
		if (VSAnimation.instance.animControlTAB[(int)eAssetAnim._AV_APPEAR] > 900){
			GUI.depth = -100;
			VSGui.instance.VSLabel(235,75,25,title,TextAnchor.UpperCenter);
			VSGui.instance.VSLabel(210,138,15,message);
			if (nButton == 1){
				VSGui.instance.VSLabel(230,192,25,btn1);
			}else{
				VSGui.instance.VSLabel(148,192,25,btn1);
				VSGui.instance.VSLabel(300,192,25,btn2);				
			}
		}
	}
}
