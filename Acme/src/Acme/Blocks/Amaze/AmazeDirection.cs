namespace Acme.Blocks.Amaze
{
    /// <summary>
    /// A step in the maze: left, top, right, bottom; None for no step, Stop for an enter with no movement.
    /// </summary>
    public enum AmazeDirection
    {
        None,
        L,
        T,
        R,
        B,
        Stop,
    }
}
