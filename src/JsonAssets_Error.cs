/// <summary>
/// Serializable error replies for login and coupon, each a state and message.
/// </summary>
[System.Serializable]
public class MLoginError {
	public string state;
	public string msg;
}

[System.Serializable]
public class MCouponError {
	public string state;
	public string msg;
}
