/*
 * Shows a frame rate averaged over windows of updateInterval seconds: Update sums per-frame rates,
 * OnGUI prints their mean, and whichever of the two runs first after the window ends starts a new
 * one.
 */
using UnityEngine;

//Shows FPS of the scene.
[System.Serializable]
public class FPS : MonoBehaviour
{
	public float updateInterval;
	private float accum;
	private int frames;
	private float timeleft;
	
	public FPS ()
	{
		updateInterval = 0.5f;
	}
	
	public virtual void  Start ()
	{
		timeleft = updateInterval;
	}
	
	public virtual void  Update ()
	{
		if (timeleft <= 0.0f) {
			timeleft = updateInterval;
			accum = 0;
			frames = 0;
		}

		timeleft -= Time.deltaTime;
		// For example, a deltaTime of 0.02 at timeScale 1 adds 50.
		accum += Time.timeScale / Time.deltaTime;
		++frames;
	}

	public virtual void  OnGUI ()
	{
		GUI.Label (new Rect (0, 0, 100, 100), "" + (accum/frames).ToString ("f2"));
		
		if (timeleft <= 0.0f) {
			timeleft = updateInterval;
			accum = 0;
			frames = 0;
		}
	}
	
	public virtual void  Main ()
	{
	}
}
