/// <summary>
/// A purchase the store reported, kept by Server until the game server has verified it.
/// </summary>
public class GooglePurchase
{
	public string productId;
	public string orderId;
}
