using System.Collections.Generic;

/// <summary>
/// Active skills: skill points to use, cool time and the skill's value.
/// </summary>
public class ActiveSkillTable : Table<ActiveSkillTable, ActiveSkillTable.Item>
{
	public class Item : TableItem
	{
		public int point;
		public float coolTime;
		public Defined.ActiveSkillType skillType;
		public int value;
	}
}
