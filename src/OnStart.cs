/*
 * When enabled, shows the entry of RespectiveObjects indexed by the shared value that Type
 * selects: Telephone, Chair, Desert, or SelectedLevels minus one.
 */
using UnityEngine;

[System.Serializable]
public class OnStart : MonoBehaviour
{
	public int Type;

	public GameObject[] RespectiveObjects;
	public virtual void OnEnable() 
	{
		if (Type == 0)
			RespectiveObjects [AppController.Telephone].SetActive (true);

		else if(Type == 1)
			RespectiveObjects [AppController.Chair].SetActive (true);

		else if(Type == 2)
			RespectiveObjects [AppController.Desert].SetActive (true);

		else if (Type == 3) {
			// Level objects appear only while Levels is at most 8.
			if(AppController.Levels <= 8 )
				RespectiveObjects [AppController.SelectedLevels - 1].SetActive (true);
		}

	}

	// Update is called once per frame
	public virtual void Update ()
	{
	
	}
}
