/*
 * Abstract contract for stage behaviours: running and pause state, leaving, results, OnResen, app
 * focus changes, and creating movement AI.
 */
using UnityEngine;

public abstract class GameStage : MonoBehaviour
{
	public abstract bool IsRun();
	public abstract void OnPause();
	public abstract void OnResume();

	public abstract void OnLeave();
	public abstract void OnResult();

	public abstract void OnResen(int identifier, int genIndex);

	public abstract void OnAppBackground(bool focus);
	public abstract void CreateMoveAI(int aiSlot, int index, Defined.TankRank rank);
}
