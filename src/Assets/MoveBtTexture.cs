/*
 * Every frame scrolls the material's main texture horizontally at 0.2 UV units per second.
 */
using UnityEngine;

public class MoveBtTexture : MonoBehaviour {
	private Vector2 _uvSpeed = new Vector2(1f, 0f);
	public Vector2 _uvOffset = Vector2.zero;

	void LateUpdate () {
		_uvOffset += (_uvSpeed * Time.deltaTime*0.2f);
		renderer.material.SetTextureOffset("_MainTex", _uvOffset);
	}
}
