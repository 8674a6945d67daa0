using System.Collections.Generic;

/// <summary>
/// Timed buffs an item or a peer gives.
/// </summary>
public class InstanceBuffTable : Table<InstanceBuffTable, InstanceBuffTable.Item>
{
	public class Item : TableItem
	{
		public Defined.BuffType type;
		public float value;
		public float time;
	}

	/// <summary>
	/// The buff the NOS item gives; peers are told this index.
	/// </summary>
	public const int NOS_BUFF = 150001;

	/// <summary>
	/// Returns a new buff each time, because the tank counts its time down.
	/// </summary>
	public Defined.BuffInfo GetInstanceBuff(int index)
	{
		Item item = GetItem(index);
		Defined.BuffInfo buff = new Defined.BuffInfo();
		buff.type = item.type;
		buff.value = item.value;
		buff.time = item.time;
		return buff;
	}

	public Defined.BuffInfo GetNosBuff()
	{
		return GetInstanceBuff(NOS_BUFF);
	}
}
