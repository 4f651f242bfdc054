/*
 * Keeps this object's renderer inset by Marging from the left or right edge of the camera view,
 * recomputing in Awake and every frame so it follows camera or aspect changes; y and z stay
 * unchanged, and None does nothing.
 */
using UnityEngine;
public class AutoResolution : MonoBehaviour {
	public Camera cam;
	private Vector3 screenPosition = new Vector3(0,0,0);
	public float Marging;
	
	public enum Alignment{
		Left,
		Right,
		None
	}
	
	public Alignment alignment = Alignment.None;

	// Use this for initialization
	void Awake () {
		Vector3 newPosition;
		if (alignment == Alignment.Left) {
			// Viewport (0,0) is the bottom-left corner; z of 10 is the distance in front of the
			// camera.
			screenPosition = new Vector3 (0, 0, 10);
			newPosition = cam.ViewportToWorldPoint (screenPosition);
			// Half the bounds width moves the center inward so the edge sits Marging from the
			// screen: edge x -5, Marging 0.5, width 2 gives x -3.5.
			transform.position = new Vector3 (newPosition.x + Marging + renderer.bounds.size.x / 2, transform.position.y, transform.position.z);
		} else if (alignment == Alignment.Right) {
			// Only x of viewport (1,1), the right edge, is used.
			screenPosition = new Vector3 (1, 1, 10);
			newPosition = cam.ViewportToWorldPoint (screenPosition);
			transform.position = new Vector3 (newPosition.x - Marging - renderer.bounds.size.x / 2, transform.position.y, transform.position.z);
		}
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 newPosition;
		// Same placement as Awake, repeated each frame.
		if (alignment == Alignment.Left) {
			screenPosition = new Vector3 (0, 0, 10);
			newPosition = cam.ViewportToWorldPoint (screenPosition);
			transform.position = new Vector3 (newPosition.x + Marging + renderer.bounds.size.x / 2, transform.position.y, transform.position.z);
		} else if (alignment == Alignment.Right) {
			screenPosition = new Vector3 (1, 1, 10);
			newPosition = cam.ViewportToWorldPoint (screenPosition);
			transform.position = new Vector3 (newPosition.x - Marging - renderer.bounds.size.x / 2, transform.position.y, transform.position.z);
		}
	}
}
