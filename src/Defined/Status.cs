namespace Defined
{
	/// <summary>
	/// Combat values of a tank. Table entries are shared, so callers change a Copy; adding two
	/// statuses gives a new one.
	/// </summary>
	public class Status
	{
		public int damage;
		public int armour;
		public int maxHP;
		public int durabilityHP;
		public float moveSpeed;
		public float rotateSpeed;
		public float turretSpeed;
		public float turretRange;
		public float elevationAngle;
		public float fireTime;
		public float radioDistance;
		public float radarDistance;
		public float weight;

		public Status Copy()
		{
			return (Status)MemberwiseClone();
		}

		public static Status operator +(Status a, Status b)
		{
			Status s = a.Copy();
			s.damage += b.damage;
			s.armour += b.armour;
			s.maxHP += b.maxHP;
			s.durabilityHP += b.durabilityHP;
			s.moveSpeed += b.moveSpeed;
			s.rotateSpeed += b.rotateSpeed;
			s.turretSpeed += b.turretSpeed;
			s.turretRange += b.turretRange;
			s.elevationAngle += b.elevationAngle;
			s.fireTime += b.fireTime;
			s.radioDistance += b.radioDistance;
			s.radarDistance += b.radarDistance;
			s.weight += b.weight;
			return s;
		}
	}
}
