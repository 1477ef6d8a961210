/*
 * Shows the cutlasses as a horizontally dragged grid, keeps one of them selected and lets the
 * player equip or buy it. Start injects the models, builds one sprite item per non-Hammer cutlass
 * and selects the equipped one. NGUI click, press and drag events feed into GridCutlassSelected,
 * which scales and centres the chosen item. It then rebuilds the spinning 3D preview, the select
 * button and the name and description labels. The playerCutlass field is the selection shared by
 * all of these steps. Equipping or a completed purchase writes it back to playerModel and
 * broadcasts CREATE_PLAYER and MENU_SCREEN.
 */
using System;
using System.Collections.Generic;
using IoC;
using UnityEngine;

public class CutlassSelectScreenView : MonoBehaviour
{
	#region injections
	
	[Inject]
	public PlayerModel playerModel { private get; set; }

	[Inject]
	public PlayerCutlassModel playerCutlassModel { private get; set; }
	
	[Inject]
	public UnlockTokenModel unlockTokenModel { private get; set; }
	
	[Inject]
	public AtlasModel atlasModel { private get; set; }
	
	[Inject]
	public IAnalytics analytics { private get; set; }

	#endregion

	#region Unity editor parameters

	public GameObject grid;
	public GameObject dragPanel;
	
	public GameObject menuButton;
	
	public GameObject selectLabel;
	
	public GameObject nameLabel;
	public GameObject descriptionLabel;
	public GameObject specialAbilityLabel;
	
	public GameObject selectButton;

	public GameObject encyclopediaButton;
	
	public GameObject selectedAnchor;
	
	public GameObject softCurrencySprite;
	public GameObject premiumCurrencySprite;
	public GameObject cutlassTokenCurrencySprite;

	#endregion
	
	#region Button Strings
	
	private const string GREEN_BUTTON = "GreenButtonMaster_Big";
	private const string GRAY_BUTTON = "CharacterSelection_GreyButton";

	#endregion
	
	#region Private fields
	
	/// <summary>
	/// Last item picked by DisplayClosestItem, so repeated drag frames over the same item do not
	/// select it again.
	/// </summary>
	private GameObject previousClosestItem;
	
	/// <summary>
	/// Maps each shown cutlass to its grid item; Hammer cutlasses never get an entry.
	/// </summary>
	private Dictionary<PlayerCutlass , GameObject> gridCutlasses = new Dictionary<PlayerCutlass , GameObject>();

	/// <summary>
	/// The preview object currently spinning on screen; it is destroyed and replaced on every
	/// selection and on disable.
	/// </summary>
	private GameObject cutlass;
	/// <summary>
	/// The cutlass being viewed, which can differ from playerModel.playerCutlass until it is
	/// equipped.
	/// </summary>
	private PlayerCutlass playerCutlass;
	
	#endregion

	#region Mono methods
	
	public void Start()
	{
		// Injection must run first, because PopulateGrid reads playerCutlassModel and atlasModel.
		MonoInjection.Inject( this );
		
		PopulateGrid();
		
		playerCutlass = playerModel.playerCutlass;
		
		Messenger.AddListener<InternalPaymentDetails>("CUTLASS_UNLOCKED", CutlassUnlocked);
		
		// The grid must already be populated here, or the equipped cutlass has no entry to look
		// up.
		var currentPlayerCutlass = gridCutlasses[playerModel.playerCutlass];
		
		GridCutlassSelected( currentPlayerCutlass , 20.0f , true );
	}
	
	public void OnEnable()
	{
		UIEventListener.Get( UICamera.genericEventHandler ).onClick += this.OnClickDelegate;
		UIEventListener.Get( UICamera.genericEventHandler ).onPress += this.OnPressDeletegate;
		UIEventListener.Get( UICamera.genericEventHandler ).onDrag += this.OnDragDeletegate;

		// On the first enable Unity calls OnEnable before Start, so playerModel is still
		// uninjected and the grid is empty; the re-selection only happens on later enables.
		if( playerModel != null)
		{
			var currentPlayerCutlass = gridCutlasses[playerModel.playerCutlass];
			
			if( currentPlayerCutlass != null )
			{
				GridCutlassSelected( currentPlayerCutlass , 20.0f , true );
			}
		}
	}
	
	#endregion
	
	#region NGUI click
	
	private void OnClickDelegate( GameObject obj )
	{
		if( UICamera.currentTouch.current != null && this.enabled )
		{
			var hit = UICamera.currentTouch.current;
			
			// Every click is passed in, including clicks on the buttons; a hit that is not a grid
			// item only plays the tick.
			GridCutlassSelected( hit , 20.0f , true );
			
			if( hit == this.selectButton)
			{
				OnClickSelectButton( hit ); 
			}
			
			if(hit == this.menuButton)
			{
				Messenger.Broadcast("MENU_SCREEN");
			}

			if( hit == this.encyclopediaButton)
			{
				Messenger.Broadcast("ENCYCLOPEDIA_SCREEN");
			}
		}
	}
	
	private void OnDragDeletegate( GameObject obj , Vector2 delta )
	{
		// While dragging, the item nearest the panel centre is selected and enlarged without
		// springing the panel (snap false).
		DisplayClosestItem(0 , false);
	}
	
	private void OnPressDeletegate( GameObject obj , bool press )
	{
		if( !press )
		{
			// On release the nearest item is selected again with snap on, so the panel springs to
			// centre it.
			DisplayClosestItem();
		}
	}

	#endregion

	#region Grid

	private void PopulateGrid()
	{
		int count = 0;
		
		foreach( var gridPlayerCutlass in playerCutlassModel.GetAllPlayerCutlasses()) 
		{
			if(gridPlayerCutlass.type != PlayerCutlassType.Hammer)
			{
				var gridCutlass = CreateGridCutlasses( gridPlayerCutlass );
				
				// The counter only advances for added items, so names run 1, 2, 3… without gaps
				// for skipped Hammers.
				count++;
				
				gridCutlass.name = (count).ToString() + "_playerCutlass"; 
				gridCutlasses[gridPlayerCutlass] = gridCutlass;
			}
		}
		
		var uigrid = this.grid.GetComponent< UIGrid >();
		
		// Lays the new children out by cellWidth; PositionGridSetDefaultCutlass and FindClosest
		// rely on those positions.
		uigrid.Reposition();
	}
	
	private GameObject CreateGridCutlasses( PlayerCutlass gridPlayerCutlass )
	{
		var gridCutlass = new GameObject();
		
		gridCutlass.transform.parent = this.grid.transform;
		gridCutlass.transform.localScale = Vector3.one;
		gridCutlass.transform.localPosition = Vector3.zero;
		gridCutlass.layer = LayerModel.DRAGABLE_LIST_LAYER;
		
		gridCutlass.AddComponent< UIDragPanelContents >();
		
		var boxCollider = gridCutlass.AddComponent< BoxCollider >();

		// The collider and sprite are both raised 50 units, so the clickable area covers the drawn
		// profile image.
		boxCollider.center = new Vector3(0 , 50 , 0);
		boxCollider.size = new Vector3(150 , 100 , 1);
		
		//Adds a sprite in the gridCutlasses parent obj
		var uiSprite = NGUITools.AddWidget<UISprite>(gridCutlass);
		uiSprite.atlas = atlasModel.graphicsReferenceAtlas;
		uiSprite.spriteName = gridPlayerCutlass.profileResource;
		uiSprite.transform.localPosition = new Vector3(0, 50, 0);
		
		return gridCutlass;
	}

	private void GridCutlassSelected( GameObject hit , float speed = 20 , bool snap = true )
	{
		bool validHit = false;

		foreach( var gridItem in gridCutlasses )
		{
			if( hit == gridItem.Value )
			{
				validHit = true;
			}
		}
		
		// The tick is broadcast on every call, even when the hit is not a grid item.
		Messenger.Broadcast<AudioType>("PLAY_AUDIO" , AudioType.SelectTick);
		
		if( validHit )
		{
			// Must come first, because it sets playerCutlass, which the preview, the button and
			// the labels below all read.
			PositionGridSetDefaultCutlass( hit , speed , snap );
			
			CreateSelectedCutlass();
			
			SelectButton();
			
			var nameLabelComponent = this.nameLabel.GetComponent<UILabel>();
            var descriptionLabelComponent = this.descriptionLabel.GetComponent<UILabel>();
			var specialAbilityLabelComponent = this.specialAbilityLabel.GetComponent<UILabel>();

			nameLabelComponent.text = playerCutlass.name;
			descriptionLabelComponent.text = playerCutlass.description;
			specialAbilityLabelComponent.text = playerCutlass.specialAbility;
		}
	}
	
	private void PositionGridSetDefaultCutlass( GameObject hit , float speed , bool snap )
	{
		// The selected item is drawn at 1.0 and the others at 0.8.
		var defaultScale = 0.8f;
		var selectedScale = 1.0f;
		
		var defaultScaleVector = new Vector3(defaultScale , defaultScale , defaultScale);
		var selectedScaleVector = new Vector3(selectedScale , selectedScale , selectedScale);
		
		// index is 1-based and counts items in the dictionary's enumeration order; selectedIndex
		// stays 0 when the hit matches no item.
		var index = 0;
		var selectedIndex = 0;
		
		foreach( var gridItem in gridCutlasses )
		{
			var gridCutlass = gridItem.Value;
			
			gridCutlass.transform.localScale = defaultScaleVector;
			
			index++;
			
			if( hit == gridCutlass )
			{
				gridCutlass.transform.localScale = selectedScaleVector;
				playerCutlass = gridItem.Key;
				
				selectedIndex = index;
			}
		}
		
		if( snap )
		{
			var gridComponent = grid.GetComponent<UIGrid>();
			
			var cellWidth = gridComponent.cellWidth;
			// The panel is moved so that the selected cell sits where the first cell starts. For
			// example, with cellWidth 150 and the third item selected, offset = 450 - 150 = 300,
			// so the target x is -300.
			var offset = ( cellWidth * selectedIndex) - cellWidth;
			
			var target = new Vector3(-offset, 0, 0);
			
			SpringPanel.Begin(this.dragPanel , target , speed);
		}
	}
	
	private void DisplayClosestItem( float speed = 5 , bool snap = true)
	{
		// Keyed by local x, so two items at the same x would collapse to one entry.
		var gridPositions = new Dictionary<float, GameObject>();

		foreach( var gridItem in gridCutlasses )
		{
			var gridCutlass = gridItem.Value;
			
			gridPositions[gridCutlass.transform.localPosition.x] = gridCutlass;
		}
		
		var closestItem = FindClosest(gridPositions, dragPanel.transform.localPosition.x);
		
		if( previousClosestItem != closestItem )
		{
			// GridCutlassSelected plays the tick.
			GridCutlassSelected( closestItem , speed , snap );
			previousClosestItem = closestItem;
		}
		else if( snap )
		{
			// The drag already selected this item; the release still springs the panel to it.
			PositionGridSetDefaultCutlass( closestItem , speed , snap );
		}
	}
	
	private GameObject FindClosest( Dictionary<float, GameObject> positions, float dragPanelX)
	{
		// The search starts from position 0, so an item must be strictly closer than 0 to replace
		// it.
		float closestPosition = 0;
		
		foreach(var position in positions)
		{
			//Because the grid has a pivot point that is a minus it has to be -position.key
			var panelPosition = -position.Key;
			
			//if the current position is closer to the current localPosotion of the dragpanel
			if( Math.Abs(panelPosition - dragPanelX) < Math.Abs(closestPosition - dragPanelX) )
			{
				closestPosition = panelPosition;
			}
		}
		
		var key = -closestPosition;
		
		return positions[key];
	}

	#endregion
	
	#region Button
	
	private void OnClickSelectButton( GameObject hit )
	{
		var buttonSprite = selectButton.GetComponent<UISprite>();
		
		// A gray button means the viewed cutlass is already equipped, so clicks do nothing.
		if( buttonSprite.spriteName != GRAY_BUTTON )
		{
			if( playerCutlass.isOwned && playerCutlass != playerModel.playerCutlass)
			{
				PlayerCutlassSelected();
			}
			else if(playerCutlass.paymentType != InternalPaymentType.Other)
			{
				// The purchase is handled elsewhere; a successful unlock comes back through
				// CUTLASS_UNLOCKED to CutlassUnlocked.
				Messenger.Broadcast("PURCHASE_CUTLASS" , playerCutlass);
			}
		}
	}
	
	/// <summary>
	/// Uses the viewed playerCutlass field rather than the payment argument to decide which cutlass
	/// to own and equip.
	/// </summary>
	private void CutlassUnlocked( InternalPaymentDetails payment )
	{
		analytics.LogEventWihParams("PLAYER_CUTLASS_PURCHASED", new string[] { playerCutlass.type.ToString() });
		
		playerCutlassModel.OwnCutlass(playerCutlass.type);
		
		PlayerCutlassSelected();
	}
	
	private void PlayerCutlassSelected()
	{
		playerModel.playerCutlass = playerCutlass;
		
		// Refreshes the button first, so it turns gray before the screen switches to the menu.
		SelectButton();
		
		Messenger.Broadcast("CREATE_PLAYER");
		Messenger.Broadcast("MENU_SCREEN");
	}
	
	#endregion
	
	#region Selected Cutlass
	
	private void CreateSelectedCutlass()
	{
		if(this.cutlass != null)
		{
			Destroy(this.cutlass);
		}
		
		cutlass = CreateResource( playerCutlass.resource );
		// The preview starts at z 90, halfway between the two tilt targets 115 and 65.
		cutlass.transform.localEulerAngles = new Vector3(308 , 102 , 90);
		cutlass.transform.localPosition = new Vector3(-0.95f , -0.05f , -0.3f );
		cutlass.transform.localScale = new Vector3(1.2f , 1.2f , 1.2f);
		
		FirstTilt();
	}
	
	/// <summary>
	/// FirstTilt and SecondTilt start each other on completion. The preview therefore rocks between
	/// z 115 and z 65 every 1.5 s for as long as the tweens keep running.
	/// </summary>
	private void FirstTilt()
	{
		var end = new Vector3(308 , 102 , 115);
		
		var parms = new Holoville.HOTween.TweenParms()
										.Prop("localRotation", end)
										.Ease(Holoville.HOTween.EaseType.Linear)
										.OnComplete(this.SecondTilt);
		
		Holoville.HOTween.HOTween.To(cutlass.transform, 1.5f, parms);
	}
	
	private void SecondTilt()
	{
		var end = new Vector3(308 , 102 , 65);
		
		var parms = new Holoville.HOTween.TweenParms()
										.Prop("localRotation", end)
										.Ease(Holoville.HOTween.EaseType.Linear)
										.OnComplete(this.FirstTilt);
		
		Holoville.HOTween.HOTween.To(cutlass.transform, 1.5f, parms);
	}
	
	/// <summary>
	/// Resets the button to green, centred white text and no currency icons, then applies one of
	/// three cases: already equipped (gray), owned (select) or purchasable (cost).
	/// </summary>
	private void SelectButton()
	{
		var buttonSprite = selectButton.GetComponent< UISprite >(); 
		var label = selectLabel.GetComponent< UILabel >();

		label.pivot = UIWidget.Pivot.Center;
		label.color = TextColortUtil.ConvertColor( 255 , 255 , 255 );
		label.effectColor = TextColortUtil.ConvertColor( 31 , 107 , 0 );

		selectLabel.transform.localPosition = new Vector3( 0 , -8 , 0 );
		buttonSprite.spriteName = GREEN_BUTTON;
		
		softCurrencySprite.SetActive(false);
		premiumCurrencySprite.SetActive(false);
		cutlassTokenCurrencySprite.SetActive(false);

		if( playerCutlass == playerModel.playerCutlass )
		{
			label.text = Localization.instance.Get( "playerCharacterScreenSelected" );
			label.effectColor = TextColortUtil.ConvertColor( 105 , 97 , 91 );
			buttonSprite.spriteName = GRAY_BUTTON;
		}
		else if( playerCutlass.isOwned && playerCutlass != playerModel.playerCutlass)
		{
			label.text = Localization.instance.Get( "playerCharacterScreenSelect" );
		}
		else if( playerCutlass.paymentType != InternalPaymentType.Other )
		{
			label.text = playerCutlass.cost.ToString(); 
			label.pivot = UIWidget.Pivot.Left;

			selectLabel.transform.localPosition = new Vector3( -25 , -8 , 0 );

			if(playerCutlass.paymentType == InternalPaymentType.SoftCurrency)
			{
				softCurrencySprite.SetActive(true);
				
				label.color = TextColortUtil.ConvertColor( 255 , 220 , 49 );
				label.effectColor = TextColortUtil.ConvertColor( 128 , 57 , 1 );
			}
			
			if(playerCutlass.paymentType == InternalPaymentType.PremiumCurrency)
			{
				premiumCurrencySprite.SetActive(true);
			}
			
			if(playerCutlass.paymentType == InternalPaymentType.UnlockToken)
			{
				if(playerCutlass.unlockToken == UnlockToken.CutlassToken)
				{
					cutlassTokenCurrencySprite.SetActive(true);
				}
				
				int amount = unlockTokenModel.GetUnlockTokens(playerCutlass.unlockToken);
				
				// Held tokens are capped at the cost for display. For example, 7 tokens for a cost
				// of 5 shows "5 / 5".
				if(amount > playerCutlass.cost)
				{
					amount = playerCutlass.cost;
				}
				
				label.text = amount + " / " + playerCutlass.cost; 
			}
		}
	}
	
	#endregion
	
	#region Utility
	
	/// <summary>
	/// Loads a prefab from a Resources path and instantiates it; with no parent, as here, the copy
	/// sits at the scene root.
	/// </summary>
	private GameObject CreateResource( string resource , Transform parent = null )
	{
		var prefab = (GameObject)Resources.Load(resource);
		var resourceObj = (GameObject)Instantiate(prefab);
		
		if( parent != null )
		{
			resourceObj.transform.parent = parent;
		}
		
		return resourceObj;
	}
	
	#endregion
	
	#region OnDisable
	
	public void OnDisable()
	{
		// Removing the handlers here pairs with OnEnable, so a screen shown again does not receive
		// each event twice.
		Destroy(this.cutlass);
		UIEventListener.Get( UICamera.genericEventHandler ).onClick -= this.OnClickDelegate;
		UIEventListener.Get( UICamera.genericEventHandler ).onPress -= this.OnPressDeletegate;
		UIEventListener.Get( UICamera.genericEventHandler ).onDrag -= this.OnDragDeletegate;
	}
	
	#endregion
}
