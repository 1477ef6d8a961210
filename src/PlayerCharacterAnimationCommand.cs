/*
 * Plays named clips on a character's legacy Animation component, chosen by the PlayerAnimation
 * value. The caller sets playerCharacter and playerAnimation before calling Execute. Character
 * select chains three steps: idle played once, then a random menu clip, then looping idle.
 * Coroutines link the steps, each waiting for the previous clip's length, and characterStep
 * cancels the pending steps of older chains. The slash case also raises the slash effect, sound
 * and cutlass hand/body messages.
 */
using UnityEngine;
using System.Collections;
using IoC;
using Command;

public class PlayerCharacterAnimationCommand : ICommand 
{
	/// <summary>
	/// Clip names looked up through the Animation indexer; the returned AnimationState is used
	/// directly.
	/// </summary>
	private const string MENU_IDLE = "Menu_Idle";
	private const string MENU_SELECT = "Menu_Select";
	private const string MENU_JUMP_SPIN = "Menu_JumpSpin";
	private const string MENU_ROCK = "Menu_Rock";
	private const string MENU_WAVE = "Menu_Wave";
	private const string GAME_SHOOT = "Game_Shoot";
	private const string GAME_RUN = "Game_Run";
	private const string GAME_START = "Game_Start";
	private const string GAME_SLASH = "Game_Slash";
	private const string GAME_MAGIC = "Game_Magic";

	[Inject]
	public PlayerModel playerModel{ private get; set;}
	
	[Inject]
	public PowerUpModel powerUpModel{ private get; set;}

	public GameObject playerCharacter{ private get; set;}

	public PlayerAnimation playerAnimation{ private get; set;}

	/// <summary>
	/// Generation counter for the character-select chain. A coroutine continues only while the
	/// counter still equals the step it captured, so a later MenuIdle or CharacterSelect stops
	/// older chains.
	/// </summary>
	private int characterStep;

	public void Execute()
	{
		// Any value not listed leaves the character's animation unchanged.
		switch(playerAnimation)
		{
			case PlayerAnimation.MenuIdle:
				MenuIdle();
				break;
			case PlayerAnimation.CharacterSelect:
				CharacterSelect();
				break;
			case PlayerAnimation.NoAnimation:
				NoAnimation();
				break;
			case PlayerAnimation.GameShoot:
				GameShoot();
				break;
			case PlayerAnimation.GameRun:
				GameRun();
				break;
			case PlayerAnimation.GameStart:
				GameStart();
				break;
			case PlayerAnimation.GameSlash:
				GameSlash();
				break;
			case PlayerAnimation.GameMagic:
				GameMagic();
				break;
			case PlayerAnimation.FinishedRun:
				FinishedMovement();
				break;
		}
	}

	private void MenuIdle()
	{
		// Resetting to 0 invalidates pending coroutines; for example, a chain waiting with step 3
		// sees 0 and stops.
		characterStep = 0;

		Animation animation = playerCharacter.animation;
		AnimationState animationState = animation[MENU_IDLE];
		animationState.wrapMode = WrapMode.Loop;
		animationState.enabled = true;
		animationState.speed = 1f;
		animation.Play(MENU_IDLE);
		
	}

	private string RandomMenuAnimation()
	{
		// Integer Random.Range excludes the upper bound, so this yields 0 to 3 and each of the
		// four menu clips has an equal chance.
		int random = Random.Range(0,4);
		
		switch(random)
		{
		case 0:
			return MENU_SELECT;
		case 1:
			return MENU_JUMP_SPIN;
		case 2:
			return MENU_ROCK;
		case 3:
			return MENU_WAVE;
		}

		return string.Empty;
	}

	private void CharacterSelect()
	{

		Animation animation = playerCharacter.animation;
		AnimationState animationState = animation[MENU_IDLE];
		animationState.wrapMode = WrapMode.Once;
		animationState.enabled = true;
		animationState.speed = 1f;
		animation.Play(MENU_IDLE);
		// Incremented before capture, e.g. 0 becomes 1. The coroutine waits one idle length and
		// proceeds only if nothing has changed the counter since.
		characterStep++;
		int step = characterStep;

		Coroutiner.StartCoroutine(CharacterSelectRandomAnimation(animationState.length, step));
	}

	private IEnumerator CharacterSelectRandomAnimation(float time, int step)
	{
		yield return new WaitForSeconds(time);

		if(characterStep == step)
		{
			string animationtoPlay = RandomMenuAnimation();
			Animation animation = playerCharacter.animation;
			AnimationState animationState = animation[animationtoPlay];
			animationState.wrapMode = WrapMode.Once;
			// Rewound so a clip played earlier in the menu starts again from its first frame.
			animationState.time = 0;
			animationState.enabled = true;
			animation.Play(animationtoPlay);
			
			// Advanced again so the PlayIdle wait belongs to the new step; e.g. step 1 becomes 2
			// and PlayIdle receives 2.
			characterStep++;
			Coroutiner.StartCoroutine(PlayIdle(animationState.length, characterStep));
		}

	}

	private IEnumerator PlayIdle(float time, int step)
	{

		yield return new WaitForSeconds(time);
		
		if(characterStep == step)
		{
			Animation animation = playerCharacter.animation;
			AnimationState animationState = animation[MENU_IDLE];
			animationState.wrapMode = WrapMode.Loop;
			animationState.enabled = true;
			animationState.speed = 1f;
			animation.Play(MENU_IDLE);
		}
	}

	private void NoAnimation()
	{
		// This is the only case that checks for a missing Animation component. It disables the
		// idle state and sets its speed to zero, holding the character still.
		if(playerCharacter.animation != null)
		{
			Animation animation = playerCharacter.animation;
			AnimationState animationState = animation[MENU_IDLE];
			animationState.wrapMode = WrapMode.Once;
			animationState.enabled = false;
			animationState.speed = 0f;
			animation.Play(MENU_IDLE);
		}
	}

	private void GameShoot()
	{
		Animation animation = playerCharacter.animation;
		AnimationState animationState = animation[GAME_SHOOT];
		animationState.wrapMode = WrapMode.Loop;
		animationState.enabled = true;
		animation.Play(GAME_SHOOT);
	}

	private void GameRun()
	{
		Animation animation = playerCharacter.animation;
		AnimationState animationState = animation[GAME_RUN];
		animationState.wrapMode = WrapMode.Loop;
		animationState.enabled = true;
		animation.Play(GAME_RUN);
	}

	private void GameStart()
	{
		Animation animation = playerCharacter.animation;
		AnimationState animationState = animation[GAME_START];
		animationState.wrapMode = WrapMode.Once;
		animationState.enabled = true;
		animation.Play(GAME_START);
	}

	private void GameSlash()
	{
		Animation animation = playerCharacter.animation;
		AnimationState animationState = animation[GAME_SLASH];
		animationState.wrapMode = WrapMode.Once;
		animationState.enabled = true;
		// Rewound so that repeated slashes restart the clip from the start.
		animationState.time = 0f;
		animation.Play(GAME_SLASH);

		// After one second, the cutlass goes back to the body and the looping shoot clip resumes.
		Coroutiner.StartCoroutine(RemoveCutlass());

		Messenger.Broadcast(MessengerEvents.CUTLASS_HAND, playerModel.playerInGame);

		Vector3 playerPos = playerModel.playerTransform.position;
		// The effect is raised one unit above the player's position.
		Vector3 effectPosition = new Vector3(playerPos.x, playerPos.y + 1.0f, playerPos.z);
		EffectDetails effectDetails = new EffectDetails
		{
			effectType = EffectType.PlayerCharacterCutlassSlash,
			position = effectPosition				
		};		                         	
		Messenger.Broadcast<EffectDetails>(MessengerEvents.PLAY_EFFECT, effectDetails);

		AudioType audiotype = AudioType.CutlassSwipe;

		// An active cutlass power-up swaps the swipe sound for the power-up sound.
		if(powerUpModel.cutlass == PowerUpInUse.InUse)
		{
			audiotype = AudioType.CutlassPowerUp;
		}
		Messenger.Broadcast(MessengerEvents.PLAY_AUDIO, audiotype);
	
	}

	private void GameMagic()
	{
		Animation animation = playerCharacter.animation;
		AnimationState animationState = animation[GAME_MAGIC];
		animationState.wrapMode = WrapMode.Once;
		animationState.enabled = true;
		animation.Play(GAME_MAGIC);
	}

	private IEnumerator RemoveCutlass()
	{
		yield return new WaitForSeconds(1.0f);
				
		Messenger.Broadcast(MessengerEvents.CUTLASS_BODY, playerModel.playerInGame);
		
		GameShoot();
	}

	private void FinishedMovement()
	{
		// Reached after a run finishes: the character slashes while the cutlass power-up is in
		// use, otherwise it returns to shooting.
		if(powerUpModel.cutlass == PowerUpInUse.InUse)
		{
			GameSlash();
		}
		else
		{
			GameShoot();
		}
	}
}
