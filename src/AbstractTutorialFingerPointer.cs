/*
 * Base for the tutorial hand-pointer commands. SetUp takes a "Hand" object from the pool, puts it
 * under the pop-up panel on the UI layer and stores it in the tutorial model. CalculatePosition
 * turns a world point into the local position the subclasses tween the hand to. Subclasses must
 * call SetUp before animating, because their animation reads the pointer back from the tutorial
 * model.
 */
using UnityEngine;
using IoC;

public abstract class AbstractTutorialFingerPointer
{
    [Inject]
    public TargetModel model { private get; set; }

    [Inject]
    public AtlasModel atlasModel { private get; set; }

    [Inject]
    public ScreenModel screenModel { private get; set; }

    [Inject]
    public AreaModel areaModel { private get; set; }

    [Inject]
    public TutorialModel tutorialModel { protected get; set; }

    protected void SetUp()
    {
        GameObject pointerInstance = ObjectPoolModel.instance.GetObjectForType("Hand", false);

        pointerInstance.transform.parent = screenModel.popUpPanel.transform;
        pointerInstance.layer = LayerModel.UI_LAYER;

        UISprite pointerSprite = pointerInstance.GetComponent<UISprite>();
        // The hand is sized pixel-perfect first, then divided by the atlas pixel size, so a pixel
        // size of 2 halves that scale.
        pointerSprite.MakePixelPerfect();
        pointerSprite.transform.localScale /= atlasModel.graphicsReferenceAtlas.pixelSize;
        pointerSprite.transform.position = pointerSprite.transform.localPosition;

        tutorialModel.pointer = pointerInstance;
    }

    protected Vector3 CalculatePosition(Vector3 pos)
    {
        // Pushes the point along z by the distance of the areas already passed, e.g. moveArea 20
        // with 2 areas complete adds 40.
        int moveArea = areaModel.moveArea * areaModel.areasComplete;

        Vector3 worldPos = new Vector3(pos.x, pos.y + model.targetY, pos.z + moveArea);
        Vector3 cameraPos = Camera.main.WorldToScreenPoint(worldPos);

        // Fixed hand offsets scale with the atlas: a pixel size of 1 gives 66 and 91, and a pixel
        // size of 2 gives 33 and 45.5.
        float xOffset = 66f / atlasModel.graphicsReferenceAtlas.pixelSize;
        float yOffset = 91f / atlasModel.graphicsReferenceAtlas.pixelSize;

        // Y is measured down from the top edge, so it is negative: a height of 960, a screen y of
        // 600 and a pixel size of 1 give 600 - 960 - 91 = -451.
        float normalisedYPos = (-Screen.height + cameraPos.y) - yOffset;
        float normalisedXPos = cameraPos.x + xOffset;

        return new Vector3(normalisedXPos, normalisedYPos, 0);
    }
}
