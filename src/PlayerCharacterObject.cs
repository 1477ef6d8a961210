/*
 * Attaches the player's current cutlass to a hand or body holder, and shows or hides the pistol
 * and its cork in response to Messenger events. Start injects the models and publishes the pistol
 * to playerModel. Listeners are added in OnEnable and removed in OnDisable. The CUTLASS_BODY and
 * CUTLASS_HAND messages carry a character object, so only the matching instance reacts, attaching
 * the cutlass at the end of the frame. Cork visibility is counted so that the cork reappears only
 * after every hide has been matched by a show.
 */
using UnityEngine;
using System.Collections;

public class PlayerCharacterObject : MonoBehaviour
{
    [IoC.Inject]
    public PlayerModel playerModel { private get; set; }

	[IoC.Inject]
	public PlayerCutlassModel playerCutlassModel { private get; set; }

	public GameObject cutlassHand;
	public GameObject cutlassBody;
	public GameObject pistol;
	public GameObject pistolCork;

	private GameObject playerCutlassInGame;
	private int showCork;
	private	int hideCork;

	public void Start()
    {
        // OnEnable runs before Start, so the handlers depend on this injection having happened
        // before their messages arrive.
        MonoInjection.Inject(this);   
        playerModel.playerInGamePistol = pistol;
    }

    public void OnEnable()
    {	
		Messenger.AddListener("UPDATE_CUTLASS", UpdateCutlass);
        Messenger.AddListener<GameObject>("CUTLASS_BODY", CutlassBody);
        Messenger.AddListener<GameObject>("CUTLASS_HAND", CutlassHand);
        Messenger.AddListener("HIDE_PISTOL", HidePistol);
        Messenger.AddListener("SHOW_PISTOL", ShowPistol);
        Messenger.AddListener("SHOW_CORK", ShowCork);
        Messenger.AddListener("HIDE_CORK", HideCork);
    }

    private void CutlassBody(GameObject playerCharacter)
    {
        // Other player characters receive the same message and ignore it here.
        if(playerCharacter == this.gameObject)
        {
            StartCoroutine(CutlassBody());
        }
    }
    
    private IEnumerator CutlassBody()
    {
        // Attachment is deferred until the end of the current frame.
        yield return new WaitForEndOfFrame();
        CreateCutlass(cutlassBody.transform, playerCutlassModel.cutlassBodyPosition, playerCutlassModel.cutlassBodyRotation);
    }
    
    private void CutlassHand(GameObject playerCharacter)
    {
        if(playerCharacter == this.gameObject)
        {
            StartCoroutine(CutlassHand());
        }
    }
    
    private IEnumerator CutlassHand()
    {
        yield return new WaitForEndOfFrame();
        CreateCutlass(cutlassHand.transform, playerCutlassModel.cutlassHandPosition, playerCutlassModel.cutlassHandRotation);
    }

	private void UpdateCutlass()
	{
		// Requires a cutlass to have been created earlier; the old one is hidden, then whatever
		// playerModel now holds is attached to the body.
		playerCutlassInGame.SetActive(false);
		CreateCutlass(cutlassBody.transform, playerCutlassModel.cutlassBodyPosition, playerCutlassModel.cutlassBodyRotation);
	}
    
    private void CreateCutlass(Transform holder, Vector3 position, Vector3 rotation)
    {
		float cutlassScale = 1.28f;
		Vector3 holderScale = holder.localScale;
		// The cutlass gets 1.28 times the holder's local scale; a holder scale of (1,1,1) gives
		// (1.28,1.28,1.28).
		Vector3 scale = new Vector3(holderScale.x * cutlassScale, holderScale.y* cutlassScale, holderScale.z* cutlassScale);
		
        playerCutlassInGame = playerModel.playerCurrentCutlass;
        // The model's cutlass object itself is reparented, so attaching it to one holder takes it
        // off any other.
        playerCutlassInGame.transform.parent = holder;
        playerCutlassInGame.transform.localPosition = position;
        playerCutlassInGame.transform.localEulerAngles = rotation;
		playerCutlassInGame.transform.localScale = scale;
        playerCutlassInGame.SetActive(true);
    }

	private void ShowPistol()
	{	
		pistol.SetActive(true);

		// The pistol path shows the cork directly, regardless of the hide and show counts.
		pistolCork.SetActive(true);
	}

	private void HidePistol()
	{
		pistol.SetActive(false);

		pistolCork.SetActive(false);
	}

	private void ShowCork()
	{
		showCork += 1;
		
		// With two throws, two hides make hideCork 2; the first show makes showCork 1, so the cork
		// stays hidden, and the second show reveals it and resets both counts.
		if(showCork == hideCork)
		{
			pistolCork.SetActive(true);
			showCork = 0;
			hideCork = 0;
		}
	}

	private void HideCork()
	{
		hideCork += 1;

		// Every hide conceals the cork at once, whatever the counts.
		pistolCork.SetActive(false);
	}

	public void OnDisable()
    {
		// Each removal is guarded so RemoveListener is only called while the event still has an
		// entry in the table.
		if(Messenger.eventTable.ContainsKey("CUTLASS_BODY"))
		{
        	Messenger.RemoveListener<GameObject>("CUTLASS_BODY", CutlassBody);
		}

		if(Messenger.eventTable.ContainsKey("CUTLASS_HAND"))
		{
        	Messenger.RemoveListener<GameObject>("CUTLASS_HAND", CutlassHand);
		}

		if(Messenger.eventTable.ContainsKey("HIDE_PISTOL"))
		{
        	Messenger.RemoveListener("HIDE_PISTOL", HidePistol);
		}

		if(Messenger.eventTable.ContainsKey("SHOW_PISTOL"))
		{
        	Messenger.RemoveListener("SHOW_PISTOL", ShowPistol);
		}

		if(Messenger.eventTable.ContainsKey("UPDATE_CUTLASS"))
		{
        	Messenger.RemoveListener("UPDATE_CUTLASS", UpdateCutlass);
		}

		if(Messenger.eventTable.ContainsKey("SHOW_CORK"))
		{
        	Messenger.RemoveListener("SHOW_CORK", ShowCork);
		}

		if(Messenger.eventTable.ContainsKey("HIDE_CORK"))
		{
        	Messenger.RemoveListener("HIDE_CORK", HideCork);
		}
    }
}
