/*
 * Serializable data holders for a coupon result, the received-coupon record and the coupon's
 * details, plus a bare state-and-message reply. Every field is a string, including times and
 * states, so nothing is parsed here. Constructors set each string field to empty so unset values
 * read as empty rather than null. No constructor creates the nested receiveinfo and couponinfo
 * objects.
 */
using UnityEngine;

[System.Serializable]
public class MCouponResults{
	public string state;
	public string msg;
	public string couponcode;
	public Receive_Info receiveinfo;
	public Coupon_Info couponinfo;
	
	public MCouponResults() {
		state = string.Empty;
		msg = string.Empty;
		couponcode = string.Empty;
	}
}

[System.Serializable]
public class Receive_Info{
	public string couponreceiveid;
	public string couponid;
	public string usercode;
	public string couponcode;
	public string usestate;
	public string fromshopid;
	
	public Receive_Info() {
		couponreceiveid = string.Empty;
		couponid = string.Empty;
		usercode = string.Empty;
		couponcode = string.Empty;
		usestate = string.Empty;
		fromshopid = string.Empty;
	}
	
}

[System.Serializable]
public class Coupon_Info{
	public string couponid;
	public string words;
	public string name;
	public string icon;
	public string coupontype;
	public string start_time;
	public string end_time;
	public string note;
	public string condition;
	public string couponstate;
	
	public Coupon_Info() {
		couponid = string.Empty;
		words = string.Empty;
		name = string.Empty;
		icon = string.Empty;
		coupontype = string.Empty;
		start_time = string.Empty;
		end_time = string.Empty;
		note = string.Empty;
		condition = string.Empty;
		couponstate = string.Empty;
	}
	
}

/// <summary>
/// Carries the same state and msg pair as MCouponResults, but no coupon data.
/// </summary>
[System.Serializable]
public class MCouponSucceed {
	public string state;
	public string msg;
	
	public MCouponSucceed() {
		state = string.Empty;
		msg = string.Empty;
	}
}
