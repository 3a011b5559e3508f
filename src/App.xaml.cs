/*
 * At startup, fills a Unity container with the main window, one shared command collector, a table
 * from action names to command bindings and the view type for the sample presenter. It then
 * injects the window's dependencies, shows the sample view and displays the window.
 */
using System.Collections.Generic;
using System.Windows;
using Unity;
using System.Windows.Input;
using CommandAttributeExp.Commands;


namespace CommandAttributeExp
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        #region EventHandlers
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            Window1 window = new Window1();

            CommandsCollector cc = new CommandsCollector();

            #region Контейнер
            IUnityContainer cfg = new UnityContainer();
            // Every binding routes to the same collector, but only Save also gets a can-execute
            // handler, so only its enablement is decided by the attribute lookup.
            cfg
                .RegisterInstance(cfg)
                .RegisterInstance<IWorkplace>(window)
                .RegisterInstance(cc)
                .RegisterInstance<IDictionary<string, CommandBinding>>(new Dictionary<string, CommandBinding>()
                { 
                    {CommandAction.Save, new CommandBinding(ApplicationCommands.Save, cc.CommandExecuted, cc.CommandCanExecute) },
                    {CommandAction.Refresh, new CommandBinding(CustomCommands.Refresh, cc.CommandExecuted) },
                    {CommandAction.NewDoc, new CommandBinding(CustomCommands.NewDoc, cc.CommandExecuted) }
                })
                .RegisterType<IView<SampleFrameVM>, SampleFrame>();
            #endregion

            #region Windows

            // Must run before Show<SampleFrameVM>, which reads the injected Cfg and
            // AllCommandBindings properties.
            cfg.BuildUp(window);

            #endregion

            #region Presentation
            window.Show<SampleFrameVM>(cfg.Resolve<SampleFrameVM>());

            window.Show();
            #endregion
        }
        #endregion
    }

}
