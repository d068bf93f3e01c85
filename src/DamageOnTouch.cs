/*
 * Sends the public damage value as ApplyDamage to any Player-tagged collider entering this
 * trigger, requiring a receiver.
 */
using UnityEngine;

public class DamageOnTouch : MonoBehaviour
{
	public float damage;
	
    public void OnTriggerEnter( Collider col )
    {
        if( col.gameObject.tag == "Player" )
            col.gameObject.SendMessage( "ApplyDamage", damage, SendMessageOptions.RequireReceiver );
    }		
}
