/*
 * Contract for a touch source exposing a count, a touch list, indexed access and Update.
 */
using UnityEngine;

using System.Collections.Generic;

public interface IDFTouchInputSource
{
	int TouchCount
	{
		get;
	}
	
	IList<dfTouchInfo> Touches
	{
		get;
	}
	
	void Update();
	
	dfTouchInfo GetTouch( int index );
}
