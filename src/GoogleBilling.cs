using UnityEngine;

/// <summary>
/// The game's side of the app store: buys the packages (kinds 5 to 14, as the package popup
/// numbers them), has the game server verify a paid purchase, and after that consumes it and asks
/// the server for the package.
/// </summary>
public static class GoogleBilling
{
	const int FIRST_PACKAGE_KIND = 5;

	// Kinds 5..14 are the packages 131401..131410 (Shared.PACKAGE_*).
	static string ProductId(int kind)
	{
		return "package_" + (Shared.PACKAGE_STARTER_KIT + kind - FIRST_PACKAGE_KIND);
	}

	public static void Purchase(int kind)
	{
		Billing.Store.Purchase(ProductId(kind), delegate(Billing.Receipt receipt) {
			GooglePurchase purchase = new GooglePurchase();
			purchase.productId = receipt.productId;
			purchase.orderId = receipt.orderId;
			Server.instance.purchase = purchase;
			Server.instance.RequestPurchaseVerification(receipt.purchaseData, receipt.signature, 0);
		}, delegate() {
			Debug.Log("Purchase cancelled : " + ProductId(kind));
			if (!CharacterMessageBox.IsActive())
				CharacterMessageBox.instance.Active(StringTable.instance.GetString("purchaseCancelled"));
		});
	}

	/// <summary>
	/// The kind of a product id; -1 when it is none of the packages.
	/// </summary>
	public static int GetIndexID(string productId)
	{
		for (int kind = FIRST_PACKAGE_KIND; kind <= FIRST_PACKAGE_KIND + 9; kind++)
		{
			if (ProductId(kind) == productId)
				return kind;
		}
		return -1;
	}

	/// <summary>
	/// Called once the server verified the purchase: the store uses it up and the server gives the
	/// package.
	/// </summary>
	public static void Consume(int kind)
	{
		if (Billing.Store.Consume(ProductId(kind)))
			Server.instance.RequestBuyPackage(Shared.PACKAGE_STARTER_KIT + kind - FIRST_PACKAGE_KIND, Server.instance.purchase.orderId);
	}
}
