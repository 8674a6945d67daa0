using UnityEngine;

/// <summary>
/// A skill button of the battle screen; ActiveSkillManager only declares a list of them.
/// </summary>
public class UIInterfaceSkill : MonoBehaviour
{
}
