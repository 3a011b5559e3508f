/*
 * Hosts one view at a time in MainGrid and wires up its commands. Given a presenter, the window
 * resolves the matching view from the injected container, hands it the presenter and swaps it in.
 * It then adds a binding to the view for each single-action marker whose action has an entry in
 * the shared table.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Unity;
using CommandAttributeExp.Commands; 
using System.Reflection;

namespace CommandAttributeExp
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public interface IWorkplace
    {
        void Show<TPresenter>(TPresenter presenter);
    }

    public partial class Window1 : Window, IWorkplace
    {
        #region Ioc
        // Конфигуратор

        [Dependency]
        public IUnityContainer Cfg { get; set; }

        [Dependency]
        public CommandsCollector cc { get; set; }

        /// <summary>
        /// Keyed by action name; an action without an entry gets no binding on the view.
        /// </summary>
        [Dependency]
        public IDictionary<string, CommandBinding> AllCommandBindings { get; set; }

        #endregion

        public Window1()
        {
            InitializeComponent();
        }

        public void Show<TPresenter>(TPresenter presenter)
        {
            UserControl view = (UserControl)CreateView<TPresenter>(presenter);

            MainGrid.Children.Clear();
            MainGrid.Children.Add(view);

            Type t = presenter.GetType();

            foreach (MethodInfo meth in t.GetMethods())
            {
                foreach (Attribute attr in Attribute.GetCustomAttributes(meth))
                {
                    if (attr.GetType() == typeof(CommandAttribute))
                    {
                        // An action on several methods, such as Refresh on three overloads, adds
                        // the same binding object once per marker.
                        if (AllCommandBindings.ContainsKey(((CommandAttribute)attr).Action))
                            view.CommandBindings.Add(AllCommandBindings[((CommandAttribute)attr).Action]);
                    }
                }
            }
        }

        protected IView<TPresenter> CreateView<TPresenter>(TPresenter presenter)
        {
            IView<TPresenter> v = Cfg.Resolve<IView<TPresenter>>();
            // For SampleFrame this sets the DataContext that the collector reads.
            v.Presenter = presenter;
            return v;
        }
    }
}
