/*
 * Registers this area's kill goal, rotation window and ground template name with the injected area
 * model. Each value is keyed by this transform, and the two rotation counts are tagged
 * AreaType.Area. Only this component is removed afterwards, so the area object itself stays in the
 * scene.
 */
using UnityEngine;
using IoC;

public class AreaMediator : MonoBehaviour
{
	[CommentInt("This area will be in the area rotation from the given area count. If this is set to 0 then it will be in rotation from the start of the game.")]
	public int displayFromAreaCount;

	[CommentInt("This area will be removed from rotation after the given area count. If this is set to 0 then it will always be in rotation after reaching the 'Display From Area Count' value.")]
	public int removeAfterAreaCount;

	public GameObject groundTemplate;

	[CommentInt("The amount of kills needed to end the area.")]
	public int killsNeededToEndArea = 1;

	[Inject]
	public IGenerateAreaModel model { private get; set; }

	public void Start()
	{
		// This must run before any model call, because model is only reached through the [Inject]
		// property it fills.
		MonoInjection.Inject(this);

		model.SetKillsNeededToEndArea(killsNeededToEndArea, transform);
		model.SetDisplayFromAreaCount (displayFromAreaCount, transform, AreaType.Area);
		model.SetRemoveAfterAreaCount (removeAfterAreaCount, transform, AreaType.Area);
		// The template is passed by name only, so the model works from the name string and not
		// from the GameObject reference.
		model.SetAreaGroundTemplate (groundTemplate.name, transform);

		Destroy(this);
	}
}
