using UnityEngine;

public class LayerModel {
    /// <summary>
    /// These values must match the layer slots in the project settings; Unity allows 0 to 31.
    /// </summary>
    public const int UI_LAYER = 13;
    public const int GAME_LAYER = 0;
    public const int DRAGABLE_LIST_LAYER = 12;
    public const int LINE_LAYER = 10;
    public const int COIN_LAYER = 8;
    public const int NGUI_LAYER = 5;
    public const int MENU_3D_LAYER = 11;
    /* 
     * Layers are set in the tags and layers menu in inspector.
     * to set a layer to a game object write :  gameObject.layer = LayerModel.LINE_LAYER; 
     * to check for a corresponding layer you may write 
     * if(gameObject.layer == LayerModel.LINE_LAYER){ 
     *      "do stuff on line layer"
     *  }
     */
}
