/*
 * When a collider tagged deadbody enters this trigger, finds the level-system object by name,
 * sends it ApplyExp with experience, then destroys this object.
 */
using UnityEngine;

public class ExperienceCollector : MonoBehaviour
{
	public int experience = 1;
	private GameObject STK_ExperienceAndLevelSystem;
	
    public void OnTriggerEnter( Collider other)
    {
        if( other.tag == "deadbody" )
		{
			STK_ExperienceAndLevelSystem = GameObject.Find("STK_Exeperiene and Level System");
			STK_ExperienceAndLevelSystem.SendMessage("ApplyExp", experience, SendMessageOptions.RequireReceiver);
			Destroy (gameObject);	
		}
    }
}
