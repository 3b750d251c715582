// Stand-in for the df GUI library: the controls that src/ reads and sets, a click for the host, and,
// empty, the types that src/'s delegates and interfaces name.
using System;
using UnityEngine;

public class dfControl : MonoBehaviour
{
	bool visible = true;
	public float Opacity = 1f;

	/// <summary>False while this control or a control it sits in is hidden.</summary>
	public bool IsVisible
	{
		get
		{
			for (Transform up = transform.parent; up != null; up = up.parent)
			{
				dfControl outer = up.GetComponent<dfControl>();
				if (outer != null) return visible && outer.IsVisible;
			}
			return visible;
		}
		set => visible = value;
	}

	/// <summary>For the host: the player clicks this control.</summary>
	public void Click() => Scene.Message(gameObject, "OnClick", this, new dfMouseEventArgs(this));
}

public class dfLabel : dfControl
{
	public string Text = "";
}

public class dfButton : dfControl { }

public class dfPanel : dfControl { }

public class dfTextureSprite : dfControl
{
	public Texture2D Texture;
}

public class dfProgressBar : dfControl
{
	float value;
	public float Value
	{
		get => value;
		set => this.value = Math.Clamp(value, 0f, 1f);
	}
}

public class dfTweenPlayableBase : MonoBehaviour { }

public class dfTweenFloat : dfTweenPlayableBase
{
	public bool IsPlaying { get; private set; }
	public void Play() => IsPlaying = true;
	public void Stop() => IsPlaying = false;
}

public class dfMouseEventArgs
{
	public dfControl Source;
	public dfMouseEventArgs(dfControl source) => Source = source;
}

public class dfEventCategoryAttribute : Attribute
{
	public dfEventCategoryAttribute(string category) { }
}

public class dfList<T> { }
public class dfRenderData { }
public class dfTouchInfo { }
public class dfTouchEventArgs { }
public class dfKeyEventArgs { }
public class dfFocusEventArgs { }
public class dfDragEventArgs { }
public class dfGestureBase { }
