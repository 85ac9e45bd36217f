/*
 * Declares two enums: how an alien reaches a path point, and what it does there.
 */
using UnityEngine;

public class Alien
{
	public enum AlienPathPointTypes
	{
		WALK,
		RUN,
		JUMP
	}

	public enum AlienPathPointStayActivity
	{
		IDLE,
		ATTACK,
		SHOT1,
		SHOT2,
		SHOT3,
		SHOT4
	}
}
