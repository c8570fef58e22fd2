using UnityEngine;

public class Control : MonoBehaviour
{

	
	// Active GameObjects
	[HideInInspector]
	public static GameObject[] ActiveObjects;
	// Prepared
	private GameObject[] Prepared;
	
	// Selected GameObject
	private GameObject select;
	
	// WrongItem
	public GameObject WrongItem;
	// String
	private string ObjName = string.Empty;
	private char[] sName;
	
	// Use this for initialization
	private void Start ()
	{
		
		// Collect All Prepared Items And
		// Disable In Starting For Hide
		Prepared = GameObject.FindGameObjectsWithTag ("Prepared");
		
		
		// Templates are found while still active and then hidden, because FindGameObjectsWithTag
		// does not return inactive objects.
		for (int i = 0; i < Prepared.Length; i++) 
		{
			Prepared [i].SetActive (false);
		}
		
	}
	
	// Update is called once per frame
	private void Update ()
	{
		// IsCheck is a one-shot request: it is cleared below, so one merge runs per request.
		if(AppController.IsCheck == true)
		{
		
			// Collect active GameObjects TAG "ActiveObjects"
			ActiveObjects = GameObject.FindGameObjectsWithTag ("ActiveObjects");
			
			// Merging its names and change the tag
			// Tag is necessary because prevent from merging names again
			for (int i = 0; i < ActiveObjects.Length; i++) 
			{
				
				// Name
				ObjName += ActiveObjects [i].name;
				
				// Tag
				ActiveObjects [i].tag = "PlacedObjects";
				
			}
			
			
			
			// Sorting the characters makes the key independent of placement order, e.g. names "B"
			// then "A" give "BA", sorted to "AB".
			sName = ObjName.ToCharArray ();
			System.Array.Sort<char> (sName);
			
			ObjName = new string (sName);
			
			AppController.IsCheck = false;
			// Finding that GameObject who has same name
			// With the GameObject we are currently concerning
			for (int i = 0; i < Prepared.Length; i++) 
			{
				// A Prepared template only matches if its name already has its characters in
				// sorted order.
				if (Prepared [i].name == ObjName) 
				{
					
					// Store that GameObject
					select = Prepared [i];
					
					// Get out from the loop
					break;
				}
			}
			
			// Show corresponding underfined objects if any
			if (select) 
			{
				
				// Instantiate that GameObject
				GameObject objectInstance = (GameObject)Instantiate (select, select.transform.position, Quaternion.identity);
				
				// Renamed to the key, so the clone does not keep Unity's "(Clone)" suffix.
				objectInstance.name = ObjName;
				
				// Enable it because at starting it is disable
				objectInstance.SetActive (true);
				// Cleared so the next check does not reuse this match.
				select = null;
				
			} 
			else 
			{
				
				// otherwise
				GameObject wrongItem = (GameObject)Instantiate (WrongItem, WrongItem.transform.position, Quaternion.identity);
				
				wrongItem.SetActive (true);
				
				Debug.Log ("Wrong Name : " + ObjName);
				
			}
			
			// Checking for available number of active gameobject
			// and based on that enabling the clickbable items
			
			if (ActiveObjects.Length == 1) 
			{
				
				// Slots are freed by count only: n merged objects clear positions one to n, and
				// more than six clear none.
				AppController.IsPositionOne = false;
				
			}
			else if (ActiveObjects.Length == 2) 
			{
				
				AppController.IsPositionOne = false;
				AppController.IsPositionTwo = false;
				
			} 
			else if (ActiveObjects.Length == 3) 
			{
				
				AppController.IsPositionOne = false;
				AppController.IsPositionTwo = false;
				AppController.IsPositionThree = false;
				
			} 
			else if (ActiveObjects.Length == 4) 
			{
				
				AppController.IsPositionOne = false;
				AppController.IsPositionTwo = false;
				AppController.IsPositionThree = false;
				AppController.IsPositionFour = false;
				
			} 
			else if (ActiveObjects.Length == 5) 
			{
				
				AppController.IsPositionOne = false;
				AppController.IsPositionTwo = false;
				AppController.IsPositionThree = false;
				AppController.IsPositionFour = false;
				AppController.IsPositionFive = false;
				
			} 
			else if (ActiveObjects.Length == 6) 
			{
				
				AppController.IsPositionOne = false;
				AppController.IsPositionTwo = false;
				AppController.IsPositionThree = false;
				AppController.IsPositionFour = false;
				AppController.IsPositionFive = false;
				AppController.IsPositionSix = false;
				
			} 
			else 
			{	
				// When All Checking are done and even
				// the two items sides are also sorted in ascending order
				
			}
			
			// Disable All Active GameObjects After Merging
			
			if (ActiveObjects.Length > 0) 
			{
				
				for (int i = 0; i < ActiveObjects.Length; i++) 
				{
					
					ActiveObjects [i].SetActive (false);
					
				}
				
			}
			
			
			// Clear String Every Update
			ObjName = string.Empty;
		}
	}
}
