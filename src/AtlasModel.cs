/*
 * Keeps the UI graphics atlases for the game. A reference atlas is loaded from Resources the first
 * time it is read. SetUltraRetinaAtlas and SetRetinaAtlas each load their own atlas and point the
 * reference atlas's replacement at it, so whichever of the two runs last decides which atlas is
 * used.
 */
using UnityEngine;

public class AtlasModel
{
    public UIRoot root;
    private UIAtlas _graphicsReferenceAtlas;
    private string graphicsReference = "Graphics/UIGraphicsReference";
    private string graphicsUltraRetina = "Graphics/UIGraphicsUltraRetina";
    private string graphicsRetina = "Graphics/UIGraphicsRetina";

    public UIAtlas graphicsReferenceAtlas { 
        get {
            // If the load finds nothing, the field stays null and the next read tries to load
            // again.
            if (_graphicsReferenceAtlas == null) {
                _graphicsReferenceAtlas = Resources.Load(graphicsReference, typeof(UIAtlas)) as UIAtlas;
            }
            return _graphicsReferenceAtlas;
        }
        private set {
            _graphicsReferenceAtlas = value;
        }
    }
    public UIAtlas graphicsUltraRetinaAtlas { get; private set; }
    public UIAtlas graphicsRetinaAtlas { get; private set; }

    public void SetUltraRetinaAtlas() {
        graphicsUltraRetinaAtlas = Resources.Load(graphicsUltraRetina, typeof(UIAtlas)) as UIAtlas;
        // This reads the property, so the reference atlas is loaded here if it was not already.
        graphicsReferenceAtlas.replacement = graphicsUltraRetinaAtlas;
    }

    public void SetRetinaAtlas() {
        graphicsRetinaAtlas = Resources.Load(graphicsRetina, typeof(UIAtlas)) as UIAtlas;
        graphicsReferenceAtlas.replacement = graphicsRetinaAtlas;
    }
}
