/*
 * Exposes a value as a plain object along with a HasChanged flag for change detection.
 */
using UnityEngine;

public interface IObservableValue
{

	//======================================================
	#region Properties

	object Value
	{
		get;
	}

	bool HasChanged
	{
		get;
	}

	//======================================================
	#endregion
}
