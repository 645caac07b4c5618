// Stand-in for the U8 SDK's data types: the package info the SDK reports (U8PkgInfo) and the result
// of a login (U8LoginResult, parsed from the SDK's JSON).
public class U8PkgInfo {
    public int AppId;
    public int ChannelId;
    public string PackageName;
    public int VersionCode;
    public string VersionName;
    public string U8Url;
    public string U8_EXTEND;
    public string U8MoneyUnit;
}

public class U8LoginResult {
    public bool isSuc;
    public bool isSelfAccount;
    public string userID;
    public string token;
}
