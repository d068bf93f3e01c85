/*
 * Holds a health value that ApplyDamage lowers, with no floor.
 */
using UnityEngine;

public class PlayerHealth : MonoBehaviour
{
	public float health;
	
	public void ApplyDamage( float damage )
	{
		health -= damage;
	}
}
