/*
 * Runs the character selection screen: it builds a horizontally dragged grid with one sprite cell
 * per player character, and it tracks the character being shown in playerCharacter. Clicking a
 * cell, or dragging the panel so a cell lies nearest its centre, makes that cell the shown one.
 * Showing a character scales its cell up, springs the panel to it, replaces the 3D model under
 * selectedAnchor and refreshes the name, description, ability and button labels. The select button
 * then equips the character, or it broadcasts a purchase or social-like request. An unlock message
 * owns and equips the shown character.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class CharacterSelectScreenView : MonoBehaviour
{
    private const string GREEN_BUTTON = "GreenButtonMaster_Big";
    private const string GRAY_BUTTON = "CharacterSelection_GreyButton";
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
    public GameObject bambooTokenCurrencySprite;

    /// <summary>
    /// Last cell chosen by DisplayClosestItem, so dragging within the same cell does not rebuild
    /// the model every frame.
    /// </summary>
    private GameObject previousClosestItem;
    /// <summary>
    /// The instantiated 3D model of the shown character; at most one is kept alive.
    /// </summary>
    private GameObject character;
    /// <summary>
    /// Character currently shown on screen, which may differ from the equipped
    /// playerModel.playerCharacter until it is selected.
    /// </summary>
    private PlayerCharacter playerCharacter;

    [IoC.Inject]
    public PlayerModel playerModel { private get; set; }

    [IoC.Inject]
    public PlayerCharactersModel playerCharactersModel { private get; set; }

    [IoC.Inject]
    public UnlockTokenModel unlockTokenModel { private get; set; }

    [IoC.Inject]
    public AtlasModel atlasModel { private get; set; }

    [IoC.Inject]
    public IAnalytics analytics { private get; set; }


    /// <summary>
    /// Maps each character to its grid cell; cells are found by reference when a click or drag hits
    /// one.
    /// </summary>
    Dictionary<PlayerCharacter, GameObject> gridCharacters = new Dictionary<PlayerCharacter, GameObject>();

    /// <summary>
    /// Unity calls OnEnable before Start, so the first OnEnable sees a null playerModel and skips
    /// selection; Start injects, builds the grid and then shows the equipped character.
    /// </summary>
    public void Start()
    {
        // Injection must come before PopulateGrid, which reads playerCharactersModel and
        // atlasModel.
        MonoInjection.Inject(this);
        PopulateGrid();
        playerCharacter = playerModel.playerCharacter;

        Messenger.AddListener<InternalPaymentDetails>("CHARACTER_UNLOCKED", CharacterUnlocked);

        GameObject currentPlayerCharacter = gridCharacters[playerModel.playerCharacter];
        GridPirateSelected(currentPlayerCharacter, speed: 20);
    }


    public void OnEnable()
    {
        UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
        UIEventListener.Get(UICamera.genericEventHandler).onPress += OnPressDeletegate;
        UIEventListener.Get(UICamera.genericEventHandler).onDrag += OnDragDeletegate;

        if (playerModel != null)
        {
            GameObject currentPlayerCharacter = gridCharacters[playerModel.playerCharacter];

            if (currentPlayerCharacter != null)
            {
                GridPirateSelected(currentPlayerCharacter, speed: 20);
            }
        }
    }


    /// <summary>
    /// Every click is first passed to GridPirateSelected, which only acts when the hit is a grid
    /// cell; the button checks then run on the same hit.
    /// </summary>
    private void OnClickDelegate(GameObject obj)
    {
        if (UICamera.currentTouch.current != null && enabled)
        {

            GameObject hit = UICamera.currentTouch.current;
            GridPirateSelected(hit, speed: 20);

            if (hit == selectButton)
            {
                OnClickSelectButton(hit);
            }

            if (hit == menuButton)
            {
                Messenger.Broadcast("MENU_SCREEN");
            }

            if (hit == encyclopediaButton)
            {
                Messenger.Broadcast("ENCYCLOPEDIA_SCREEN");
            }
        }
    }

    /// <summary>
    /// While dragging, speed 0 and no snap change the shown character as cells pass the centre but
    /// leave the panel where the finger puts it.
    /// </summary>
    private void OnDragDeletegate(GameObject obj, Vector2 delta)
    {
        DisplayClosestItem(speed: 0, snap: false);
    }

    /// <summary>
    /// On release, the default speed 5 and snap spring the panel onto the nearest cell.
    /// </summary>
    private void OnPressDeletegate(GameObject obj, bool press)
    {
        if (!press)
        {
            DisplayClosestItem();
        }
    }

    private void PopulateGrid()
    {
        // Cells are named 1_playerCharacter, 2_playerCharacter and so on, in the order the model
        // returns them.
        int count = 0;
        foreach (PlayerCharacter gridPlayerCharacter in playerCharactersModel.GetAllPlayerCharacters())
        {
            GameObject gridPirate = CreateGridPirate(gridPlayerCharacter);
            count++;
            gridPirate.name = count + "_playerCharacter";
            gridCharacters[gridPlayerCharacter] = gridPirate;
        }

        // Reposition runs once, after all cells are parented, to lay them out by the grid's cell
        // width.
        UIGrid uiGrid = grid.GetComponent<UIGrid>();
        uiGrid.Reposition();
    }

    private GameObject CreateGridPirate(PlayerCharacter gridPlayerCharacter)
    {
        GameObject gridPirate = new GameObject();
        gridPirate.transform.parent = grid.transform;
        gridPirate.transform.localScale = Vector3.one;
        gridPirate.transform.localPosition = Vector3.zero;
        // The drag-list layer and UIDragPanelContents let a drag that starts on a cell move the
        // drag panel.
        gridPirate.layer = LayerModel.DRAGABLE_LIST_LAYER;
        gridPirate.AddComponent<UIDragPanelContents>();
        BoxCollider boxCollider = gridPirate.AddComponent<BoxCollider>();
        // The collider is lifted 50 units to cover the sprite, which is also placed at y 50.
        boxCollider.center = new Vector3(0f, 50f, -1f);
        boxCollider.size = new Vector3(150f, 100f, 1f);
        UISprite sprite = NGUITools.AddWidget<UISprite>(gridPirate);
        sprite.atlas = atlasModel.graphicsReferenceAtlas;
        sprite.spriteName = gridPlayerCharacter.profileResource;
        sprite.transform.localPosition = new Vector3(0f, 50f, 0f);
        return gridPirate;
    }

    private void GridPirateSelected(GameObject hit, float speed = 20f, bool snap = true)
    {
        bool found = false;
        foreach (KeyValuePair<PlayerCharacter, GameObject> gridCharacter in gridCharacters)
        {
            if (hit == gridCharacter.Value)
            {
                found = true;
            }
        }

        // The tick plays on every call, including non-grid hits.
        Messenger.Broadcast("PLAY_AUDIO", AudioType.SelectTick);

        // Order matters: PositionGridSetDefaultPirate sets playerCharacter, which the model,
        // button and labels read next.
        if (found)
        {
            PositionGridSetDefaultPirate(hit, speed, snap);
            CreateSelectedPirate();
            SelectButton();
            UILabel nameText = nameLabel.GetComponent<UILabel>();
            nameText.text = playerCharacter.name;
            UILabel descriptionText = descriptionLabel.GetComponent<UILabel>();
            descriptionText.text = playerCharacter.description;
            UILabel specialAbilityText = specialAbilityLabel.GetComponent<UILabel>();
            specialAbilityText.text = playerCharacter.specialAbility;
        }
    }

    private void PositionGridSetDefaultPirate(GameObject hit, float speed, bool snap)
    {
        float defaultScale = 0.8f;
        float selectedScale = 1f;
        Vector3 defaultScaleVector = new Vector3(defaultScale, defaultScale, defaultScale);
        Vector3 selectedScaleVector = new Vector3(selectedScale, selectedScale, selectedScale);
        // selectedIndex is 1-based by the position of the hit cell in the enumeration of
        // gridCharacters; it stays 0 if no cell matches.
        int selectedIndex = 0;
        int index = 0;

        foreach (KeyValuePair<PlayerCharacter, GameObject> gridCharacter in gridCharacters)
        {
            GameObject gridPirate = gridCharacter.Value;
            // All cells are reset to 0.8 scale first, so only the hit cell ends at full scale.
            gridPirate.transform.localScale = defaultScaleVector;
            index++;

            if (hit == gridPirate)
            {
                gridPirate.transform.localScale = selectedScaleVector;
                playerCharacter = gridCharacter.Key;
                selectedIndex = index;
            }
        }

        if (snap)
        {
            UIGrid uiGrid = grid.GetComponent<UIGrid>();
            float cellWidth = uiGrid.cellWidth;
            // The first cell gives offset 0. With a cell width of 200 and the third cell hit,
            // offset is 200*3-200 = 400, so the panel springs to x = -400.
            float offset = cellWidth * selectedIndex - cellWidth;
            Vector3 target = new Vector3(0f - offset, 0f, 0f);
            SpringPanel.Begin(dragPanel, target, speed);
        }
    }

    private void DisplayClosestItem(float speed = 5f, bool snap = true)
    {
        // Cells are keyed by local x; two cells with the same x would collapse into one entry.
        Dictionary<float, GameObject> positions = new Dictionary<float, GameObject>();

        foreach (KeyValuePair<PlayerCharacter, GameObject> gridCharacter in gridCharacters)
        {
            GameObject gridPirate = gridCharacter.Value;
            positions[gridPirate.transform.localPosition.x] = gridPirate;
        }

        // The panel moves opposite to its content, so the cell whose negated x is nearest the
        // panel's x is the one at the centre.
        GameObject closestItem = FindClosest(positions, dragPanel.transform.localPosition.x);

        if (previousClosestItem != closestItem)
        {
            // GridPirateSelected plays the tick.
            GridPirateSelected(closestItem, speed, snap);
            previousClosestItem = closestItem;
        }
        else if (snap)
        {
            // The drag already selected this cell; the release still springs the panel to it.
            PositionGridSetDefaultPirate(closestItem, speed, snap);
        }
    }

    /// <summary>
    /// Each cell's x is negated into the panel position that centres it, and the nearest one is
    /// kept. For cells at 0, 200 and 400 with the panel at -230, the distances are 230, 30 and 170,
    /// so -200 wins and the lookup key is 200.
    /// </summary>
    private GameObject FindClosest(Dictionary<float, GameObject> positions, float dragPanelX)
    {
        float closest = 0f;

        foreach (KeyValuePair<float, GameObject> position in positions)
        {
            float panelPosition = 0f - position.Key;

            if (Math.Abs(panelPosition - dragPanelX) < Math.Abs(closest - dragPanelX))
            {
                closest = panelPosition;
            }
        }

        float key = 0f - closest;
        return positions[key];
    }

    private void OnClickSelectButton(GameObject hit)
    {
        UISprite buttonSprite = selectButton.GetComponent<UISprite>();

        if (buttonSprite.spriteName != GRAY_BUTTON)
        {
            // A gray button means the shown character is already equipped, so nothing happens;
            // otherwise the first matching branch applies: equip if owned, else a paid purchase,
            // else a social like.
            if (playerCharacter.isOwned && playerCharacter != playerModel.playerCharacter)
            {
                PlayerCharacterSelected();
            }
            else if (playerCharacter.paymentType != InternalPaymentType.Other)
            {
                Messenger.Broadcast("PURCHASE_CHARACTER", playerCharacter);
            }
            else if (playerCharacter.socialLikeToUnlock)
            {
                Messenger.Broadcast("FACEBOOK_LIKE_CHARACTER", playerCharacter);
            }
        }
    }

    /// <summary>
    /// Handles the CHARACTER_UNLOCKED broadcast by owning and equipping whichever character is
    /// shown when it arrives; the analytics event is logged only for characters not unlocked by a
    /// like.
    /// </summary>
    private void CharacterUnlocked(InternalPaymentDetails payment)
    {
        if (!playerCharacter.socialLikeToUnlock)
        {
            analytics.LogEventWihParams("PLAYER_CHARACTER_PURCHASED", new[] { playerCharacter.playerCharacterType.ToString() });
        }

        playerCharactersModel.OwnCharacter(playerCharacter.playerCharacterType);
        PlayerCharacterSelected();
    }


    private void PlayerCharacterSelected()
    {
        // The model is updated before SelectButton so the button redraws in the gray "selected"
        // state.
        playerModel.playerCharacter = playerCharacter;
        SelectButton();
        Messenger.Broadcast("CREATE_PLAYER");
        Messenger.Broadcast("MENU_SCREEN");
    }

    private void CreateSelectedPirate()
    {
        // Unity destroys the old model at the end of the frame, so the new one can be created in
        // the same call.
        if (character != null)
        {
            Destroy(character);
        }

        character = CreatePirate(playerCharacter, selectedAnchor.transform);
        float scale = 250f;
        character.transform.localEulerAngles = Vector3.zero;
        character.transform.localScale = new Vector3(scale, scale, scale);
        character.transform.localPosition = new Vector3(-67.15865f, -68f, -218.4163f);
        Messenger.Broadcast("PLAY_CHARACTER_ANIMATION", PlayerAnimation.CharacterSelect, character);
    }

    private void SelectButton()
    {
        // Defaults are set first: white centred text, green button and all three currency icons
        // hidden. Each branch then changes only what differs.
        UISprite buttonSprite = selectButton.GetComponent<UISprite>();

        UILabel label = selectLabel.GetComponent<UILabel>();
        label.pivot = UIWidget.Pivot.Center;
        label.color = TextColortUtil.ConvertColor(255, 255, 255);
        label.effectColor = TextColortUtil.ConvertColor(31, 107, 0);
        selectLabel.transform.localPosition = new Vector3(0f, -8f, 0f);
        buttonSprite.spriteName = GREEN_BUTTON;
        softCurrencySprite.SetActive(false);
        premiumCurrencySprite.SetActive(false);
        bambooTokenCurrencySprite.SetActive(false);

        // Equipped is checked first, so an owned character that is also equipped shows the gray
        // "selected" state.
        if (playerCharacter == playerModel.playerCharacter)
        {
            label.text = Localization.instance.Get("playerCharacterScreenSelected");
            label.effectColor = TextColortUtil.ConvertColor(105, 97, 91);
            buttonSprite.spriteName = GRAY_BUTTON;
        }
        else if (playerCharacter.isOwned && playerCharacter != playerModel.playerCharacter)
        {
            label.text = Localization.instance.Get("playerCharacterScreenSelect");
        }
        else if (playerCharacter.paymentType != InternalPaymentType.Other)
        {
            label.text = playerCharacter.cost.ToString();
            label.pivot = UIWidget.Pivot.Left;
            selectLabel.transform.localPosition = new Vector3(-25f, -8f, 0f);

            if (playerCharacter.paymentType == InternalPaymentType.SoftCurrency)
            {
                softCurrencySprite.SetActive(true);
                label.color = TextColortUtil.ConvertColor(255, 220, 49);
                label.effectColor = TextColortUtil.ConvertColor(128, 57, 1);
            }

            if (playerCharacter.paymentType == InternalPaymentType.PremiumCurrency)
            {
                premiumCurrencySprite.SetActive(true);
            }

            if (playerCharacter.paymentType == InternalPaymentType.UnlockToken)
            {
                if (playerCharacter.unlockToken == UnlockToken.BambooToken)
                {
                    bambooTokenCurrencySprite.SetActive(true);
                    selectLabel.transform.localPosition = new Vector3(-110f, -8f, 0f);
                    label.pivot = UIWidget.Pivot.Center;
                }

                int unlockTokens = unlockTokenModel.GetUnlockTokens(playerCharacter.unlockToken);

                // The owned count is capped at the cost; with cost 5, holding 7 tokens shows "5 /
                // 5" and holding 3 shows "3 / 5".
                if (unlockTokens > playerCharacter.cost)
                {
                    unlockTokens = playerCharacter.cost;
                }

                label.text = unlockTokens + " / " + playerCharacter.cost;
            }
        }
        else if (playerCharacter.socialLikeToUnlock)
        {
            label.text = Localization.instance.Get("playerCharacterScreenLike");
        }
    }

    private GameObject CreatePirate(PlayerCharacter pirate, Transform parent)
    {
        // The model prefab is loaded from Resources by the character's resource path and parented
        // to the given transform; the caller sets rotation, scale and position.
        GameObject prefab = (GameObject)Resources.Load(pirate.resource);
        GameObject pirateObject = (GameObject)Instantiate(prefab);
        pirateObject.transform.parent = parent;
        Messenger.Broadcast("HIDE_PISTOL");
        return pirateObject;
    }
    
    /// <summary>
    /// Removes the handlers that OnEnable added, so repeated enable cycles do not stack duplicate
    /// handlers.
    /// </summary>
    public void OnDisable()
    {
        UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
        UIEventListener.Get(UICamera.genericEventHandler).onPress -= OnPressDeletegate;
        UIEventListener.Get(UICamera.genericEventHandler).onDrag -= OnDragDeletegate;
    }
}
