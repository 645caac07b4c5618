namespace TalreRia {
    /// <summary>
    /// Marks the framework's prefab-based components (CtlCompBaseScript); it has no members.
    /// </summary>
    public interface ICtlComp {
    }
}
