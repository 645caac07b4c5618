namespace Acme.Blocks
{
    /// <summary>
    /// ServerEntity.Status as the server list sends it.
    /// </summary>
    public enum ESerStatus
    {
        正常 = 0,
        关闭 = 1,
    }
}
