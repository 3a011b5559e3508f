/*
 * Defines the markers a presenter puts on public methods so routed commands reach them by name. A
 * marker names either one action, optionally with one parameter type, or a list of parameterless
 * actions.
 */
using System;
using System.Windows;

namespace CommandAttributeExp.Commands
{
    /// <summary>
    /// Applies to methods only and is not inherited by overrides. Repeated use is not enabled, so
    /// each method names at most one single action.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Method,
        Inherited = false)]
    public class CommandAttribute : Attribute
    {
        public CommandAttribute(string action)
        {
            this.HasParam = false;
            this.Action = action;
        }

        /// <summary>
        /// The marked method then runs only when the command parameter's runtime type equals
        /// paramType exactly.
        /// </summary>
        public CommandAttribute(string action, Type paramType)
        {
            this.Action = action;
            this.HasParam = true;
            this.ParamType = paramType;
        }

        /// <summary>
        /// Тип параметра события
        /// </summary>
        public Type ParamType { get; set; }

        /// <summary>
        /// Есть ли у события параметр
        /// </summary>
        public bool HasParam { get; private set; }
        /// <summary>
        /// Действие
        /// </summary>
        public string Action { get; set; }
    }


    [AttributeUsage(
   AttributeTargets.Method,
   Inherited = false)]
    public class MultiCommandAttribute : Attribute
    {
        /// <summary>
        /// HasParam is always false here, so the method is invoked with no arguments.
        /// </summary>
        public MultiCommandAttribute(string[] actions)
        {
            this.Actions = actions;
            this.HasParam = false;
        }

        /// <summary>
        /// Действия
        /// </summary>
        public string[] Actions { get; set; }

        /// <summary>
        /// Есть ли у события параметр
        /// </summary>
        public bool HasParam { get; private set; }
    }
}
