// Stands in for NGUI's UILabel (a text widget): only the text members LuaFramework.Utility reads.
// No font layout here, so the processed (wrapped) text is the text as set.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text { get; set; }

    public string processedText { get { return text; } }
}
