/*
 * Abstracts key, axis and mouse-button queries and mouse position behind an interface, so input
 * can come from a replaceable source.
 */
using UnityEngine;

public interface IInputAdapter
{
	bool GetKeyDown( KeyCode key );

	bool GetKeyUp( KeyCode key );

	float GetAxis( string axisName );

	Vector2 GetMousePosition();

	bool GetMouseButton( int button );

	bool GetMouseButtonDown( int button );

	bool GetMouseButtonUp( int button );
}
