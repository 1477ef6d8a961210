/*
 * Registers only this tutorial area's ground template name, keyed by its transform, and sets no
 * kill goal or rotation counts.
 */
using UnityEngine;
using IoC;

public class TutorialAreaMediator : MonoBehaviour
{
	public GameObject groundTemplate;

	[Inject]
	public IGenerateAreaModel model { private get; set; }

	public void Start()
	{
		MonoInjection.Inject(this);

		model.SetAreaGroundTemplate (groundTemplate.name, transform);

		Destroy(this);
	}
}
