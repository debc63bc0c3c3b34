using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// The start object a host creates: Create builds the module's application (OnCreateApplication)
    /// and its extension in the given context, Show runs the extension's window.
    /// </summary>
    public abstract class REXFoundationApplication
    {
        /// <summary>
        /// The module's application; set by OnCreateApplication.
        /// </summary>
        public REXApplication ApplicationRef { get; protected set; }

        public REXContext Context { get; private set; }

        /// <summary>
        /// Lets the module create its application object; the base does nothing.
        /// </summary>
        protected virtual void OnCreateApplication()
        {
        }

        /// <summary>
        /// Creates the application and its extension in Context. False, with the result ERROR,
        /// when the module gives no application or its extension fails to create.
        /// </summary>
        public bool Create(ref REXContext Context)
        {
            this.Context = Context;
            OnCreateApplication();
            if (ApplicationRef == null)
            {
                Context.Extension.Result = REXResultType.ERROR;
                return false;
            }

            ApplicationRef.Context = Context;
            REXExtension extension = ApplicationRef.GetExtension();
            if (extension != null && string.IsNullOrEmpty(Context.Extension.Name))
                Context.Extension.Name = REX.Common.Revit.Parameters.REXRevitParameters.ExtensionId(extension);
            if (extension == null || !extension.Create())
            {
                Context.Extension.Result = REXResultType.ERROR;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows the extension's window until it closes; the result is left in Context.
        /// </summary>
        public void Show()
        {
            if (ApplicationRef != null)
                ApplicationRef.GetExtension().Show();
        }
    }
}
