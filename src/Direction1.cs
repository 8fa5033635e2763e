/// <summary>
/// Same members as Direction but a separate type, so neither converts implicitly.
/// </summary>
public enum Direction1
{
    Up,
    Down,
    Left,
    Right
}
