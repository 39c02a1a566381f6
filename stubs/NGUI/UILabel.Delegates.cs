// Stands in for NGUI's UILabel delegate type that the Lua delegate factory names.
public partial class UILabel
{
    public delegate string ModifierFunc(string s);
}
