/// <summary>
/// SC_Lobby_ExitLobby.ExitReson values that are not errors.
/// </summary>
public static class LobbyErrCode
{
    // The player left with cancel.
    public const int ManualExit = 0;
}
