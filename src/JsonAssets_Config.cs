/// <summary>
/// Serializable records for JSON configuration: the profile address, the line id, ad image options
/// with no fields, the remote version info, a validate state and the local configure values. Every
/// setting is a string, including version codes and switches. MGameData keeps several of the same
/// settings as ints, so numeric uses need a conversion.
/// </summary>
[System.Serializable]
public class VarProfile {
	public string ipaddress;
}

[System.Serializable]
public class VarLineID {
	public string lineID;
}

[System.Serializable]
public class VarAdImageOptions {
}

[System.Serializable]
public class VersionInfo {
	public string VerCode;
	public string VerName;
	public string SysMaintenance;
	public string DownloadURL;
	public string DownloadName;
	public string SharingLinks;
	public string PayValidate;
	public string PayURL;
	public string EnableShop;
	public string EnablePoint;
	public string EnableAds;
	public string EnableShare;
	public string ShareType;
	public string EnableNews;
	public string EnableLobby;
	public string EnableAppStore;
	public string SDKIdentifier;
	public string AdAgency;
	public string AdType;
	public string GameAssets;
	public string GameID;
	public string GameName;
	public string EnableLog;
	public string ShopServerURL;
	/// <summary>
	/// Array of the field-less VarAdImageOptions type, the same element type as
	/// MGameData.AdOptionsItems.
	/// </summary>
	public VarAdImageOptions[] AdOptions;
}

[System.Serializable]
public class ValidateState {
	public string state;
}

[System.Serializable]
public class VarConfigure {
	public string versionCode;
	public string versionName;
	public string HealthGame;
	public string Copyrights;
	public string WXAppID;
	public string WXAppSecret;
	public string QQAppID;
	public string TTAppID;
	public string TTAppName;
	public string TTBannerAd;
	public string TTInteractionAd;
	public string TTRewardVideoAd1;
	public string TTRewardVideoAd2;
}
