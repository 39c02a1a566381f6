// Stands in for NGUI's UILabel: the text a label shows, its alignment and the delegate type the Lua
// delegate factory names. A new text set while the label is visible is written to the console, the
// way the player shows it.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public delegate string ModifierFunc(string s);

    string mText = "";

    public NGUIText.Alignment alignment;

    public string text
    {
        get { return mText; }
        set
        {
            if (value != mText && !string.IsNullOrEmpty(value) && isActiveAndEnabled)
                Console.WriteLine("[" + name + "] " + value);
            mText = value;
        }
    }

    // No font layout here, so the processed (wrapped) text is the text as set.
    public string processedText { get { return text; } }
}
