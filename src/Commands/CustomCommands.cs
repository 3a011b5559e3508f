using System.Windows.Input;

namespace CommandAttributeExp.Commands
{
    public class CustomCommands
    {
        #region Собственные стандартные команды

        /// <summary>
        /// Name "Refresh" is what CommandsCollector matches, so it must equal
        /// CommandAction.Refresh. F5 works only inside a view holding this binding.
        /// </summary>
        private static readonly RoutedUICommand refresh = new RoutedUICommand("Refresh", "Refresh", typeof(CustomCommands), 
            new InputGestureCollection()
            {
                new KeyGesture(Key.F5, ModifierKeys.None, "F5")
            }
        );

        /// <summary>
        /// Insert raises NewDoc. Name must equal CommandAction.NewDoc.
        /// </summary>
        private static readonly RoutedUICommand newDoc = new RoutedUICommand("NewDoc", "NewDoc", typeof(CustomCommands), 
            new InputGestureCollection()
            {
                new KeyGesture(Key.Insert, ModifierKeys.None, "Insert")
            }
        );

        /// <summary>
        /// Name must equal CommandAction.EditDoc for attribute matching to find handlers.
        /// </summary>
        private static readonly RoutedUICommand editDoc = new RoutedUICommand("EditDoc", "EditDoc", typeof(CustomCommands), 
            new InputGestureCollection()
            {
                new KeyGesture(Key.F4, ModifierKeys.None, "F4")
            }
        );

        public static RoutedUICommand Refresh { get { return refresh; } }

        public static RoutedUICommand NewDoc { get { return newDoc; } }

        public static RoutedUICommand EditDoc { get { return editDoc; } }

        #endregion
    }
}
