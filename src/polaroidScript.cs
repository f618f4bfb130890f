/*
 * Grows and shrinks the object in steps of 0.2 per frame: each Submit call either starts growing
 * or, once grown, starts shrinking.
 */
using UnityEngine;

public class polaroidScript : MonoBehaviour
{
		private bool scale = false;

		private bool grown = false;
		private bool retrec = false;
		private bool retreced = true;




	
		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Growth runs by calling Submit each frame until scale x reaches 3.1.
				if (scale) {
						if (gameObject.transform.localScale.x<3.1f) {
								Submit ();
						} else {
								grown = true;
								scale = false;
						}


				}

				if (retrec) {
						// Shrinking repeats each frame until scale x reaches 0.6696862 or below.
						if (gameObject.transform.localScale.x>0.6696862) {
								retrecir ();
						} else {
								retrec = false;

						}
				}

		}

		public void Submit ()
		{

			
				if (grown) {
						retrecir ();					
				} else {
						scale = true;
						gameObject.transform.localScale += new Vector3 (0.2f, 0.2f, 0.2f);

				}



		}

		public void retrecir ()
		{

				grown = false;

				retrec = true;


				gameObject.transform.localScale -= new Vector3 (0.2f, 0.2f, 0.2f);


		}


}
