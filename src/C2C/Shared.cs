/*
 * Gathers game-wide static data and helpers in one static class: layer masks, shop and tag
 * strings, colors, and the prefabs, materials and sounds that Resources loads when the class is
 * first touched. The factory methods look up a definition table and return null if nothing is
 * found. Otherwise they instantiate a prefab and configure it with a fixed sequence of SendMessage
 * calls. The card and reward helpers build sprite and atlas names by joining fixed prefixes with
 * ranks, enum names and table lookups. GetUniqueDeviceID stores an identifier in PlayerPrefs on
 * first use and returns the stored value afterwards. The C2C namespace adds a class of remote-call
 * identifiers and an array holding all of them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using C2C;

public static class Shared
{
	/// <summary>
	/// Server Address
	/// </summary>
	private const string SERVER_PRODUCT = "203.0.113.10";
	private const string SERVER_DEVELOP = "203.0.113.11";
	/// <summary>
	/// Being const, this value is copied into every caller at compile time, so code compiled
	/// against it must be rebuilt when it changes.
	/// </summary>
	public const string SERVER_ENTRY = SERVER_PRODUCT;

    /// <summary>
	/// Layer Index
	/// </summary>
    public static int groundLayer = LayerMask.NameToLayer("Ground");
    /// <summary>
    /// groundLayer and waterLayer hold raw layer indices, while the fields named Mask hold bit
    /// masks built by shifting 1 left by an index. If a layer name is undefined, NameToLayer
    /// returns -1, and 1 &lt;&lt; -1 becomes 1 &lt;&lt; 31 because C# masks the shift count to five
    /// bits.
    /// </summary>
    public static int waterLayer = LayerMask.NameToLayer("Water");
	/// <summary>
	/// ActiveObstacle is part of both activeMask and obstacleMask, so objects on it match both
	/// kinds of query. For example, with Active on layer 8 and ActiveObstacle on layer 9, the mask
	/// is 256 | 512 = 768.
	/// </summary>
	public static int activeMask = (1 << LayerMask.NameToLayer("Active")) | (1 << LayerMask.NameToLayer("ActiveObstacle"));
    public static int obstacleMask = (1 << LayerMask.NameToLayer("Obstacle")) | (1 << LayerMask.NameToLayer("ActiveObstacle"));
    /// <summary>
    /// Unlike obstacleMask, this mask leaves out ActiveObstacle and keeps only the plain Obstacle
    /// layer.
    /// </summary>
    public static int staticObstacleMask = (1 << LayerMask.NameToLayer("Obstacle"));
    public static int uiMask = (1 << LayerMask.NameToLayer("GUI")) | (1 << LayerMask.NameToLayer("GUIPopup"));
	public static int groundMask = (1 << LayerMask.NameToLayer("Ground"));
	/// <summary>
	/// Combines the Ground and Water layers, whereas groundMask alone matches only Ground.
	/// </summary>
	public static int groundStateMask = (1 << LayerMask.NameToLayer("Ground")) | (1 << LayerMask.NameToLayer("Water"));
	
	/// <summary>
	/// IAP Product sku
	/// </summary>
	public static int PACKAGE_STARTER_KIT = 131401;
	/// <summary>
	/// These identifiers are mutable static ints, not constants, so any code can reassign them at
	/// runtime and every reader of Shared sees the change.
	/// </summary>
	public static int PACKAGE_OIL_MAX_10 = 131402;
	public static int PACKAGE_PREMIUM_SERVICE = 131403;

	public static int PACKAGE_TANK_E100 = 131404;
	public static int PACKAGE_TANK_TIGER_007 = 131405;
	public static int PACKAGE_TANK_CHIRI = 131406;
	public static int PACKAGE_TANK_LEOPARD = 131407;
	public static int PACKAGE_TANK_M4A3E8_KOREA = 131408;
	public static int PACKAGE_TANK_T26E4 = 131409;
	public static int PACKAGE_TANK_T34US = 131410;

	/// <summary>
	/// Tag for Object Search
	/// </summary>
	public static string player = "Player";
	/// <summary>
	/// Like the other strings in Shared, these are writable static fields, so a change made
	/// anywhere is seen by every reader.
	/// </summary>
	public static string friend = "Friend";
	public static string minion = "Minion";
	public static string target = "Target";
	public static string bullet = "Bullet";
	public static string body = "Body";
	public static string item = "Item";
	public static string trap = "Trap";
	public static string mine = "Mine";
	public static string goliath = "Goliath";
	public static string goldenTruck = "GoldenTruck";
	public static string skillA = "SkillA";
	public static string skillB = "SkillB";

    /// <summary>
	/// Sprite Card Asset Name
	/// </summary>
	public static string goldCardBackside = "ui_carddraw_goldcard_";

	/// <summary>
	/// AI Nick Name
	/// </summary>
	private static string[] aiNames = new string[] {
		"AI:Simon",
		"AI:Alexander",
		"AI:Nick",
		"AI:Dominic",
		"AI:Jonathan",
		"AI:Kevin",
		"AI:Vincent"
    };

	/// <summary>
	/// Server Connection Info
	/// </summary>
	public static string serverIP = "192.168.0.91";
	/// <summary>
	/// A ushort limits the port to the range 0 to 65535.
	/// </summary>
	public static ushort serverPort = 4150;

	/// <summary>
	/// Oversea Skip Time
	/// </summary>
	public static int autoTimerCount = 60;

	/// <summary>
	/// Alliance And AlliancColor
	/// </summary>
	public static int ALLIANCE_BLUE = 1;
	/// <summary>
	/// The two alliance values are 1 and 2, which leaves 0 free to mean neither side wherever
	/// callers compare against these.
	/// </summary>
	public static int ALLIANCE_RED = 2;

	/// <summary>
	/// Color takes float components from 0 to 1, so 0.2f means 20 percent intensity.
	/// </summary>
	public static Color allianceColor = new Color(0.2f, 1f, 0.2f);
	public static Color enemyColor = new Color(1f, 0.2f, 0.2f);

    /// <summary>
	/// UI Resource
	/// </summary>
	public static GameObject uiTankListItemSample = Resources.Load("UI/TankListItemSample", typeof(GameObject)) as GameObject;

    // Slider MAXIMUM
    /// <summary>
	/// Slider MAX Value
	/// </summary>
	public static int SLIDER_MAX_DAMAGE = 1000;
	/// <summary>
	/// The slider maxima are plain ints with different scales per stat, for example 2500 for HP
	/// against 40 for radar.
	/// </summary>
	public static int SLIDER_MAX_ARMOUR = 100;
	public static int SLIDER_MAX_HP = 2500;
	public static int SLIDER_MAX_MSPEED = 100;
	public static int SLIDER_MAX_RSPEED = 100;
	public static int SLIDER_MAX_TSPEED = 100;
	public static int SLIDER_MAX_TRANGE = 50;
	public static int SLIDER_MAX_FIRETIME = 200;
	public static int SLIDER_MAX_RADAR = 40;
	public static int SLIDER_MAX_RADIO = 40;

	/// <summary>
	/// Common Resource
	/// </summary>
	public static GameObject shadow = Resources.Load("System/Shadow", typeof(GameObject)) as GameObject;
	/// <summary>
	/// All of these initializers run in the class's static constructor on first access to any
	/// Shared member, so Unity's main-thread-only APIs must not trigger that first access from
	/// another thread. Resources.Load returns null for a missing path, and the as-cast gives null
	/// for an asset of the wrong type, so a broken path shows up later as a null field.
	/// </summary>
	public static GameObject playerObject = Resources.Load("Object/Player", typeof(GameObject)) as GameObject;
	public static GameObject friendObject = Resources.Load("Object/Friend", typeof(GameObject)) as GameObject;
	public static GameObject aiObject = Resources.Load("Object/AI", typeof(GameObject)) as GameObject;
	public static GameObject goldenTruckObject = Resources.Load("Object/GoldenTruck", typeof(GameObject)) as GameObject;
	public static GameObject moveParticle = Resources.Load("Particle/ef_tanksand", typeof(GameObject)) as GameObject;
	public static GameObject waterParticle = Resources.Load("Particle/ef_tanksand2", typeof(GameObject)) as GameObject;
	public static GameObject nosParticle = Resources.Load("Particle/ef_nos", typeof(GameObject)) as GameObject;
	public static GameObject tankSmokeParticle = Resources.Load("Particle/ef_smoke01", typeof(GameObject)) as GameObject;
	public static GameObject tankDestoryParticle = Resources.Load("Particle/ef_bomb_small", typeof(GameObject)) as GameObject;
	public static GameObject tankLevelUpParticle = Resources.Load("Particle/ef_levelup", typeof(GameObject)) as GameObject;
	public static GameObject tankTankPurchaseParticle = Resources.Load("Particle/ef_buytank", typeof(GameObject)) as GameObject;
	public static GameObject tankReinforceFailParticel = Resources.Load("Particle/ef_upgrade_fail", typeof(GameObject)) as GameObject;
	public static GameObject tankRepairParticle = Resources.Load("Particle/ef_charge", typeof(GameObject)) as GameObject;
	public static GameObject rangeView = Resources.Load("System/RangeView", typeof(GameObject)) as GameObject;
	public static GameObject targetPoint = Resources.Load("System/Targetpoint", typeof(GameObject)) as GameObject;
	public static GameObject itemLifepoint = Resources.Load("Item/lifepoint", typeof(GameObject)) as GameObject;
	public static GameObject itemSkillpoint = Resources.Load("Item/skillpoint", typeof(GameObject)) as GameObject;
	public static GameObject itemNos = Resources.Load("Item/nos", typeof(GameObject)) as GameObject;
	public static GameObject itemCopper = Resources.Load("Item/mineral_copper", typeof(GameObject)) as GameObject;
	public static GameObject itemIron = Resources.Load("Item/mineral_iron", typeof(GameObject)) as GameObject;
	public static GameObject itemGold = Resources.Load("Item/gold", typeof(GameObject)) as GameObject;
	public static GameObject itemCandy = Resources.Load("Item/candy", typeof(GameObject)) as GameObject;
	public static GameObject itemPumpkin = Resources.Load("Item/pumpkin", typeof(GameObject)) as GameObject;
	public static GameObject hudDisplay = Resources.Load("UI/HudDisplay", typeof(GameObject)) as GameObject;
	public static GameObject hudInfo = Resources.Load("UI/HudInfo", typeof(GameObject)) as GameObject;
	public static GameObject maxCannon = Resources.Load("MaxReinforce/max_cannon", typeof(GameObject)) as GameObject;
	public static GameObject maxArmor = Resources.Load("MaxReinforce/max_amor", typeof(GameObject)) as GameObject;
	public static GameObject maxEngine = Resources.Load("MaxReinforce/max_engine", typeof(GameObject)) as GameObject;
	public static GameObject maxTurret = Resources.Load("MaxReinforce/max_turret", typeof(GameObject)) as GameObject;
	public static GameObject maxRadar = Resources.Load("MaxReinforce/max_radar", typeof(GameObject)) as GameObject;
	public static GameObject maxRadio = Resources.Load("MaxReinforce/max_radio", typeof(GameObject)) as GameObject;
	public static GameObject cardDrawAnimationByGem = Resources.Load("System/3DCardAnimationByGem", typeof(GameObject)) as GameObject;
	public static GameObject cardDrawAnimationByGold = Resources.Load("System/3DCardAnimationByGold", typeof(GameObject)) as GameObject;
	public static GameObject reinforceGageAnimation = Resources.Load("System/AnimationLabGage", typeof(GameObject)) as GameObject;
	public static GameObject hitUILabel = Resources.Load("UI/HitLabel", typeof(GameObject)) as GameObject;
	public static GameObject package = Resources.Load("System/Package", typeof(GameObject)) as GameObject;
	public static GameObject achieveAlram = Resources.Load("System/AchieveArlam", typeof(GameObject)) as GameObject;
	public static GameObject uiRadarPoint = Resources.Load("UI/UIRadarPoint", typeof(GameObject)) as GameObject;
	public static GameObject mailSlotItem = Resources.Load("System/MailSlotItem", typeof(GameObject)) as GameObject;

	/// <summary>
	/// Material Resource
	/// </summary>
	public static Material steerMaterial = Resources.Load("Materials/Steer", typeof(Material)) as Material;
	/// <summary>
	/// Materials load through the same static initialization and become null if a path is missing.
	/// </summary>
	public static Material targetMaterial = Resources.Load("Materials/Target", typeof(Material)) as Material;
	public static Material deadMaterial = Resources.Load("Materials/Dead", typeof(Material)) as Material;
	public static Material lockMaterial = Resources.Load("Materials/Locked", typeof(Material)) as Material;

	/// <summary>
	/// Sound Resource
	/// </summary>
	public static AudioClip tankDestroySound = Resources.Load("Sound/Effect/tank_destroy", typeof(AudioClip)) as AudioClip;
	public static AudioClip tankFireSoundS = Resources.Load("Sound/Effect/tank_destroy", typeof(AudioClip)) as AudioClip;
	public static AudioClip reinforeceIngSound = Resources.Load("Sound/Effect/tank_upgrade", typeof(AudioClip)) as AudioClip;
	public static AudioClip reinforeceFailSound = Resources.Load("Sound/Effect/tank_upgrade_failed", typeof(AudioClip)) as AudioClip;
	public static AudioClip reinforeceSuccSound = Resources.Load("Sound/Effect/tank_upgrade_suc", typeof(AudioClip)) as AudioClip;
	public static AudioClip tankRepairSound = Resources.Load("Sound/Effect/tank_repair", typeof(AudioClip)) as AudioClip;
	public static AudioClip cardCreateSound = Resources.Load("Sound/UI/ui_cardCreate", typeof(AudioClip)) as AudioClip;
	public static AudioClip dailyRewardSound = Resources.Load("Sound/UI/ui_drumSound", typeof(AudioClip)) as AudioClip;
	public static AudioClip warningSound = Resources.Load("Sound/UI/ui_warning", typeof(AudioClip)) as AudioClip;
	public static AudioClip typingSound = Resources.Load("Sound/UI/ui_keyboard_typing", typeof(AudioClip)) as AudioClip;
	public static AudioClip victoryMiddleSound = Resources.Load("Sound/UI/ui_victory_middle", typeof(AudioClip)) as AudioClip;
	public static AudioClip victoryFianlSound = Resources.Load("Sound/UI/ui_victory_final", typeof(AudioClip)) as AudioClip;
	/// <summary>
	/// Star sounds are three separate clips, one per field, rather than an array indexed by star
	/// count.
	/// </summary>
	public static AudioClip beepSound = Resources.Load ("Sound/UI/ui_beep", typeof(AudioClip)) as AudioClip;
	public static AudioClip starSound1 = Resources.Load ("Sound/UI/ui_star1", typeof(AudioClip)) as AudioClip;
	public static AudioClip starSound2 = Resources.Load ("Sound/UI/ui_star2", typeof(AudioClip)) as AudioClip;
	public static AudioClip starSound3 = Resources.Load ("Sound/UI/ui_star3", typeof(AudioClip)) as AudioClip;

	/// <summary>
	/// Metal Color
	/// </summary>
	public static Color teamColorRed = new Color32( 255, 58, 0, 192 );
	/// <summary>
	/// Color32 takes byte components from 0 to 255 and converts implicitly to Color by dividing by
	/// 255, so an alpha of 192 becomes about 0.75 and these team colors are partly transparent.
	/// </summary>
	public static Color teamColorBlue = new Color32( 12, 145, 238, 192 );
	public static Color copperColor = new Color32( 255, 168, 58, 255 );
	public static Color ironColor = new Color32( 193, 193, 193, 255 );
	public static Color aluminColor = new Color32( 161, 217, 249, 255 );
	public static Color titanColor = new Color32( 190, 152, 255, 255 );

	/// <summary>
	/// Achieve Medal Asset Name
	/// </summary>
	public static string achieveMedal = "achieve_medal1";
	public static string noneAchieveMedal = "achieve_medal2";

    /// <summary>
	/// Tutorial
	/// </summary>
	public static string confKeyTutorialTank = "TutorialTank";
	/// <summary>
	/// These are plain key strings. Renaming one makes any value already saved under the old key
	/// unreachable by code that uses the new string.
	/// </summary>
	public static string confKeyTutorialLab = "TutorialLab";
	public static string confKeyTutorialCrew = "TutorialCrew";
	public static string confKeyTutorialLobby = "TutorialLobby";
	public static string confKeyTutorialSkill = "TutorialSkill";

    /// <summary>
	/// Language Table
	/// </summary>
	public static Defined.LoactionType currentLocationType = Defined.LoactionType.LATINO_AMERICA;

	/// <summary>
	/// For Debuging
	/// </summary>
	public static string failServerConnect_ENG = "Can't connect to the server"; 

    /// <summary>
    /// Instantiates a tank prefab at the given pose and configures it only when the tank table
    /// knows tank.type. SendMessage uses its default RequireReceiver option, so each message needs
    /// a receiving component on the prefab or Unity logs an error.
    /// </summary>
    public static GameObject CreateTank(GameObject objectType, Defined.TankInfo tank, Vector3 pos, Quaternion rot, int identifier, int alliance)
	{
        TankTable.Item _tank = TankTable.instance.GetItem(tank.type);
        GameObject obj = null;
		// When the lookup fails, nothing is instantiated and null is returned, so callers must
		// check the result.
		if(_tank != null)
		{
            obj = GameObject.Instantiate(objectType, pos, rot) as GameObject;
			// SetModel gets the type stored in the table entry, while SetType gets the requested
			// type. The model is set first, before the reinforcement, identifier and alliance
			// messages that follow.
			obj.SendMessage("SetModel", _tank.type);
			obj.SendMessage("SetType", tank.type);
			obj.SendMessage("SetReinforce", tank.reinforces);
			obj.SendMessage("SetIdentifier", identifier);
			obj.SendMessage("SetAlliance", alliance);
		}
		return obj;
	}

	/// <summary>
	/// Works like CreateAITank but looks the type up in APCTable, then also sends SetJustMove and
	/// SetPath with the given waypoint list, which is passed along as the same List reference.
	/// </summary>
	public static GameObject CreateAIMove(GameObject objectType, int type, Vector3 pos, Quaternion rot, int identifier, int alliance, List<Vector3> path)
	{
		APCTable.Item _tank = APCTable.instance.GetItem(type);
		GameObject obj = null;
		if(_tank != null)
		{
			obj = GameObject.Instantiate(objectType, pos, rot) as GameObject;
			obj.SendMessage("SetModel", _tank.type);
			obj.SendMessage("SetType", type);
			obj.SendMessage("SetIdentifier", identifier);
			obj.SendMessage("SetAlliance", alliance);
			// SetJustMove goes out before SetPath, so the receiver is already in movement-only
			// mode when the waypoints arrive.
			obj.SendMessage("SetJustMove");
			obj.SendMessage("SetPath", path);
		}
		return obj;
	}

	/// <summary>
	/// Matches CreateTank except that it takes a bare type id and sends no SetReinforce message.
	/// </summary>
	public static GameObject CreateAITank(GameObject objectType, int type, Vector3 pos, Quaternion rot, int identifier, int alliance)
	{
		TankTable.Item _tank = TankTable.instance.GetItem(type);
		GameObject obj = null;
		if(_tank != null)
		{
			obj = GameObject.Instantiate(objectType, pos, rot) as GameObject;
			obj.SendMessage("SetModel", _tank.type);
			obj.SendMessage("SetType", type);
			obj.SendMessage("SetIdentifier", identifier);
			obj.SendMessage("SetAlliance", alliance);
		}
		return obj;
	}

	/// <summary>
	/// Spawns the item at pos and then sends it a destination 1 to 3 units away in a random
	/// horizontal direction. There is no table check here, so a null prefab makes Instantiate
	/// throw.
	/// </summary>
	public static GameObject CreateItem(GameObject objectType, Vector3 pos, Quaternion rot)
	{
		GameObject obj = GameObject.Instantiate(objectType, pos, rot) as GameObject;
		// Rotating forward about Y by a random angle and scaling it gives a flat offset. For
		// example, an angle of 90 and a distance of 2 give (2, 0, 0) added to pos.
		Vector3 destPos = pos + (Quaternion.Euler(0f, UnityEngine.Random.Range(0f, 360f), 0f) * Vector3.forward * UnityEngine.Random.Range(1f, 3f)); 
		obj.SendMessage("SetInitPosition", destPos);
		return obj;
	}

	/// <summary>
	/// UI TWEEN
	/// </summary>
	/// <param name="tweenObject"></param>
	public static void UITween(GameObject tweenObject)
	{
		// GetComponentsInChildren includes the object itself but skips inactive children by
		// default, so tweeners on hidden children are not restarted.
		UITweener[] tweeners = tweenObject.GetComponentsInChildren<UITweener>();
		foreach(UITweener tween in tweeners)
		{
			// Resetting before Play(true) makes each tween start over from its beginning and run
			// forward, even if it had already finished.
			tween.ResetToBeginning();
			tween.Play(true);
		}
	}

	/// <summary>
	/// First disables every tweener under the object, then resets and plays forward only those
	/// whose tweenGroup equals group. Tweeners from other groups stay stopped wherever they were.
	/// </summary>
	public static void UITween(GameObject tweenObject, int group)
	{
		UITweener[] tweeners = tweenObject.GetComponentsInChildren<UITweener>();
		foreach(UITweener tween in tweeners)
		{
			tween.enabled = false;
		}
		foreach(UITweener tween in tweeners)
		{
			if (tween.tweenGroup == group)
			{
				tween.ResetToBeginning();
				tween.Play(true);
			}
		}
	}

	/// <summary>
	/// CARD
	/// </summary>
	/// <param name="rank"></param>
	/// <returns></returns>
	/// 
	public static string GetCardFrame(int rank)
	{
		// Appends the rank as a number, so rank 3 gives "ui_card_frame_lv3".
		return "ui_card_frame_lv" + rank.ToString();
    }

	public static string GetCardBackground(Defined.CardBgType type)
	{
		// Uses the enum member's name in lower case, so a member named Red would give
		// "ui_card_bg_red". Renaming an enum member changes the sprite name.
		return "ui_card_bg_" + type.ToString().ToLower();
    }

	public static string GetCardCharacter(string type, int rank, string sex)
	{
		// Chains two table lookups, from card type to nation to abbreviation. If either lookup
		// returns null, a NullReferenceException is thrown. With abbreviation "xx", sex "m", rank
		// 2 and type "abc", the result is "ui_card_ch_xx_m2_abc".
		string abbreviation = NationTable.instance.GetItem(CardTable.instance.GetItem(type).nation).abbreviation;
		return "ui_card_ch_" + abbreviation + "_" + sex + rank.ToString() + "_" + type;
    }
	
	public static UIAtlas GetCardMiniAtlas()
	{
		// Loads the atlas prefab again on every call. A missing prefab makes GetComponent throw on
		// the null reference.
		GameObject go = Resources.Load("UI/UI Atlases/Card Mini", typeof(GameObject)) as GameObject;
		return go.GetComponent<UIAtlas>();
    }

	public static UIAtlas GetCardAtlas(string type)
	{
		// The type is joined after "Card " with a space, so the atlas prefab name must match that
		// exact form.
		GameObject go = Resources.Load("UI/UI Atlases/Character/Card " + type, typeof(GameObject)) as GameObject;
		return go.GetComponent<UIAtlas>();
	}

	public static string GetMiniCardFrame(int rank)
	{
		return "minicard_frame_lv" + rank.ToString();
    }
	
	public static string GetMiniCardBackground(Defined.CardBgType type)
	{
		// Follows the same lowercase enum-name rule as GetCardBackground, with the minicard
		// prefix.
		return "minicard_bg_" + type.ToString().ToLower();
    }

	public static string GetMiniCardCharacter(string type, int rank, string sex)
	{
		string abbreviation = NationTable.instance.GetItem(CardTable.instance.GetItem (type).nation).abbreviation;
		// Builds the same pattern as GetCardCharacter with the "ui_minicard_ch_" prefix instead.
		return "ui_minicard_ch_" + abbreviation + "_" + sex + rank.ToString() + "_" + type;
    }

	/// <summary>
	/// Index 0 returns an empty string without touching any table. Here rank is already a string
	/// and is inserted as is.
	/// </summary>
	public static string GetRankingCharacter(int index, string rank)
	{
		if(index == 0)
			return string.Empty;
		CardTable.Item item = CardTable.instance.GetItem(index);
		string sex = item.sex;
		string type = item.type;
		// Looks up the same card index a second time to reach its nation, then builds the minicard
		// name from the card's own sex and type.
		string abbreviation = NationTable.instance.GetItem(CardTable.instance.GetItem (index).nation).abbreviation;
		return "ui_minicard_ch_" + abbreviation + "_" + sex + rank + "_" + type;
	}

	/// <summary>
	/// GET ACHIEVE REWARD IMAGE
	/// </summary>
	/// <returns>return achieve reward image</returns>
	/// <param name="type">achieve reward type</param>
	public static string GetAchieveRewardImage(Defined.AchieveRewardType type)
	{
		// Reward types that are not listed fall through to null, so callers must handle a missing
		// image name.
		switch (type) {
		case Defined.AchieveRewardType.AR_GP :
			return "coin_gp";
			
		case Defined.AchieveRewardType.AR_OIL :
			return "coin_oil";
			
		// Unlock-rank and tank rewards share one image.
		case Defined.AchieveRewardType.AR_UNLOCK_RANK :
		case Defined.AchieveRewardType.AR_TANK :
			return "achieve_unlock";
			
		case Defined.AchieveRewardType.AR_GEM :
			return "coin_gem";
			
		case Defined.AchieveRewardType.AR_COPPER :
			return "coin_copper";
			
		case Defined.AchieveRewardType.AR_IRON :
			return "coin_iron";
			
		default :
			return null;
		}
	}

	/// <summary>
	/// METAL IMAGE
	/// </summary>
	public static string GetMetalImage(Defined.Metal metal)
	{
		switch (metal) {
		case Defined.Metal.COPPER:
			return "coin_copper";
			
		case Defined.Metal.IRON:
			return "coin_iron";
			
		case Defined.Metal.ALUMINIUM:
			return "coin_alumin";
			
		case Defined.Metal.TITANIUM:
			return "coin_titan";
			
		// NONE is grouped with default, so it yields null just like any unlisted metal.
		case Defined.Metal.NONE:
		default:
			return null;
		}		
	}

	/// <summary>
	/// SHOP RESOURCE IMAGE
	/// </summary>
	public static string GetShopResourceImage(Defined.ShopResourcePage page)
	{
		switch (page) {
		case Defined.ShopResourcePage.OIL:
			return "coin_oil";
		case Defined.ShopResourcePage.IRON:
			return "coin_iron";
		case Defined.ShopResourcePage.GOLD:
			// GOLD maps to the same "coin_gp" image as the AR_GP reward.
			return "coin_gp";
		case Defined.ShopResourcePage.GEM:
			return "coin_gem";
		case Defined.ShopResourcePage.COPPER:
			return "coin_copper";
		case Defined.ShopResourcePage.ALUMINIUM:
			return "coin_alumin";
		case Defined.ShopResourcePage.TITANIUM:
			return "coin_titan";
		default:
			return null;
		}
	}

	/// <summary>
	/// SHOP RESOURCE PRICE TYPE
	/// </summary>
	public static string GetShopResourcePriceType(Defined.ShopResourcePriceType type)
	{
		switch (type) {
			case Defined.ShopResourcePriceType.GEM:
				return "coin_gem";
			
			// MONEY returns null, the same as the default case, so it has no coin icon.
			case Defined.ShopResourcePriceType.MONEY:
				return null;

			default:
				return null;
		}
	}

	/// <summary>
	/// GET AI NAME
	/// </summary>
	/// <param name="aiSlot"></param>
	public static string GetAIName(int aiSlot)
	{
		string name = null;
		// Slots are one-based: slot 1 returns the first of the 7 names, and slot 0, a negative
		// slot or any slot above 7 returns null.
		if((aiSlot - 1) < aiNames.Length && (aiSlot - 1) >= 0)
		{
			name = aiNames[aiSlot - 1];
		}
		return name;
	}

	/// <summary>
	/// ACHIEVE ALRAM
	/// </summary>
	public static void AchieveAlram(int aIndex)
	{
		// Instantiates the alarm prefab and sends it text built by formatting the
		// "achieveAlramMsg" string with the achievement's type as argument {0}. An unknown index
		// makes the table lookup return null, which throws.
		GameObject achieve = GameObject.Instantiate(achieveAlram) as GameObject;
		achieve.SendMessage("SetMessage", string.Format(StringTable.instance.GetString("achieveAlramMsg"), AchieveTable.instance.GetItem(aIndex).type));
	}

	public static string GetUniqueDeviceID()
	{        
		// A candidate ID is built on every call but is kept only when the key "ID" is not yet in
		// PlayerPrefs.
		string key = "ID";
		System.Random r = new System.Random();
		DateTime zeroDate = new DateTime(1970, 1, 1, 8, 0, 0, DateTimeKind.Utc);
		double time = (DateTime.UtcNow - zeroDate).TotalSeconds;
		SystemLanguage sl = Application.systemLanguage;    
		// Convert.ToInt32 rounds the double and throws OverflowException when the value is outside
		// the int range. The same applies to Time.time * 10000 once Time.time passes about 214748
		// seconds.
		int t = Convert.ToInt32(time);
		int t2 = Convert.ToInt32(Time.time * 10000);
		// The upper bound is exclusive, so the value runs from 10000 to 999999999.
		int rt = r.Next(10000, 1000000000);
		// The parts are the system language, the device type and three hexadecimal numbers, for
		// example 255 written as "FF", all joined with hyphens.
		string deviceID = sl + "-" + SystemInfo.deviceType + "-" + string.Format("{0:X}", t) + "-" + string.Format("{0:X}", t2) + "-" + string.Format("{0:X}", rt);
		if (PlayerPrefs.HasKey(key)) 
		{
			deviceID = PlayerPrefs.GetString(key);
		}
		else
		{
			PlayerPrefs.SetString("DeviceType", "NONE");
			// On first use the ID is saved together with a "DeviceType" entry of "NONE". Save
			// flushes both to storage right away.
			PlayerPrefs.SetString(key, deviceID);
			PlayerPrefs.Save();
		}
		// Logs the returned ID on every call, whether it was just created or read from storage.
		Debug.Log("Generated Unique ID: " + deviceID);
		return deviceID;
	}

} // Shared
namespace C2C
{
    /// <summary>
    /// Internal, so it is visible only inside its own assembly. It holds the remote-call
    /// identifiers as consecutive constants from 3001 to 3024.
    /// </summary>
    internal class Common
    {
        public const Nettention.Proud.RmiID EchoReq = ((Nettention.Proud.RmiID)3001);
        public const Nettention.Proud.RmiID EchoAsk = ((Nettention.Proud.RmiID)3002);
        public const Nettention.Proud.RmiID ActiveMove = ((Nettention.Proud.RmiID)3003);
        public const Nettention.Proud.RmiID ActiveTarget = ((Nettention.Proud.RmiID)3004);
        public const Nettention.Proud.RmiID ActiveAttack = ((Nettention.Proud.RmiID)3005);
        public const Nettention.Proud.RmiID ActiveHit = ((Nettention.Proud.RmiID)3006);
        public const Nettention.Proud.RmiID ActiveHeal = ((Nettention.Proud.RmiID)3007);
        public const Nettention.Proud.RmiID ActiveErect = ((Nettention.Proud.RmiID)3008);
        public const Nettention.Proud.RmiID ActiveSkill = ((Nettention.Proud.RmiID)3009);
        public const Nettention.Proud.RmiID ActiveBuff = ((Nettention.Proud.RmiID)3010);
        public const Nettention.Proud.RmiID ActiveStageBomber = ((Nettention.Proud.RmiID)3011);
        public const Nettention.Proud.RmiID ActiveRam = ((Nettention.Proud.RmiID)3012);
        public const Nettention.Proud.RmiID CreateMoveAI = ((Nettention.Proud.RmiID)3013);
        public const Nettention.Proud.RmiID UpdateAIPathPos = ((Nettention.Proud.RmiID)3014);
        public const Nettention.Proud.RmiID UpdateAIMove = ((Nettention.Proud.RmiID)3015);
        public const Nettention.Proud.RmiID UpdateAITarget = ((Nettention.Proud.RmiID)3016);
        public const Nettention.Proud.RmiID UpdateAIAttack = ((Nettention.Proud.RmiID)3017);
        public const Nettention.Proud.RmiID UpdateAIErect = ((Nettention.Proud.RmiID)3018);
        public const Nettention.Proud.RmiID UpdateAIHit = ((Nettention.Proud.RmiID)3019);
        public const Nettention.Proud.RmiID UpdateAIChangeState = ((Nettention.Proud.RmiID)3020);
        public const Nettention.Proud.RmiID UpdateAIRam = ((Nettention.Proud.RmiID)3021);
        public const Nettention.Proud.RmiID SetRoomTimer = ((Nettention.Proud.RmiID)3022);
        public const Nettention.Proud.RmiID UpdateMemberState = ((Nettention.Proud.RmiID)3023);
        public const Nettention.Proud.RmiID SendChatMessage = ((Nettention.Proud.RmiID)3024);
        /// <summary>
        /// Lists all 24 constants above in numeric order. A constant added to the class does not
        /// appear here unless it is also added to this array.
        /// </summary>
        public static Nettention.Proud.RmiID[] RmiIDList =  {
                               EchoReq, EchoAsk, ActiveMove, ActiveTarget
                              ,ActiveAttack, ActiveHit, ActiveHeal, ActiveErect
                              ,ActiveSkill, ActiveBuff, ActiveStageBomber, ActiveRam
                              ,CreateMoveAI, UpdateAIPathPos, UpdateAIMove, UpdateAITarget
                              ,UpdateAIAttack, UpdateAIErect, UpdateAIHit, UpdateAIChangeState, UpdateAIRam
                              ,SetRoomTimer, UpdateMemberState, SendChatMessage
                  };
    }
}
