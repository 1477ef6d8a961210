/*
 * Moves the player forward one area step on MOVE_PLAYER, using a position tween added to the
 * player's transform. Starting the move also starts a smoke trail, the run animation and a
 * footstep loop. The tween's finish callback stops these, removes the tween and announces the end
 * of the run, so the animation command picks slash or shoot.
 */
using UnityEngine;
using System.Collections;
using IoC;
using Command;

public class PlayerMoveForwardCommand : ICommand 
{
	[Inject]
	public AreaModel areaModel{ private get; set;}

	[Inject]
	public IGenerateAreaModel generateAreaModel{ private get; set;}

	[Inject]
	public PlayerModel playerModel{ private get; set;}

	private bool playAudio;

	public void Execute()
	{
		// Nothing moves until at least one area is complete.
		if(areaModel.areasComplete > 0)
		{
			MovePlayer(playerModel.playerInGame);
		}
	}

	private void MovePlayer(GameObject player)
	{
		// The target z accumulates in the model, e.g. zpos 10 with moveArea 5 gives a target of
		// 15; x and y stay fixed.
		playerModel.zpos += areaModel.moveArea;

		Vector3 position = new Vector3(playerModel.xpos, playerModel.ypos, playerModel.zpos);
		playerModel.playerTransform.localEulerAngles = new Vector3(180f, 0f, 180f);

		// The move takes 2.5 seconds, and FinishMovement runs when the tween ends.
		MovePlayer(position, 2.5f).onFinished = new UITweener.OnFinished(FinishMovement);

		Messenger.Broadcast(MessengerEvents.PLAY_LOOPING_EFFECT_ON_PLAYER, EffectType.SmokeTrail);
		Messenger.Broadcast(MessengerEvents.PLAYER_ANIMATION, PlayerAnimation.GameRun);
		Coroutiner.StartCoroutine(PlayFootSteps());
		// Setting the flag after starting the coroutine still works, because the coroutine waits
		// 0.25 seconds before reading it.
		playAudio = true;
	}

	/// <summary>
	/// Re-schedules itself every 0.25 seconds while playAudio is true, so footsteps stop within one
	/// step after the move ends, or once the hero is gone with the game scene.
	/// </summary>
	private IEnumerator PlayFootSteps()
	{

		yield return new WaitForSeconds(0.25f);

		if(playAudio && playerModel.playerInGame != null)
		{
			Messenger.Broadcast(MessengerEvents.PLAY_AUDIO, AudioType.Footsteps);
			Coroutiner.StartCoroutine(PlayFootSteps());
		}
	}

	private void FinishMovement(UITweener tween)
	{
		playAudio = false;
		// Removes the finished tween component so the next move adds a fresh one.
		Object.Destroy(tween);

		Messenger.Broadcast(MessengerEvents.STOP_LOOPING_EFFECT, EffectType.SmokeTrail);
		Messenger.Broadcast(MessengerEvents.PLAYER_ANIMATION, PlayerAnimation.FinishedRun);
		Messenger.Broadcast(MessengerEvents.PLAYER_FINISH_MOVEMENT);
	}

	private TweenPosition MovePlayer(Vector3 position, float duration)
	{
		TweenPosition tweenPos = playerModel.playerTransform.gameObject.AddComponent<TweenPosition>();
		tweenPos.ignoreTimeScale = false;
		tweenPos.from = playerModel.playerTransform.localPosition;
		tweenPos.to = position;
		tweenPos.method = UITweener.Method.EaseInOut;
		tweenPos.duration = duration;
		tweenPos.enabled = true;
		tweenPos.style = UITweener.Style.Once;
		tweenPos.animationCurve = new AnimationCurve(new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0));
		tweenPos.Reset();
		tweenPos.Play(true);
		return tweenPos;
	}

}
