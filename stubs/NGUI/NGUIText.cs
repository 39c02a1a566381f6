// Stands in for NGUI's NGUIText: the label alignments.
public static class NGUIText
{
    public enum Alignment
    {
        Left,
        Center,
        Right,
    }
}
