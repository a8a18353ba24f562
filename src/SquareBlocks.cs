/// <summary>
/// One cell of a level file.
/// </summary>
public class SquareBlocks
{
    public SquareTypes block;
}
