/*
 * Registers this siege area's kill goal, rotation window and ground template name with the
 * injected area model, keyed by this transform. The calls are the same, in the same order, as in
 * AreaMediator, except that the rotation counts are tagged AreaType.Siege. Only this component is
 * removed afterwards.
 */
using UnityEngine;
using IoC;

public class SiegeAreaMediator : MonoBehaviour
{
	[CommentInt("This area will be in the area rotation from the given area count. If this is set to 0 then it will be in rotation from the start of the game.")]
	public int displayFromAreaCount;

	[CommentInt("This area will be removed from rotation after the given area count. If this is set to 0 then it will always be in rotation after reaching the 'Display From Area Count' value.")]
	public int removeAfterAreaCount;

	public GameObject groundTemplate;

	[CommentInt("The amount of kills needed to end the siege area.")]
	public int killsNeededToEndArea = 1;

	[Inject]
	public IGenerateAreaModel model { private get; set; }

	public void Start()
	{
		MonoInjection.Inject(this);

		model.SetKillsNeededToEndArea(killsNeededToEndArea, transform);
		// AreaType.Siege keeps these counts apart from those of normal areas that register through
		// the same model methods.
		model.SetDisplayFromAreaCount (displayFromAreaCount, transform, AreaType.Siege);
		model.SetRemoveAfterAreaCount (removeAfterAreaCount, transform, AreaType.Siege);
		model.SetAreaGroundTemplate (groundTemplate.name, transform);

		Destroy(this);
	}
}
