// The start: the scenes the engine would load from the project, built in code (the engine's part).
using UnityEngine;

/// <summary>
/// Registers a builder for each scene of the game with the engine stand-in. Each builder makes
/// the scene's objects and their components, wired as the editor would have wired them.
/// </summary>
public static partial class Scenes
{
	public const string First = "precontact";

	static partial void RegisterFactory();
	static partial void RegisterBattle();

	public static void Register()
	{
		Host.RegisterScene(First, BuildPreContact);
		Host.RegisterScene("title", BuildTitle);
		RegisterFactory();
		RegisterBattle();
	}

	/// <summary>
	/// The first scene: PreContact downloads the data set, AutoSceneChanger moves on to the title.
	/// </summary>
	static void BuildPreContact()
	{
		GameObject go = new GameObject("PreContact");
		go.AddComponent<PreContact>();
		go.AddComponent<AutoSceneChanger>();
	}
}
