/*
 * Serializable data holders for a login result, carrying the player's details or a shop child
 * account alongside state and message strings. Constructors fill the string fields with empty
 * strings so unset values are never null, but playerinfo and shopchild stay null until assigned.
 */
using UnityEngine;

[System.Serializable]
public class MLoginResults {
	public string state;
	public string msg;
	/// <summary>
	/// A string, not a bool; nothing here converts it.
	/// </summary>
	public string ischild;
	public string loginname;
	public Player_Info playerinfo;
	public Shop_Child shopchild;
	
	public MLoginResults() {
		state = string.Empty;
		msg = string.Empty;
		ischild = string.Empty;
		loginname = string.Empty;
	}
}

[System.Serializable]
public class Player_Info {
	public string token;
	public string usercode;
	public string playername;
	public string nickname;
	public string city;
	public string phonenumber;
	public string selfnote;
	
	public Player_Info() {
		token = string.Empty;
		usercode = string.Empty;
		playername = string.Empty;
		nickname = string.Empty;
		city = string.Empty;
		phonenumber = string.Empty;
		selfnote = string.Empty;
	}
}

[System.Serializable]
public class Shop_Child {
	public string childcode;
	public string loginname;
	public string name;
	public string childright;
	
	public Shop_Child() {
		childcode = string.Empty;
		loginname = string.Empty;
		name = string.Empty;
		childright = string.Empty;	
	}
}
