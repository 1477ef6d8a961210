/*
 * Routes effect messenger events to effect commands built once when injected. Events that carry
 * arguments pass through private handlers, which set the stored command's properties and then
 * execute it. So one instance of each command serves every event and keeps its last inputs.
 * END_AREA_MOVEMENT runs the effect removal command directly, since it takes no inputs.
 */
using UnityEngine;
using IoC;
using Command;

public class EffectsController : IInitialize
{
	/// <summary>
	/// These commands are held in fields because their inputs must be set before each run.
	/// </summary>
	private PlayEffectCommand playEffectCommand;
	private StopLoopEffectCommand stopLoopEffectCommand;
	private PlayLoopingEffectCommand playLoopingEffectCommand;
	private PlayLoopingEffectOnPlayerCommand playLoopingEffectOnPlayerCommand;

	[Inject]
	public ICommandFactory commandFactory { private get; set; }
	
	public void OnInject()
	{
		BuildCommands();
	}
	
	private void BuildCommands()
	{
		playEffectCommand = commandFactory.Build<PlayEffectCommand>();
		Messenger.AddListener<EffectDetails>("PLAY_EFFECT", PlayEffect);

		playLoopingEffectCommand = commandFactory.Build<PlayLoopingEffectCommand>();
		Messenger.AddListener<EffectType, Vector3>("PLAY_LOOPING_EFFECT", PlayLoopingEffect);

		playLoopingEffectOnPlayerCommand = commandFactory.Build<PlayLoopingEffectOnPlayerCommand>();
		Messenger.AddListener<EffectType>("PLAY_LOOPING_EFFECT_ON_PLAYER", PlayLoopingEffectOnPlayer);

		stopLoopEffectCommand = commandFactory.Build<StopLoopEffectCommand>();
		Messenger.AddListener<EffectType>("STOP_LOOPING_EFFECT", StopLoopingEffect);

		// Built as a local because it needs no inputs; the messenger listener keeps the delegate
		// to its Execute.
		ICommand removeEffectsCommand = commandFactory.Build<RemoveEffectsCommand>();
		Messenger.AddListener("END_AREA_MOVEMENT", removeEffectsCommand.Execute);
	}

	private void PlayEffect(EffectDetails effectDetails)
	{
		playEffectCommand.effectDetails = effectDetails;
		playEffectCommand.Execute();
	}

	private void PlayLoopingEffect(EffectType effectType, Vector3 position)
	{
		playLoopingEffectCommand.effectType = effectType;
		playLoopingEffectCommand.position = position;
		playLoopingEffectCommand.Execute();
	}

	private void PlayLoopingEffectOnPlayer(EffectType effectType)
	{
		playLoopingEffectOnPlayerCommand.effectType = effectType;
		playLoopingEffectOnPlayerCommand.Execute();
	}

	private void StopLoopingEffect(EffectType effectType)
	{
		stopLoopEffectCommand.effectType = effectType;
		stopLoopEffectCommand.Execute();
	}
}
