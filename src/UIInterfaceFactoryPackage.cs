/*
 * Shows one purchasable package and starts its purchase. SetPackage maps a product id from Shared
 * to a PackageType and fills the headline, picture, notice and that package's labels with the gem
 * price from GemPriceTable and fixed contents. UpdateInfo then shows only the matching widget
 * group. Buy turns package and product into a purchase kind for GoogleBilling. Back and Buy only
 * raise isInactive, and the next Update destroys the popup; SetPackage must run before Buy.
 */
using UnityEngine;

public class UIInterfaceFactoryPackage : MonoBehaviour
{
	[System.Serializable]
	public class StarterKitInfo
	{
		public UIWidget widget;
		public UILabel tank;
		public UILabel gold;
		public UILabel gem;
		public UILabel oil;
		public UILabel addOilMax;
		public UILabel price;

		/// <summary>
		/// Everything but the price is fixed here: the panzer1b3t tank, 30000 gold, 300 gems, 50
		/// oil and an oil limit raised by 10. The price goes into the gemPrice format as argument
		/// 0.
		/// </summary>
		public void Set( float price )
		{
			this.tank.text		= StringTable.instance.GetString( "panzer1b3t" );
			this.gold.text		= "30000";
			this.gem.text		= "300";
			this.oil.text		= "50";
			this.addOilMax.text	= string.Format( StringTable.instance.GetString( "starterkitOilMax" ), 10 );
			this.price.text		= string.Format( StringTable.instance.GetString( "gemPrice" ), price );
		}
	}

	[System.Serializable]
	public class MaxOil10Info
	{
		public UIWidget widget;
		public UILabel info;
		public UILabel price;

		public void Set( float price )
		{
			this.info.text			= StringTable.instance.GetString( "oilmax10Info" );
			this.price.text			= string.Format( StringTable.instance.GetString( "gemPrice" ), price );
		}
	}
	
	[System.Serializable]
	public class PremiumServiceInfo
	{
		public UIWidget widget;
		public UILabel info;
		public UILabel price;
		
		public void Set( float price )
		{
			this.info.text			= StringTable.instance.GetString( "premiumserviceInfo" );
			this.price.text			= string.Format( StringTable.instance.GetString( "gemPrice" ), price );
		}
	}

	[System.Serializable]
	public class TankPackageInfo
	{
		public UIWidget widget;
		public UILabel tank;
		public UILabel gold;
		public UILabel gem;
		public UILabel oil;
		public UILabel addOilMax;
		public UILabel price;

		/// <summary>
		/// Unlike StarterKitInfo, the contents come from the caller; addOilLimit fills the
		/// starterkitOilMax format and price fills the gemPrice one.
		/// </summary>
		public void Set( float price, string tank, int gold, int gem, int oil, int addOilLimit  )
		{
			this.tank.text		= tank;
			this.gold.text		= gold.ToString();
			this.gem.text		= gem.ToString();
			this.oil.text		= oil.ToString();
			this.addOilMax.text	= string.Format( StringTable.instance.GetString( "starterkitOilMax" ), addOilLimit );
			this.price.text		= string.Format( StringTable.instance.GetString( "gemPrice" ), price );
		}
	}

	/// <summary>
	/// TANK covers every tank package, so Buy also checks product to tell them apart.
	/// </summary>
	enum PackageType
	{
		NONE				= 0,
		START_KIT			= 1,
		MAX_OIL_10			= 2,
		PREMIUM_SERVICE		= 3,
		TANK				= 4,
	}

	public UISprite						mainImage;
	public UILabel						headline;
	public UILabel						notice;

	public StarterKitInfo					starterKit;
	public MaxOil10Info						maxOil10;
	public PremiumServiceInfo				pService;
	public TankPackageInfo					tankPackage;
		
	private PackageType						package		= PackageType.NONE;

	/// <summary>
	/// Set by Inactive; Update destroys the popup once it is true.
	/// </summary>
	bool isInactive = false;
	/// <summary>
	/// Stays -1 until SetPackage runs; while it is negative, Buy returns at once.
	/// </summary>
	int product = -1;

	void Start()
	{
	}

	void Update()
	{
		// Destruction happens on the next Update rather than inside the button handler that closes
		// the popup.
		if( this.isInactive )
			Destroy( this.gameObject );
	}

	public void Back()
	{
		Inactive();
	}

	/// <summary>
	/// An id that matches no branch still sets product, but it keeps the previous package and
	/// texts; Buy then finds kind 0 and only closes the popup.
	/// </summary>
	public void SetPackage( int product )
	{
		this.product = product;


		if( product == Shared.PACKAGE_STARTER_KIT )
		{
			this.package		= PackageType.START_KIT;
			this.headline.text	= StringTable.instance.GetString("buyStarterkit");
			this.mainImage.spriteName = "in_startkit";
			this.notice.text	= StringTable.instance.GetString( "starterkitNotice" );
			// The same id picks the GemPriceTable row, and its value is the gem price shown.
			this.starterKit.Set( GemPriceTable.instance.GetItem( Shared.PACKAGE_STARTER_KIT ).value );
		}
		else if( product == Shared.PACKAGE_OIL_MAX_10 )
		{
			this.package		= PackageType.MAX_OIL_10;
			this.headline.text	= StringTable.instance.GetString("buyOilmax10");
			this.mainImage.spriteName = "in_oil10";
			this.notice.text	= StringTable.instance.GetString( "starterkitNotice" );
			this.maxOil10.Set( GemPriceTable.instance.GetItem( Shared.PACKAGE_OIL_MAX_10 ).value );
		}
		else if( product == Shared.PACKAGE_PREMIUM_SERVICE )
		{
			this.package		= PackageType.PREMIUM_SERVICE;
			this.headline.text	= StringTable.instance.GetString("buyPremiumservice");
			this.mainImage.spriteName = "in_30day";
			// The notice is blanked for the premium and tank packages, so text left by an earlier
			// call does not remain.
			this.notice.text	= string.Empty;
			this.pService.Set( GemPriceTable.instance.GetItem( Shared.PACKAGE_PREMIUM_SERVICE ).value );
		}
		else if( product == Shared.PACKAGE_TANK_E100 )
		{
			this.package		= PackageType.TANK;
			// The tank name from the string table fills argument 0 of buyTankPackage.
			this.headline.text	= string.Format( StringTable.instance.GetString("buyTankPackage"), StringTable.instance.GetString( "e100" ) );
			this.mainImage.spriteName = "in_package_e100";
			this.notice.text	= string.Empty;
			// The arguments are price, tank name, gold, gems, oil and oil limit increase; the E100
			// gives 200000 gold, 2000 gems, 2000 oil and +10.
			this.tankPackage.Set( GemPriceTable.instance.GetItem( Shared.PACKAGE_TANK_E100 ).value, StringTable.instance.GetString("e100"), 200000, 2000, 2000, 10 );
		}
		else if( product == Shared.PACKAGE_TANK_TIGER_007 )
		{
			this.package		= PackageType.TANK;
			this.headline.text	= string.Format( StringTable.instance.GetString("buyTankPackage"), StringTable.instance.GetString( "panzer6_1_007" ) );
			this.mainImage.spriteName = "in_package_tiger007";
			// Tiger 007 gives 150000 gold, 1500 gems, 300 oil and an oil limit of +10.
			this.tankPackage.Set( GemPriceTable.instance.GetItem( Shared.PACKAGE_TANK_TIGER_007 ).value,
			                     StringTable.instance.GetString("panzer6_1_007"), 150000, 1500, 300, 10 );
			this.notice.text	= string.Empty;
		}
		else if( product == Shared.PACKAGE_TANK_CHIRI )
		{
			this.package		= PackageType.TANK;
			this.headline.text	= string.Format( StringTable.instance.GetString("buyTankPackage"), StringTable.instance.GetString( "type5" ) );
			this.notice.text	= string.Empty;
			this.mainImage.spriteName = "in_package_type5";
			this.tankPackage.Set( GemPriceTable.instance.GetItem( Shared.PACKAGE_TANK_CHIRI ).value,
			                     StringTable.instance.GetString("type5"), 60000, 600, 600, 10 );
		}
		else if( product == Shared.PACKAGE_TANK_LEOPARD )
		{
			this.package		= PackageType.TANK;
			this.headline.text	= string.Format( StringTable.instance.GetString("buyTankPackage"), StringTable.instance.GetString( "leopard" ) );
			this.notice.text	= string.Empty;
			this.mainImage.spriteName = "in_package_leopard";
			this.tankPackage.Set( GemPriceTable.instance.GetItem( Shared.PACKAGE_TANK_LEOPARD ).value,
			                     StringTable.instance.GetString("leopard"), 30000, 300, 300, 10 );
		}
		else if( product == Shared.PACKAGE_TANK_M4A3E8_KOREA )
		{
			this.package		= PackageType.TANK;
			this.headline.text	= string.Format( StringTable.instance.GetString("buyTankPackage"), StringTable.instance.GetString( "m4a3e8_korea" ) );
			this.notice.text	= string.Empty;
			this.mainImage.spriteName = "in_package_m4a3e8_korea";
			this.tankPackage.Set( GemPriceTable.instance.GetItem( Shared.PACKAGE_TANK_M4A3E8_KOREA ).value,
			                     StringTable.instance.GetString("m4a3e8_korea"), 60000, 600, 600, 10 );
		}
		else if( product == Shared.PACKAGE_TANK_T26E4 )
		{
			this.package		= PackageType.TANK;
			this.headline.text	= string.Format( StringTable.instance.GetString("buyTankPackage"), StringTable.instance.GetString( "t26e4" ) );
			this.notice.text	= string.Empty;
			this.mainImage.spriteName = "in_package_t26e4";
			this.tankPackage.Set( GemPriceTable.instance.GetItem( Shared.PACKAGE_TANK_T26E4 ).value,
			                     StringTable.instance.GetString("t26e4"), 150000, 1500, 3000, 10 );
		}
		else if( product == Shared.PACKAGE_TANK_T34US )
		{
			this.package		= PackageType.TANK;
			this.headline.text	= string.Format( StringTable.instance.GetString("buyTankPackage"), StringTable.instance.GetString( "t34us" ) );
			this.notice.text	= string.Empty;
			this.mainImage.spriteName = "in_package_t34us";
			this.tankPackage.Set( GemPriceTable.instance.GetItem( Shared.PACKAGE_TANK_T34US ).value,
			                     StringTable.instance.GetString("t34us"), 180000, 1800, 1800, 10 );
		}

		UpdateInfo();
	}

	/// <summary>
	/// A known package leaves exactly one widget group active; NONE hides all four.
	/// </summary>
	void UpdateInfo()
	{
		// 해당 패키지 위젯 제어
		NGUITools.SetActive( this.starterKit.widget.gameObject, this.package == PackageType.START_KIT );
		NGUITools.SetActive( this.maxOil10.widget.gameObject, this.package == PackageType.MAX_OIL_10 );
		NGUITools.SetActive( this.pService.widget.gameObject, this.package == PackageType.PREMIUM_SERVICE );
		NGUITools.SetActive( this.tankPackage.widget.gameObject, this.package == PackageType.TANK );
	}

	/// <summary>
	/// Sends a purchase only for a known package and product, then closes the popup, even when no
	/// purchase was sent.
	/// </summary>
	public void Buy()
	{
		if( this.product < 0 )
			return;

		// Kind numbers: 5 is the starter kit, 6 oil max 10 and 7 premium service. 8 to 14 are the
		// tank packages in the order E100, Tiger 007, Chiri, Leopard, M4A3E8 Korea, T26E4, T34US.
		// 0 means there is nothing to buy.
		int kind = 0;

		if( this.package == PackageType.START_KIT )
		{
			kind = 5;
		}

		if( this.package == PackageType.MAX_OIL_10 )
		{
			kind = 6;
		}

		if( this.package == PackageType.PREMIUM_SERVICE )
		{
			kind = 7;
		}

		// A TANK package whose product is not in this list keeps kind 0.
		if( this.package == PackageType.TANK )
		{
			if( this.product == Shared.PACKAGE_TANK_E100 )
			{
				kind = 8;
			}

			if( this.product == Shared.PACKAGE_TANK_TIGER_007 )
			{
				kind = 9;
			}

			if( this.product == Shared.PACKAGE_TANK_CHIRI )
			{
				kind = 10;
			}

			if( this.product == Shared.PACKAGE_TANK_LEOPARD )
			{
				kind = 11;
			}

			if( this.product == Shared.PACKAGE_TANK_M4A3E8_KOREA )
			{
				kind = 12;
			}

			if( this.product == Shared.PACKAGE_TANK_T26E4 )
			{
				kind = 13;
			}

			if( this.product == Shared.PACKAGE_TANK_T34US )
			{
				kind = 14;
			}
		}

		if( kind > 0 )
		{
			// Purchase receives only the kind; the price shown here is not passed on.
			GoogleBilling.Purchase( kind );
		}

		Inactive();
	}

	void Inactive()
	{
		this.isInactive = true;
	}
}
