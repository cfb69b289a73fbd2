/*
 * Covers the screen with fadeTexture tinted by currentColor, fading from opaque black to
 * transparent over three seconds counted from Start.
 */
using UnityEngine;

public class FadeCameraIn : MonoBehaviour {
  public Texture fadeTexture;
  public Color currentColor;
  private Color startColor = new Color(0,0,0,1);
  private Color endColor = new Color(0,0,0,0);
  private float duration = 3;
  private float startTime;

  // Use this for initialization
  void Start () {
    currentColor = new Color (0, 0, 0, 1);
    startTime = Time.time;
  }
  
  void OnGUI() {
    GUI.color = currentColor;
    GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture);
  }
  
  void Update () {
    // t is clamped to 0..1, so at 1.5 seconds alpha is 0.5 and from 3 seconds on the overlay is
    // clear.
    currentColor = Color.Lerp(startColor, endColor, (Time.time - startTime) / duration);
    print(currentColor);
    if(startColor == endColor)
      enabled = false;
	}
}
