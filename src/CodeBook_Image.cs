/// <summary>
/// Holds one image key, imgStone, under the name Stone.
/// </summary>
public class CodeBook_Image
{
    public static readonly string Stone = "imgStone";
}
