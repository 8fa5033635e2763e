/// <summary>
/// As ints, Up is 0, Down is 1, Left is 2 and Right is 3.
/// </summary>
public enum Direction
{
    Up,
    Down,
    Left,
    Right
}
