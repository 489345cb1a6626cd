/*
 * Scrolls the renderer's main texture sideways at scrollSpeed per second, wrapping the offset so
 * it stays below 1.
 */
using UnityEngine;

//For Jet Rally Slalom.
//UVAnimation for waterline
[System.Serializable]
public class UV_Animate : MonoBehaviour
{
	public float scrollSpeed;
	
	public UV_Animate ()
	{
		scrollSpeed = 0.5f;
	}
	
	public virtual void  Update ()
	{
		float offset = Time.time * scrollSpeed;
		renderer.material.mainTextureOffset = new Vector2 (offset % 1, 0);
	}
	
	public virtual void  Main ()
	{
	}
}
