/*
 * Static fields hold game-wide settings, scores and player state shared across scenes without an
 * instance; GameManager loads and saves the settings and the four numbered high scores.
 */
using UnityEngine;


public class xGameVar
{

	// *** SYSTEM ***
	public static int Music;	// 0...100
	public static int Son;		// 0...100
	public static int Language;
	public static int Audio;
    public static int GameLanguage;
	public static int Paused;
	
	private int Debug;
	
	// SCORE
	public static int ScrollIndex;
	public static int LastScrollIndex;
	public static int Score;
	public static int HighScore;
	public static int HighScore1;
	public static int HighScore2;
	public static int HighScore3;
	public static int HighScore4;
    
    public static int GameType;

    public static int SonActif;

    public static float PlayerX;
    public static float PlayerY;
    public static int Life;

    public static int GameActive;
}
