/*
 * Tints the given sprite red while this component is enabled, white otherwise.
 */
using UnityEngine;

public class EnableRedBall : MonoBehaviour {
	public SpriteRenderer ballrenderer;

	void OnEnable ()
	{
		ballrenderer.color = Color.red;
	}
	void OnDisable ()
	{
		ballrenderer.color = Color.white;
	}
}
