/*
 * Plain data holder grouping a joystick's name with its axis and value vectors.
 */
using UnityEngine;

public class MovingJoystick 
{
	
	public string joystickName;
	public Vector2 joystickAxis;
	public Vector2 joystickValue;

}
