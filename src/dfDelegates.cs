using UnityEngine;

/// <summary>
/// This delegate is used for all events related to mouse events
/// </summary>
/// <param name="control"></param>
/// <param name="mouseEvent"></param>
[dfEventCategory("Mouse Input")]
public delegate void MouseEventHandler( dfControl control, dfMouseEventArgs mouseEvent );

/// <summary>
/// This delegate is used for all events related to touch events. A "touch" is
/// any event that originates from a Unity Touch object and does not include any
/// mouse events - even if such mouse events were synthesized from mouse events
/// due to running on a desktop or Web platform.
/// </summary>
/// <param name="control"></param>
/// <param name="touchData"></param>
[dfEventCategory("Mouse Input")]
public delegate void ControlMultiTouchEventHandler( dfControl control, dfTouchEventArgs touchData );

/// <summary>
/// This delegate is used by events that have no additional information
/// or context (such as the dfControl.Click() event). 
/// </summary>
/// <param name="control"></param>
[dfEventCategory("General")]
public delegate void ControlCallbackHandler( dfControl control );

/// <summary>
/// This delegate is used for control events that relate to keyboard input
/// </summary>
/// <param name="control"></param>
/// <param name="keyEvent"></param>
[dfEventCategory("Keyboard Input")]
public delegate void KeyPressHandler( dfControl control, dfKeyEventArgs keyEvent );

/// <summary>
/// This delegate is used for events related to two controls changing focus
/// </summary>
/// <param name="control"></param>
/// <param name="args"></param>
[dfEventCategory("Focus")]
public delegate void FocusEventHandler( dfControl control, dfFocusEventArgs args );

/// <summary>
/// This delegate is used when a property is changed on a dfControl and the
/// listeners need to receive which instance raised the
/// property change event, and the current value.
/// </summary>
[dfEventCategory("Properties")]
public delegate void PropertyChangedEventHandler<T>( dfControl control, T value );

/// <summary>
/// This delegate is used for control events that relate to drag and drop gestures
/// </summary>
/// <param name="control"></param>
/// <param name="dragEvent"></param>
[dfEventCategory("Drag and Drop")]
public delegate void DragEventHandler( dfControl control, dfDragEventArgs dragEvent );

/// <summary>
/// This delegate is used for control events that relate to child controls being
/// added to or removed from a dfControl
/// </summary>
/// <param name="container"></param>
/// <param name="child"></param>
[dfEventCategory("Child Controls")]
public delegate void ChildControlEventHandler( dfControl container, dfControl child );

/// <summary>
/// This delegate is used for event notifications related to the Tweeners (dfTweenVector3,
/// dfTweenFloat, dfTweenInt, and dfTweenColor) that are part of the UI system
/// </summary>
[dfEventCategory("Animation Events")]
public delegate void TweenNotification( dfTweenPlayableBase sender );

/// <summary>
/// This delegate is used for event notifications related to the dfBindingComponent
/// components that are part of the UI system
/// </summary>
[dfEventCategory("Properties")]
public delegate void ValueChangedEventHandler<T>( object sender, T value );

/// <summary>
/// Raised with the gesture itself. The constraint limits T to dfGestureBase types, so a handler
/// receives the concrete gesture type and needs no cast.
/// </summary>
public delegate void dfGestureEventHandler<T>( T gesture ) where T : dfGestureBase;
