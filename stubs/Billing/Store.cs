// Stand-in for the app store's billing (plain): every purchase answers unpaid (cancelled), so no
// receipt ever reaches the game server. Only a test may set the store to paid.
using System;
using System.Collections.Generic;

namespace Billing
{
	/// <summary>
	/// What the store hands back for a paid purchase.
	/// </summary>
	public class Receipt
	{
		public string productId;
		public string orderId;
		public string purchaseData;
		public string signature;
	}

	public static class Store
	{
		/// <summary>
		/// False: every purchase is cancelled. Only tests set it.
		/// </summary>
		public static bool paid;

		static List<string> owned = new List<string>();

		/// <summary>
		/// Answers at once: onCancelled when unpaid, else onPaid with a receipt.
		/// </summary>
		public static void Purchase(string productId, Action<Receipt> onPaid, Action onCancelled)
		{
			if (!paid)
			{
				onCancelled();
				return;
			}
			Receipt receipt = new Receipt();
			receipt.productId = productId;
			receipt.orderId = Guid.NewGuid().ToString();
			receipt.purchaseData = "{\"productId\":\"" + productId + "\",\"orderId\":\"" + receipt.orderId + "\"}";
			receipt.signature = string.Empty;
			owned.Add(productId);
			onPaid(receipt);
		}

		/// <summary>
		/// Uses up a bought product so it can be bought again; false when it isn't owned.
		/// </summary>
		public static bool Consume(string productId)
		{
			return owned.Remove(productId);
		}
	}
}
