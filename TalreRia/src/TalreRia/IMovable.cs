namespace TalreRia {
    /// <summary>
    /// Marks a view that moves something by touch (AmazeTouchLayerViewScript); it has no members.
    /// </summary>
    public interface IMovable {
    }
}
