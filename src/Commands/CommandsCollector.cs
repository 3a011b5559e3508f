/*
 * Dispatches routed commands to presenter methods by reflection. The presenter is the DataContext
 * of the element that raised the command, and the command's Name is matched against the action
 * strings on that presenter's public methods. Every matching method is invoked, not only the
 * first, in the order GetMethods returns them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Reflection;

namespace CommandAttributeExp.Commands
{
    public class CommandsCollector
    {
        public void CommandExecuted(object target, ExecutedRoutedEventArgs e)
        {
            object src = e.Source;
            // Requires e.Source to be a FrameworkElement with a non-null DataContext, and
            // e.Command to be a RoutedUICommand for the cast below.
            Type t = ((FrameworkElement)src).DataContext.GetType();
            // Matching uses Name, not the localized Text.
            String action = ((RoutedUICommand)e.Command).Name;

            foreach (MethodInfo meth in t.GetMethods())
            {
                foreach (Attribute attr in Attribute.GetCustomAttributes(meth))
                {
                    if (attr.GetType() == typeof(CommandAttribute))
                    {
                        CommandAttribute commAttr = (CommandAttribute)attr;
                        if (commAttr.Action == action && !commAttr.HasParam && e.Parameter == null)
                            meth.Invoke(((FrameworkElement)src).DataContext, new object[] { });
                        // Dispatch needs an exact type match. For Refresh, 5 (Int32) reaches
                        // Refresh(Int32), "a" reaches Refresh(string), and 5L reaches neither.
                        if (commAttr.Action == action && commAttr.HasParam && e.Parameter != null)
                        {
                            if (e.Parameter.GetType() == commAttr.ParamType)
                                meth.Invoke(((FrameworkElement)src).DataContext, new object[] { e.Parameter });
                        }
                    }

                    if (attr.GetType() == typeof(MultiCommandAttribute))
                    {
                        MultiCommandAttribute multiCommandAttr = (MultiCommandAttribute)attr;
                        // The parameter is ignored here, and an action listed twice invokes the
                        // method twice. For Save with no parameter, both DoSaveAction and
                        // CreateDocAndSave run.
                        foreach (var act in multiCommandAttr.Actions)
                        {
                            if (act == action && !multiCommandAttr.HasParam)
                            {
                                meth.Invoke(((FrameworkElement)src).DataContext, new object[] { });
                            }
                        }
                    }
                }
            }
        }

        public void CommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            object src = e.Source;
            Type t = ((FrameworkElement)src).DataContext.GetType();
            String action = ((RoutedUICommand)e.Command).Name;

            foreach (MethodInfo meth in t.GetMethods())
            {
                foreach (Attribute attr in Attribute.GetCustomAttributes(meth))
                {
                    // CanExecute is only ever set to true, and multi-action markers are not
                    // consulted.
                    if (attr.GetType() == typeof(CommandAttribute) && ((CommandAttribute)attr).Action == action)
                        e.CanExecute = true;
                }
            }
        }
    }
}
