/*
 * Counts clicks. The seventh sets the static check flag and shows lbl, and while check is true
 * PlayerHit skips game over at zero health.
 */
using UnityEngine;

public class SecretButton : MonoBehaviour {
	public static bool check=false;
	int count=0;
	public dfLabel lbl;
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{
		count++;
		if(count==7)
		{
			Debug.Log("Click");
			check=true;
			lbl.IsVisible=true;
		}
	}
}
