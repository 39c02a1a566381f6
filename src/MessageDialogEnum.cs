/// <summary>
/// Button layouts, results and the callback type shared by the dialog window and its callers.
/// </summary>
public class MessageDialogEnum
{
    public enum Style
    {
        Ok = 0,
        OkAndCancel,
        Blanks,
    }

    public enum Result
    {
        Ok = 0,
        Cancel,
    }

    public delegate void OnReceiveMessageBoxResult(Result result);
}
