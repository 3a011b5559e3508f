namespace CommandAttributeExp.Commands
{
    /// <summary>
    /// Values must equal the strings given to CommandAttribute and the RoutedUICommand Name.
    /// </summary>
    public class CommandAction
    {
        static public string Save = "Save";
        static public string Open = "Open";
        static public string EditDoc = "EditDoc";
        static public string Refresh = "Refresh";
        static public string NewDoc = "NewDoc";
    }
}
