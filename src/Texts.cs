/*
 * Every frame, copies one AppController value into the UI Text on the same object. BtnType picks
 * the value, and for BtnType 0 so does Type. Values that match no branch leave the text as it was.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Texts : MonoBehaviour {
	
	/// <summary>
	/// 0 shows an item counter picked by Type; 1 shows SelectedLevels, 2 and 6 TotalCoins, 3
	/// Smiles, 4 Sad, 5 Coins, 7 TargetCoins.
	/// </summary>
	public int BtnType;
	
	/// <summary>
	/// Read only when BtnType is 0.
	/// </summary>
	public int Type;
	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		// The Text component is looked up again each frame in each branch, so the object needs one
		// attached for any matching combination.
		if(BtnType==(0))
		{
			// Type 0 to 2 are Cone1 to Cone3, 3 to 8 are Scoop1 to Scoop6, 9 to 11 are Cream1 to
			// Cream3, and 12 to 14 are Topping1 to Topping3.
			if(Type==(0))
			{
				((Text)GetComponent(typeof(Text))).text = AppController.Cone1.ToString();
			}
			else if(Type==(1))
			{
				((Text)GetComponent(typeof(Text))).text = AppController.Cone2.ToString();
			}
			else if(Type==(2))
			{
				((Text)GetComponent(typeof(Text))).text = AppController.Cone3.ToString();
			}
			
			
			else if(Type==(3))
			{
				((Text)GetComponent(typeof(Text))).text = AppController.Scoop1.ToString();
			}
			else if(Type==(4))
			{
				((Text)GetComponent(typeof(Text))).text = AppController.Scoop2.ToString();
			}
			else if(Type==(5))
			{
				((Text)GetComponent(typeof(Text))).text = AppController.Scoop3.ToString();
			}
			else if(Type==(6))
			{
				((Text)GetComponent(typeof(Text))).text = AppController.Scoop4.ToString();
			}
			else if(Type==(7))
			{
				((Text)GetComponent(typeof(Text))).text = AppController.Scoop5.ToString();
			}
			else if(Type==(8))
			{
				((Text)GetComponent(typeof(Text))).text = AppController.Scoop6.ToString();
			}
			
			else if(Type==(9))
			{
				((Text)GetComponent(typeof(Text))).text = AppController.Cream1.ToString();
			}
			else if(Type==(10))
			{
				((Text)GetComponent(typeof(Text))).text = AppController.Cream2.ToString();
			}
			else if(Type==(11))
			{
				((Text)GetComponent(typeof(Text))).text = AppController.Cream3.ToString();
			}
			
			
			else if(Type==(12))
			{
				((Text)GetComponent(typeof(Text))).text = AppController.Topping1.ToString();
			}
			else if(Type==(13))
			{
				((Text)GetComponent(typeof(Text))).text = AppController.Topping2.ToString();
			}
			else if(Type==(14))
			{
				((Text)GetComponent(typeof(Text))).text = AppController.Topping3.ToString();
			}
		}
		
		else if(BtnType==(1))
		{
			((Text)GetComponent(typeof(Text))).text = AppController.SelectedLevels.ToString();
		}
		
		else if(BtnType==(2))
		{
			((Text)GetComponent(typeof(Text))).text = AppController.TotalCoins.ToString();
		}
		else if(BtnType==(3))
		{
			((Text)GetComponent(typeof(Text))).text = AppController.Smiles.ToString();
		}
		else if(BtnType==(4))
		{
			((Text)GetComponent(typeof(Text))).text = AppController.Sad.ToString();
		}
		
		else if(BtnType==(5))
		{
			((Text)GetComponent(typeof(Text))).text = AppController.Coins.ToString();
		}
		
		else if(BtnType==(6))
		{
			((Text)GetComponent(typeof(Text))).text = AppController.TotalCoins.ToString();
		}
		else if(BtnType==(7))
		{
			((Text)GetComponent(typeof(Text))).text = AppController.TargetCoins.ToString();
		}
	}
}
