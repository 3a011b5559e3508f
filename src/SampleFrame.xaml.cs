/*
 * Supplies the sample presenter and its view. The presenter's marked methods each append a
 * timestamped line to an observable message list, and the view holds the presenter as its
 * DataContext so command dispatch can find it. The view is resolved through the container under
 * the IView contract, which exposes the presenter as a typed property.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using CommandAttributeExp.Commands;


namespace CommandAttributeExp
{
    /// <summary>
    /// Interaction logic for SampleFrame.xaml
    /// </summary>
    public class SampleFrameVM : INotifyPropertyChanged
    {
        private ObservableCollection<string> messages;
        /// <summary>
        /// Replacing the whole collection raises PropertyChanged so bindings pick up the new list;
        /// added items are reported by the collection itself.
        /// </summary>
        public ObservableCollection<string> Messages
        {
            get { return messages; }
            set
            {
                messages = value;
                OnPropertyChanged("Messages");
            }
        }

        public SampleFrameVM()
        {
            this.Messages = new ObservableCollection<string>();
        }

        /// <summary>
        /// Action strings must match both the CommandAction keys and the command's Name.
        /// </summary>
        [Command("Save")]
        public void DoSaveAction()
        {
            Messages.Add(String.Format("Обработана команда Save {0}", DateTime.Now.TimeOfDay));
        }

        [Command("Refresh")]
        public void Refresh()
        {
            Messages.Add(String.Format("Обработана команда Refresh {0}", DateTime.Now.TimeOfDay));
        }

        /// <summary>
        /// Chosen over the other Refresh overloads only when the command parameter is exactly a
        /// string.
        /// </summary>
        [Command("Refresh", typeof(string))]
        public void Refresh(string paramString)
        {
            Messages.Add(String.Format("Обработана команда Refresh со строковым параметром {0}", DateTime.Now.TimeOfDay));
        }

        [Command("Refresh", typeof(Int32))]
        public void Refresh(Int32 paramInt)
        {
            Messages.Add(String.Format("Обработана команда Refresh с числовым параметром {0}", DateTime.Now.TimeOfDay));
        }


        [Command("NewDoc")]
        public void CreateDoc()
        {
            Messages.Add(String.Format("Обработана команда CreateDoc {0}", DateTime.Now.TimeOfDay));
        }

        /// <summary>
        /// Runs together with DoSaveAction or CreateDoc, since dispatch invokes every match. It
        /// gets a binding only because those methods carry single-action markers for the same
        /// names.
        /// </summary>
        [MultiCommand(new string[] { "NewDoc", "Save" })]
        public void CreateDocAndSave()
        {
            Messages.Add(String.Format("Этот метод реагирует на две команды Save и NewDoc {0}", DateTime.Now.TimeOfDay));
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        private void OnPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
    }

    public partial class SampleFrame : UserControl, IView<SampleFrameVM>
    {
        public SampleFrame()
        {
            InitializeComponent();
        }

        #region Реализация IView<SampleFrameVM>

        public SampleFrameVM Presenter
        {
            // Throws InvalidCastException if the DataContext holds any other type; a null
            // DataContext yields null.
            get { return (SampleFrameVM)DataContext; }
            set { DataContext = value; }
        }
        #endregion
    }

    public interface IView<T>
    {
        T Presenter { get; set; }
    }
}
