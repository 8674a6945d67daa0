/// <summary>
/// Constants the server and the factory screens share: mail kinds, the buttons of a ranking row
/// (0 none, 1 add friend, 2 remove friend) and a friend request still pending.
/// </summary>
public enum Define
{
	MAIL_ID_UNDEFINED = 0,
	MAIL_ID_GIFT_ADMIN = 1,
	MAIL_ID_GIFT_FRIEND = 2,
	MAIL_ID_ADD_FRIEND = 3,

	RANK_BTN_INVIS = 0,
	RANK_BTN_ADD = 1,
	RANK_BTN_DEL = 2,

	// ScoreRankingInfo.buddy: 0 no friend, 1 friend, 2 a request still pending.
	RANK_BUDDY_PENDING = 2,
}
