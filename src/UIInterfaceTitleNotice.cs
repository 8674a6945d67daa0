using UnityEngine;

/// <summary>
/// The paged notice popup of the title; its buttons call TitleCommand's NextNotice, PrevNotice,
/// CloseNotice and its toggle ChangeNoticeOption.
/// </summary>
public class UIInterfaceTitleNotice : MonoBehaviour
{
	public UITextList noticeTextList;
	public UILabel noticeIndex;
	public UIButton noticeLeftPageBtn;
	public UIButton noticeRightPageBtn;
}
