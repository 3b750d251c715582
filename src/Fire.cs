using UnityEngine;

/// <summary>
/// The button only raises a flag; FireRay fires the shot and clears it.
/// </summary>
public class Fire : MonoBehaviour {
	public static bool fire;
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{
		fire=true;
	}
}
