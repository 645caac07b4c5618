/*
 * A plain holder for one server-list entry. The properties are unvalidated, and Desc is the only
 * one that changes the value it is given.
 */
namespace Acme.Blocks
{
    /// <summary>
    /// One entry of the server list.
    /// </summary>
    public class ServerEntity
    {
        /// <summary>
        /// Initialised to empty so that Desc never returns null, even before it is assigned.
        /// </summary>
        private string mDesc = string.Empty;

        public ServerEntity() { }        

        public int Id { get; set; }
        public int Order { get; set; }
        /// <summary>
        /// No initializer, so ServerName, Ip, AppId, SerId, Mode and MinVer stay null until they
        /// are set.
        /// </summary>
        public string ServerName { get; set; }
        public string Ip { get; set; }
        public int Port { get; set; }
        public string AppId { get; set; }
        public string SerId { get; set; }
        public string Mode { get; set; }
        public ESerStatus Status { get; set; }
        public int Flag { get; set; }
        public string MinVer { get; set; }
        public int MinVerCode { get; set; }
        public string Desc
        {
            get { return this.mDesc; }
            // Null is stored as an empty string.
            set { this.mDesc = value ?? string.Empty; }
        }
    }
}
