/*
 * Hooks the store-initialized event before calling SoomlaStore.Initialize with the StoreAssets
 * catalog, so the callback cannot be missed.
 */
using UnityEngine;
using Soomla;
using Soomla.Store;

namespace Soomla
{
	public class InitializeSoomla : MonoBehaviour
		{
		public void Start () 
		{
			StoreEvents.OnSoomlaStoreInitialized += OnSoomlaStoreInitialized;
			
			SoomlaStore.Initialize(new StoreAssets());
		}
		
		public void OnSoomlaStoreInitialized()
		{

		}
	}
}
