/*
 * Keeps one scene behaviour enabled at a time and switches among them through currentScene.
 */
using UnityEngine;

public class ScenesManager : MonoBehaviour
{
	private static ScenesManager _instance;	
	
	public MonoBehaviour[] scenes;
	
	private int _currentScene;

	public static ScenesManager instance
	{
		get
		{
			return _instance;
		}
	} 	
	
	public int currentScene
	{
		get
		{
			return _currentScene;
		}
		set
		{
		
			// The old scene is disabled before the new one is enabled, so setting the same index
			// leaves it enabled.
			scenes[_currentScene].enabled = false;
			scenes[value].enabled = true;
			
			_currentScene = value;
			
		}
	}
	
	void Awake()
	{
		
		if(_instance != null)
		{
			Destroy(this);
			return;
		}		
		
		_instance = this;
		
		foreach(MonoBehaviour obj in scenes)
		{
			obj.enabled = false;	
		}

		scenes[currentScene].enabled = true;
		
		// This needs at least five scenes; it disables scene 0, enabled just above, and enables
		// scene 4.
		currentScene = 4;
		
		
	}
	
}
