/*
 * Builds two camera commands when injected and subscribes them to messenger events. One sets the
 * starting camera position on SET_CAMERA_POSITION, and the other moves the camera on each
 * MOVE_PLAYER.
 */
using UnityEngine;
using IoC;
using Command;

public class CameraController : IInitialize
{
	[Inject]
	public ICommandFactory commandFactory { private get; set; }

	public void OnInject()
	{
		BuildCommands();
	}
	
	private void BuildCommands()
	{
		ICommand defaultCameraPositionCommand = commandFactory.Build<DefaultCameraPositionCommand>();
		Messenger.AddListener("SET_CAMERA_POSITION", defaultCameraPositionCommand.Execute);
		
		ICommand cameraMoveCommand = commandFactory.Build<CameraMoveCommand>();
		Messenger.AddListener("MOVE_PLAYER", cameraMoveCommand.Execute);
	}
}
