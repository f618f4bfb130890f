/*
 * Slides two objects toward each other at 1/15 unit per second, one up from y=-8 and one down from
 * y=8, so both reach y=0 after 120 seconds.
 */
using UnityEngine;

public class timerScript : MonoBehaviour
{

		public GameObject hisTime;
		public GameObject herTime;

		// Use this for initialization
		void Start ()
		{
		hisTime.transform.position=new Vector3(hisTime.transform.position.x,-8,hisTime.transform.position.z);
		herTime.transform.position=new Vector3(herTime.transform.position.x,8,herTime.transform.position.z);
		}
	
		// Update is called once per frame
		void Update ()
		{
		hisTime.transform.position+=new Vector3(0,Time.deltaTime/15,0);
		herTime.transform.position+=new Vector3(0,-Time.deltaTime/15,0);
		}


}
