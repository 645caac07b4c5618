namespace Acme.Blocks
{
    /// <summary>
    /// The account and password of the own-account login, kept by LocalSvc as JSON under this
    /// type's full name.
    /// </summary>
    public class SelfLoginEntity
    {
        public string LoginId { get; set; }
        public string LoginPwd { get; set; }
    }
}
