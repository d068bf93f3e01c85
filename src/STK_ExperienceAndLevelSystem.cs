/*
 * Keeps an experience total that ApplyExp raises by each amount.
 */
using UnityEngine;

public class STK_ExperienceAndLevelSystem : MonoBehaviour
{
	public int experience;
	
	public void ApplyExp( int amount )
	{
		experience += amount;
	}
}
