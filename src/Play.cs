/*
 * On click, hides the main panel and the player sprite and shows the briefing with its two labels.
 */
using UnityEngine;

public class Play : MonoBehaviour {
	
	public dfTextureSprite panel,player,briefing;
	public dfLabel label1,label2;
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{
		panel.IsVisible=false;
		player.IsVisible=false;
		briefing.IsVisible=true;
		label1.IsVisible=true;
		label2.IsVisible=true;
	}
}
