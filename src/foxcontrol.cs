/*
 * Declares a parameterless jump callback type and five character states.
 */
using UnityEngine;
public delegate void JumpDelegate();

public enum CharacterState
{
	Normal,
	Jumping,
	Falling,
	Landing,
	Dying,
}
