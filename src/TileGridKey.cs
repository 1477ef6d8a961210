/// <summary>
/// Immutable pair of x and z floats, fixed at construction, usable as a value key.
/// </summary>
public struct TileGridKey{

    public readonly float x;
    public readonly float z;

    public TileGridKey(float x, float z){
        this.x = x;
        this.z = z;
    }
}
