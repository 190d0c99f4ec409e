/*
 * Declares an empty component, so attaching it adds no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;


public class contaTempo : MonoBehaviour {
   
	
}
