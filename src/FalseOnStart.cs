using UnityEngine;

/// <summary>
/// No behaviour; both Unity callbacks are empty.
/// </summary>
[System.Serializable]
public class FalseOnStart : MonoBehaviour
{
	// Use this for initialization
	public virtual void Start ()
    {
	
	}

	
	// Update is called once per frame
	public virtual void Update ()
    {
	
	}
}
