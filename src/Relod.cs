/*
 * A click sets the static relod flag, which FireRay's Update handles and then clears.
 */
using UnityEngine;

public class Relod : MonoBehaviour {
	public static bool relod;
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{
		relod=true;
	}
}
