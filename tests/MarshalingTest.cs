using System;
using System.Linq;
using System.Reflection;
using Nettention.Proud;
using Xunit;

/// <summary>
/// The game's own types on the wire: field by field, lists as a count then the items.
/// </summary>
public class MarshalingTest
{
	[Fact]
	public void EveryTypeComesBackAsItWasWritten()
	{
		MethodInfo[] writes = typeof(CustomMarshaler).GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.Name == "Write").ToArray();
		Assert.Equal(20, writes.Length);
		int seed = 0;
		foreach (MethodInfo write in writes)
		{
			Type t = write.GetParameters()[1].ParameterType;
			object value = Samples.Make(t, seed += 10);
			Message msg = new Message();
			write.Invoke(null, new object[] { msg, value });
			object[] args = { msg, null };
			Assert.True((bool)typeof(CustomMarshaler).GetMethod("Read", new[] { typeof(Message), t.MakeByRefType() }).Invoke(null, args), t.Name);
			Assert.Equal(Samples.Content(value), Samples.Content(args[1]));
			Assert.Equal(msg.Length, msg.ReadOffset);
		}
	}

	[Fact]
	public void AMessageThatEndsTooSoonFailsToRead()
	{
		Defined.TankInfo tank = (Defined.TankInfo)Samples.Make(typeof(Defined.TankInfo), 1);
		Message full = new Message();
		CustomMarshaler.Write(full, tank);

		// Only the first fields and the count of the list: its items are missing.
		Message cut = new Message();
		Marshaler.Write(cut, tank.type);
		Marshaler.Write(cut, tank.durability);
		Marshaler.Write(cut, tank.crew);
		Marshaler.Write(cut, tank.reinforces.Count);
		Defined.TankInfo read;
		Assert.False(CustomMarshaler.Read(cut, out read));
		Assert.True(CustomMarshaler.Read(full, out read));
	}
}
