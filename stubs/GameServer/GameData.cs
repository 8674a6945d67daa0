// Stand-in for the game's server: its data, read from data.json (a few made-up rows per table).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;

/// <summary>
/// What the server stand-in knows: the data set it sends before the title screen, the local data
/// of each location, and the accounts and texts it starts with.
/// </summary>
public class GameData
{
	public Defined.XMLDataSet dataSet;
	public Dictionary<Defined.LoactionType, Defined.LocalData> localData;
	// The version the server requires of clients.
	public Defined.VersionInfo version;
	// What a new account starts with.
	public Defined.ServerData newUser;
	// Accounts that exist when the server starts.
	public List<GameServer.User> users = new List<GameServer.User>();
	public Defined.NoticeData notices;
	// The factory's prices, chances, mail, other players, friends and achievements.
	public GameServer.FactoryRules factory;
	// The scene of each map (MapTable index), which StartMatch names.
	public Dictionary<int, string> mapScenes = new Dictionary<int, string>();
	// Each play type's rooms: players, slots and the points that win.
	public Dictionary<Server.PlayType, GameServer.RoomMode> roomModes = new Dictionary<Server.PlayType, GameServer.RoomMode>();
	// The match: play time, regen delay and rewards.
	public GameServer.MatchRules match = new GameServer.MatchRules();
	// The campaign and raid maps (MapTable index): waves, time limit and rewards.
	public Dictionary<int, GameServer.StageRules> stages = new Dictionary<int, GameServer.StageRules>();
	// The training center's clear: starter tanks and gold.
	public GameServer.TutorialRules tutorial = new GameServer.TutorialRules();

	public static JsonSerializerOptions Options = new JsonSerializerOptions {
		IncludeFields = true,
		Converters = { new JsonStringEnumConverter() },
	};

	/// <summary>
	/// Reads data.json from the given path, or from beside the server's program.
	/// </summary>
	public static GameData Load(string path = null)
	{
		path = path ?? Path.Combine(AppContext.BaseDirectory, "data.json");
		return JsonSerializer.Deserialize<GameData>(File.ReadAllText(path), Options);
	}
}
