/*
 * Contract for producing several dfRenderData batches in one call, returned as a dfList.
 */
using UnityEngine;

public interface IDFMultiRender
{
	dfList<dfRenderData> RenderMultiple();
}
