/*
 * Holds the highest score as a plain object, not a component.
 */
using UnityEngine;

public class PlayerProgress
{
	public int highestScore;
}
