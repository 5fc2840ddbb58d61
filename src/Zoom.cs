/*
 * Moves the object along its local forward axis from a two-finger pinch and keeps its world z
 * between -1.8 and 0. Each Update rebuilds last frame's touch positions from deltaPosition and
 * compares finger distances. It moves the object only when both fingers moved in opposite
 * directions on one axis.
 */
using UnityEngine;

public class Zoom : MonoBehaviour
{
	public float zoomSpeed = 0.3F;
	private const float minPinchDistance = 1.0f;
	/// <summary>
	/// Scratch copy used to write back a clamped z; Update overwrites it before each use, so the
	/// value from Start is not read there.
	/// </summary>
	public Vector3 temp;
	private Vector2 currTouch1 = Vector2.zero;
	private Vector2 lastTouch1 = Vector2.zero;
	private Vector2 currTouch2 = Vector2.zero;
	private Vector2 lastTouch2 = Vector2.zero;
	private float currDist;
	private float lastDist;
	private float zoomFactor;
	// Use this for initialization
	void Start ()
	{
		temp = transform.position;
	}
	
	// Update is called once per frame
	void Update ()
	{

		if (Input.touchCount == 2) {

			Touch touchZero = Input.GetTouch (0);
			if (touchZero.phase == TouchPhase.Moved) {
				Touch touchOne = Input.GetTouch (1);
				if (touchOne.phase == TouchPhase.Moved) {

			
					currTouch1 = Input.GetTouch (0).position;
					// Previous positions are not kept between frames; subtracting deltaPosition
					// gives where each finger was last frame.
					lastTouch1 = currTouch1 - Input.GetTouch (0).deltaPosition;
					currTouch2 = Input.GetTouch (1).position;
					lastTouch2 = currTouch2 - Input.GetTouch (1).deltaPosition;
					currDist = Vector2.Distance (currTouch1, currTouch2);
					lastDist = Vector2.Distance (lastTouch1, lastTouch2);	//Get the distance if the old touch positions
					float distanceDelta = currDist - lastDist;
			

					// Changes of one pixel or less in finger distance are ignored.
					if (Mathf.Abs (distanceDelta) > minPinchDistance) {

						// Each branch needs the fingers to move in opposite directions on one
						// axis. Only the first branch that matches moves the camera.
						if (currTouch1.x<lastTouch1.x && currTouch2.x >lastTouch2.x) {	
							// Spreading gives a negative factor, so the object moves backward:
							// lastDist 100 and currDist 110 give -10, clamped to -4, times 0.3 and
							// a 0.016 s frame, about -0.019 units.
							zoomFactor = Mathf.Clamp (lastDist - currDist, -4f, 4f);	
							transform.Translate (Vector3.forward * zoomFactor * zoomSpeed * Time.deltaTime);	
						}

						else if (currTouch1.x>lastTouch1.x && currTouch2.x <lastTouch2.x) {	
							zoomFactor = Mathf.Clamp (lastDist - currDist, -4f, 4f);	
							transform.Translate (Vector3.forward * zoomFactor * zoomSpeed * Time.deltaTime);	
						}

						else if (currTouch1.y<lastTouch1.y && currTouch2.y >lastTouch2.y) {	
							zoomFactor = Mathf.Clamp (lastDist - currDist, -4f, 4f);	
							transform.Translate (Vector3.forward * zoomFactor * zoomSpeed * Time.deltaTime);	
						}
					
						else if (currTouch1.y>lastTouch1.y && currTouch2.y <lastTouch2.y) {	
							zoomFactor = Mathf.Clamp (lastDist - currDist, -4f, 4f);	
							transform.Translate (Vector3.forward * zoomFactor * zoomSpeed * Time.deltaTime);	
						}
					}
				
					// The z limits are applied only on frames where both touches moved.
					if (transform.position.z < -1.8f) {
						temp = transform.position;
						temp.z = -1.8f;
						transform.position = temp;
					}
						else if (transform.position.z > 0f) {
						temp = transform.position;
						temp.z = 0f;
						transform.position = temp;
					}
				}
			}
		}
	}
}
