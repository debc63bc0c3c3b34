namespace REX.Common
{
    /// <summary>
    /// The detailing host as an extension sees it: its drawing program and its model, as the host
    /// started the module with them ("AutoCAD", "RCad").
    /// </summary>
    public class REXRCADAccess : REXExtensionObject
    {
        public REXRCADAccess(REXExtension Ext)
            : base(Ext)
        {
        }

        public object AutoCAD
        {
            get { return Get("AutoCAD"); }
        }

        public object RCad
        {
            get { return Get("RCad"); }
        }

        private object Get(string name)
        {
            object value;
            if (ThisExtension.Context != null && ThisExtension.Context.Product.Objects.TryGetValue(name, out value))
                return value;
            return null;
        }
    }
}
