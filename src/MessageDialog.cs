/// <summary>
/// Static entry point for the dialog. Show gets a window from its manager, keeps it in DialogWindow
/// and fills it; Hide closes the last window kept. If Init returns null, Show does nothing.
/// </summary>
public class MessageDialog
{
    public static MessageDialogWindow DialogWindow;

    public static void Show(string context, string remark, int align, MessageDialogEnum.Style style, MessageDialogEnum.OnReceiveMessageBoxResult callback)
    {
        DialogWindow = MessageDialogWindow.Init();
        if (DialogWindow != null)
        {
            DialogWindow.ShowMessageBox(context, remark, align, style, callback);
        }
    }

    public static void Hide()
    {
        if (DialogWindow != null)
        {
            DialogWindow.HideMessageBox();
        }
    }
}
