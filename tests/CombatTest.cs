using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The combat rules through the tanks' own components, in a battle ground without a match: the
/// tables come from the server through PreContact, the tanks from the prefabs as the stages make
/// them, and a stage that is always in play (or paused).
/// </summary>
public class CombatTest
{
	/// <summary>
	/// A stage in play unless paused; the tests drive everything else.
	/// </summary>
	class PlayingStage : GameStage
	{
		public bool run = true;
		public override bool IsRun() { return run; }
		public override void OnPause() { run = false; }
		public override void OnResume() { run = true; }
		public override void OnLeave() { run = false; }
		public override void OnResult() { run = false; }
		public override void OnResen(int identifier, int genIndex) { }
		public override void OnAppBackground(bool focus) { }
		public override void CreateMoveAI(int aiSlot, int index, Defined.TankRank rank) { }
	}

	/// <summary>
	/// Records the killer each OnDead reports.
	/// </summary>
	class DeathProbe : MonoBehaviour
	{
		public List<int> killers = new List<int>();
		void OnDead(int killer) { killers.Add(killer); }
	}

	const int M1 = 10001, PANZER = 10002;

	static PlayingStage stage;

	/// <summary>
	/// Tables from the server, then a ground with GameMode, the stage, the effects' parent and the
	/// joystick.
	/// </summary>
	static void Ground(Game game)
	{
		Host.LoadScene(Scenes.First);
		game.RunUntil(() => TankTable.instance.items.Count > 0 && DropItemTable.instance.items.Count > 0, "the data set");
		Host.RegisterScene("combat", () =>
		{
			GameObject ground = new GameObject("Terrain");
			ground.layer = LayerMask.NameToLayer("Ground");
			ground.AddComponent<Terrain>().terrainData.size = new Vector3(200, 0, 200);
			ground.transform.position = new Vector3(-100, 0, -100);
			new GameObject("DummyObject").AddComponent<DummyObject>();
			stage = new GameObject("Stage").AddComponent<PlayingStage>();
			Host.Add<GameMode>(new GameObject("GameMode")).stage = stage;
			Host.Add<ControllerJoystick>(new GameObject("Controller"));
		});
		Host.LoadScene("combat");
	}

	/// <summary>
	/// A tank as the stages make one: the prefab, its HUDs, its identifier (alliance in the tens).
	/// </summary>
	static ObjectState Spawn(GameObject prefab, int type, int identifier, Vector3 position, float heading = 0)
	{
		Defined.TankInfo info = new Defined.TankInfo();
		info.type = type;
		GameObject tank = Shared.CreateTank(prefab, info, position, Quaternion.Euler(0, heading, 0), identifier, identifier / 10);
		ObjectState state = tank.GetComponent<ObjectState>();
		state.hudDisplay = GameMode.instance.AddOutputHudDisplay(tank.transform).GetComponent<UIInterfaceHudDisplay>();
		state.hudInfo = GameMode.instance.AddOutputHudInfo(tank.transform).GetComponent<UIInterfaceHudInfo>();
		Identifiers.instance.AddObject(identifier, state);
		if (prefab == Shared.playerObject)
			tank.SendMessage("PlayerTank");
		return state;
	}

	static ObjectState Player(Vector3 position, float heading = 0)
	{
		return Spawn(Shared.playerObject, M1, 10, position, heading);
	}

	/// <summary>
	/// A shell of the shooter's, at that position, touching the tank.
	/// </summary>
	static GameObject Shoot(ObjectState target, ObjectState shooter, Vector3 from, int damage)
	{
		GameObject bullet = (GameObject)Object.Instantiate(shooter.bullet, from, Quaternion.identity);
		BulletInfo info = bullet.GetComponent<BulletInfo>();
		info.shooter = shooter;
		info.damage = damage;
		Host.Touch(target.gameObject, bullet);
		return bullet;
	}

	[Fact]
	public void AShellHitsByItsSideThroughTheArmour()
	{
		using (Game game = new Game())
		{
			Ground(game);
			ObjectState me = Player(Vector3.zero);
			ObjectState enemy = Spawn(Shared.friendObject, PANZER, 21, new Vector3(0, 0, 30), 180);
			Host.Frame();
			int armour = me.status.armour, hp = me.hp;
			Assert.Equal(400, hp);
			Assert.Equal("m1", me.model.name);
			Assert.Equal("bullet_37mm", enemy.bullet.name);

			// Front halves, side keeps, back adds half: (60 - armour) x 0.5, 1, 1.5.
			GameObject shell = Shoot(me, enemy, new Vector3(0, 1, 10), 60);
			Assert.Equal(hp -= (60 - armour) / 2, me.hp);
			Shoot(me, enemy, new Vector3(10, 1, 0), 60);
			Assert.Equal(hp -= 60 - armour, me.hp);
			Shoot(me, enemy, new Vector3(-1, 1, -10), 60);
			Assert.Equal(hp -= (60 - armour) * 3 / 2, me.hp);
			// A shell the armour stops still ticks 1.
			Shoot(me, enemy, new Vector3(0, 1, -10), armour);
			Assert.Equal(hp -= 1, me.hp);
			Host.Frame();
			Assert.False(shell);

			// The player's HUD shows each number; the model flashes.
			Assert.Equal(4, me.hudDisplay.GetComponentsInChildren<UILabel>().Count(l => l.name.StartsWith("HitLabel")));
			// Its own and an ally's shells do nothing.
			ObjectState ally = Spawn(Shared.friendObject, PANZER, 12, new Vector3(5, 0, 0));
			Host.Frame();
			Shoot(me, me, new Vector3(0, 1, 10), 60);
			Shoot(me, ally, new Vector3(0, 1, 10), 60);
			Assert.Equal(hp, me.hp);
		}
	}

	[Fact]
	public void AtNoHpATankIsDeadAndReportsItsKiller()
	{
		using (Game game = new Game())
		{
			Ground(game);
			ObjectState me = Player(Vector3.zero);
			DeathProbe probe = me.gameObject.AddComponent<DeathProbe>();
			ObjectState enemy = Spawn(Shared.friendObject, PANZER, 21, new Vector3(0, 0, 30), 180);
			Host.Frame();

			Shoot(me, enemy, new Vector3(10, 1, 0), 5000);
			Assert.True(me.isDead);
			Assert.Equal(0, me.hp);
			Assert.Equal(new[] { 21 }, probe.killers);
			Renderer hull = me.model.transform.Find("hull").GetComponent<Renderer>();
			Assert.Equal(hull.GetComponent<ChangeMaterial>().deadMaterial, hull.material);
			// A dead tank takes no more hits, nor rams.
			Shoot(me, enemy, new Vector3(10, 1, 0), 5000);
			me.SendMessage("OnRam", new Defined.RamData { rammer = enemy, power = 50 });
			Assert.Single(probe.killers);

			// A training-center enemy dies by one shell, once.
			ObjectState trainee = Spawn(Shared.aiObject, PANZER, 23, new Vector3(30, 0, 0));
			trainee.SendMessage("Tutorial");
			DeathProbe traineeProbe = trainee.gameObject.AddComponent<DeathProbe>();
			Host.Frame();
			Shoot(trainee, enemy, new Vector3(30, 1, 10), 1);
			Shoot(trainee, enemy, new Vector3(30, 1, 10), 1);
			Assert.True(trainee.isDead);
			Assert.Single(traineeProbe.killers);

			// The owner reports a friend's hp: its copy loses that much and dies with it.
			enemy.SendMessage("SetHit", 100);
			Assert.Equal(100, enemy.hp);
			enemy.SendMessage("SetHeal", 150);
			Assert.Equal(150, enemy.hp);
			enemy.SendMessage("SetHit", (object)0);
			Assert.True(enemy.isDead);

			// Revival brings back the durability's hp and the default look.
			me.Revival();
			Assert.True(me.isAlive);
			Assert.Equal(400, me.hp);
			Assert.Equal(hull.GetComponent<ChangeMaterial>().defaultMaterial, hull.material);
		}
	}

	/// <summary>
	/// Drops an item next to the tank, lets it land and the tank touch it; true when it was taken.
	/// </summary>
	static bool Pick(ObjectState tank, GameObject prefab)
	{
		GameObject item = Shared.CreateItem(prefab, tank.transform.position + Vector3.up, Quaternion.identity);
		Host.Run(2);
		Assert.True(item.GetComponent<Collider>().enabled);
		Host.Touch(tank.gameObject, item);
		Host.Run(1);
		return !item;
	}

	[Fact]
	public void ThePlayerPicksItemsUpForTheirEffect()
	{
		using (Game game = new Game())
		{
			Ground(game);
			ObjectState me = Player(Vector3.zero);
			ObjectState enemy = Spawn(Shared.friendObject, PANZER, 21, new Vector3(0, 0, 30), 180);
			Host.Frame();
			Shoot(me, enemy, new Vector3(10, 1, 0), 300);
			int hp = me.hp;

			// Life: 30 % of max hp back (400 x 0.3 in floats).
			Assert.True(Pick(me, Shared.itemLifepoint));
			Assert.InRange(me.hp - hp, 119, 120);
			// Skill points: 100 on top of those earned at 3 a second.
			int points = me.skillPoint;
			Assert.True(Pick(me, Shared.itemSkillpoint));
			Assert.InRange(me.skillPoint - points, 100, 110);
			// NOS: the move speed buff and its flame.
			float speed = me.status.moveSpeed;
			Assert.True(Pick(me, Shared.itemNos));
			Assert.Equal(speed + 3, me.status.moveSpeed);
			Assert.Contains(me.transform.GetComponentsInChildren<ParticleSystem>(), p => p.name.StartsWith("ef_nos"));

			// Another tank drives through items.
			Assert.False(Pick(enemy, Shared.itemLifepoint));
		}
	}

	[Fact]
	public void BuffsRunOutOnlyInPlay()
	{
		using (Game game = new Game())
		{
			Ground(game);
			ObjectState me = Player(Vector3.zero);
			Host.Frame();
			float speed = me.status.moveSpeed;
			me.AddBuff(InstanceBuffTable.instance.GetNosBuff());
			// A stronger buff of the type replaces it rather than adding up.
			Defined.BuffInfo strong = InstanceBuffTable.instance.GetNosBuff();
			strong.value = 4;
			me.AddBuff(strong);
			Assert.Equal(speed + 4, me.status.moveSpeed);

			stage.run = false;
			Host.Run(6);
			Assert.Equal(speed + 4, me.status.moveSpeed);
			stage.run = true;
			Host.Run(6);
			Assert.Equal(speed, me.status.moveSpeed);
			Assert.Empty(me.buffs);
		}
	}

	[Fact]
	public void SkillsNeedTheirPointsAndCoolTime()
	{
		using (Game game = new Game())
		{
			Ground(game);
			ObjectState me = Player(Vector3.zero);
			ObjectState enemy = Spawn(Shared.friendObject, PANZER, 21, new Vector3(0, 0, 8), 180);
			Host.Frame();

			// Bash (200 points): refused without the points, then charges a second and fires the
			// strike shell, cool time 10 s.
			me.SendMessage("ActiveSkill", 70001);
			Assert.Null(me.GetComponentInChildren<ActiveSkillBash>());
			me.skillPoint = 450;
			me.SendMessage("ActiveSkill", 70001);
			Assert.NotNull(me.GetComponentInChildren<ActiveSkillBash>());
			Assert.Equal(250, me.skillPoint);
			me.SendMessage("ActiveSkill", 70001);
			Assert.InRange(me.skillPoint, 250, 251);
			Host.Run(1.2f);
			Assert.False(me.isHoldFire);
			BulletInfo strike = Object.FindObjectsOfType(typeof(BulletInfo)).Cast<BulletInfo>().Single();
			Assert.Same(me, strike.shooter);
			Assert.Equal(me.status.damage * 3 / 2, strike.addDamage);

			// Bombardment (300) falls on the enemy in front.
			me.skillPoint = 300;
			me.SendMessage("ActiveSkill", 70002);
			Assert.Equal(300, me.skillPoint);
			Host.Run(9);
			me.skillPoint = 300;
			me.SendMessage("ActiveSkill", 70002);
			Assert.Equal(0, me.skillPoint);
			Assert.NotNull(Object.FindObjectsOfType(typeof(ActiveSkillBombardment)).FirstOrDefault());
			Host.Run(1);
			Assert.NotEmpty(Object.FindObjectsOfType(typeof(BombardmentManager)));

			// Goliath (400), past the bombardment's 15 s, goes for the player's target and blows up
			// on touching it.
			Host.Run(15);
			me.skillPoint = 400;
			me.target = enemy;
			me.SendMessage("ActiveSkill", 70003);
			Host.Run(0.5f);
			GoliathManager goliath = (GoliathManager)Object.FindObjectsOfType(typeof(GoliathManager)).Single();
			Assert.True(goliath.isRun);
			enemy.SendMessage("OnCollisionEnter", new Collision(goliath.gameObject, goliath.collider));
			Assert.True(goliath.isTouched);
			Assert.False(goliath.isRun);
		}
	}

	[Fact]
	public void TheJoystickDrivesThePlayersState()
	{
		using (Game game = new Game())
		{
			Ground(game);
			ObjectState me = Player(Vector3.zero);
			ObjectState near = Spawn(Shared.friendObject, PANZER, 21, new Vector3(0, 0, 20), 180);
			ObjectState far = Spawn(Shared.friendObject, PANZER, 22, new Vector3(0, 0, 40), 180);
			Spawn(Shared.friendObject, PANZER, 13, new Vector3(0, 0, 5));
			Host.Frame();
			ControllerJoystick pad = Host.Find("Controller").GetComponent<ControllerJoystick>();

			pad.UpPress();
			pad.RightPress();
			Assert.Equal((1, 1), (me.moveVertical, me.moveHorizontal));
			pad.UpRelease();
			pad.RightRelease();
			pad.DownLeftPress();
			Assert.Equal((-1, -1), (me.moveVertical, me.moveHorizontal));
			pad.DownLeftRelease();
			Assert.Equal((0, 0), (me.moveVertical, me.moveHorizontal));

			// Fire without a target says so; FindTarget takes the nearest enemy, then the next.
			pad.FirePress();
			Assert.True(me.isFire);
			Assert.Equal(StringTable.instance.GetString("noTarget"), GameMode.instance.ui.output.label.text);
			pad.FireRelease();
			Assert.False(me.isFire);
			pad.FindTarget();
			Assert.Same(near, me.target);
			Assert.True(near.hudDisplay.gameObject.activeSelf);
			pad.FindTarget();
			Assert.Same(far, me.target);
			Assert.False(near.hudDisplay.gameObject.activeSelf);

			// Erect puts an overturned tank back on its tracks, heading kept.
			me.transform.rotation = Quaternion.Euler(0, 45, 120);
			Host.Frame();
			Assert.True(me.isOverturn);
			pad.Erect();
			Host.Frame();
			Assert.False(me.isOverturn);
			Assert.Equal(45, me.transform.eulerAngles.y, 1);

		}
	}
}
