/*
 * Supplies the Soomla store catalog: five single-use goods, four coin packs and a no-ads item,
 * each bought through the market at a fixed price. Only GetGoods returns items; currencies, packs
 * and categories are empty arrays. BuyBtn passes these ID constants to BuyItem and InAppEvents
 * switches on them, so each must match the item ID and product ID given to its good.
 */
using Soomla;
using Soomla.Store;

namespace Soomla
{
	public class StoreAssets : IStoreAssets
	{
		/** Static Final Members **/

		public const string Top_Chef_Cookie_Shop_Coin_2000_ID   = "top_chef_cookie_shop_coin_2000";
		public const string Top_Chef_Cookie_Shop_Coin_5000_ID   = "top_chef_cookie_shop_coin_5000";
		public const string Top_Chef_Cookie_Shop_Coin_8000_ID   = "top_chef_cookie_shop_coin_8000";
		public const string Top_Chef_Cookie_Shop_Coin_15000_ID   = "top_chef_cookie_shop_coin_15000";
		public const string Top_Chef_Cookie_Shop_No_Ads_ID       = "top_chef_cookie_shop_no_ads";
		
		/** Static Properties **/
		
		public static VirtualGood Top_Chef_Cookie_Shop_Coin_2000_Product = new SingleUseVG("2000 Coins", "Get 2000 Coins", "top_chef_cookie_shop_coin_2000" /*product id*/, new PurchaseWithMarket("top_chef_cookie_shop_coin_2000", 1.99));
		
		
		/// <summary>
		/// SingleUseVG takes name, description, item ID and purchase type. The 3.99 is the price
		/// handed to PurchaseWithMarket along with the product ID.
		/// </summary>
		public static VirtualGood Top_Chef_Cookie_Shop_Coin_5000_Product = new SingleUseVG("5000 Coins", "Get 5000 Coins", "top_chef_cookie_shop_coin_5000" /*product id*/, new PurchaseWithMarket("top_chef_cookie_shop_coin_5000", 3.99));
		
		
		
		public static VirtualGood Top_Chef_Cookie_Shop_Coin_8000_Product = new SingleUseVG("8000 Coins", "Get 8000 Coins", "top_chef_cookie_shop_coin_8000" /*product id*/, new PurchaseWithMarket("top_chef_cookie_shop_coin_8000", 5.99));
		
		
		
		public static VirtualGood Top_Chef_Cookie_Shop_Coin_15000_Product = new SingleUseVG("15000 Coins", "Get 15000 Coins", "top_chef_cookie_shop_coin_15000" /*product id*/, new PurchaseWithMarket("top_chef_cookie_shop_coin_15000", 9.99));


		public static VirtualGood Top_Chef_Cookie_Shop_No_Ads_Product = new SingleUseVG("No Ads", "No More Ads!", "top_chef_cookie_shop_no_ads" /*product id*/, new PurchaseWithMarket("top_chef_cookie_shop_no_ads", 4.99));

		public int GetVersion()
		{
			return 0;
		}
		
		public VirtualCurrency[] GetCurrencies()
		{
			return new VirtualCurrency[]{
				
			};
		}
		
		public VirtualGood[] GetGoods()
		{
			// Returns all five static goods, so adding a product means adding its field here as
			// well as its ID constant.
			return new VirtualGood[]{Top_Chef_Cookie_Shop_Coin_2000_Product, Top_Chef_Cookie_Shop_Coin_5000_Product, Top_Chef_Cookie_Shop_Coin_8000_Product, Top_Chef_Cookie_Shop_Coin_15000_Product,Top_Chef_Cookie_Shop_No_Ads_Product};
		}
		
		public VirtualCurrencyPack[] GetCurrencyPacks() {
			return new VirtualCurrencyPack[]{
			};
		}
		
		public VirtualCategory[] GetCategories()
		{
			return new VirtualCategory[]{};
		}
	}
}
