using UnityEngine;

//un objet a la structure suivante:

public class _Info  {

	/// <summary>
	/// Field sizes are fixed: short fields range -32768 to 32767, byte fields 0 to 255.
	/// </summary>
	public short OnOff;//affichage
	public short VRam;				//Position en Ram Écran
	public short PosX;		//Position d'affichage
	public short PosY;

	public byte Transparence;
	public byte Locked;	//Verrouillé
	public byte FlipX;
	public byte FlipY;
	public short ZoomX;
	public short ZoomY;
	public short Colorised;	//Couleur du sprite

	public byte ActiveZoomX; //Flag de zoom en X
	public byte ActiveZoomY; //Flag de zoom en Y
	public short Rotation;

	/// <summary>
	/// Detection corners X1,Y1 and X2,Y2 bound the hit box; DetectionType picks how it is tested.
	/// </summary>
	public short DetectionX1;
	public short DetectionY1;
	public short DetectionX2;
	public short DetectionY2;
	public byte DetectionType;
	public byte Son; //élement son
	public byte SonVolume;
	public byte SonBalance;

}
