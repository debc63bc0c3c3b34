using Autodesk.REX.Framework;
using REX.API.Steel;

namespace REX.Common.Steel.Connections
{
    /// <summary>
    /// A steel connection's data: REXData with the host its content names belong to, the version of
    /// the data in hand, and what a connection module gives for its data: whether another data fits
    /// the same geometry, taking over another data's parameters, and the conversion of its content
    /// names (materials, bolts, sections) between the host's and the general form.
    /// </summary>
    public abstract class REXConnectionData<TData> : REXData
        where TData : REXConnectionData<TData>
    {
        protected REXConnectionData(REXExtension Ext)
            : base(Ext)
        {
            SourceContext = GetContext(Ext);
        }

        /// <summary>
        /// The connection host an extension runs in: the analysis host, the detailing host, else the
        /// CAD host.
        /// </summary>
        public static ESteelConnectionContext GetContext(REXExtension Ext)
        {
            if (Ext != null && Ext.Context != null && Ext.Context.Product.Type == REXInterfaceType.Robot)
                return ESteelConnectionContext.Robot;
            if (Ext != null && Ext.Context != null && Ext.Context.Product.Type == REXInterfaceType.ASD)
                return ESteelConnectionContext.REXSteelASD;
            return ESteelConnectionContext.Revit;
        }

        /// <summary>
        /// What a save or load takes: the whole data (hidden, the framework's own file), the
        /// connection's element links only (tToElem), or both (tToConn).
        /// </summary>
        public ESerializeContext SerializeContext { get; set; }

        /// <summary>
        /// The connection's element links (beam, column, joint), saved and loaded after the data.
        /// </summary>
        public REXSerializableObject AdditionalParameters { get; set; }

        /// <summary>
        /// Whether the connection's parameters are saved and loaded in the current context.
        /// </summary>
        public bool IfSerializeConnection()
        {
            return SerializeContext != ESerializeContext.tToElem;
        }

        /// <summary>
        /// Whether the element links are saved and loaded in the current context.
        /// </summary>
        public bool IfSerializeAdditional()
        {
            return SerializeContext != ESerializeContext.hidden;
        }

        /// <summary>
        /// The host whose names the content names are in (the extension's host when made).
        /// </summary>
        public ESteelConnectionContext SourceContext { get; set; }

        /// <summary>
        /// Whether the other data describes the same connection geometry, so this data's parameters
        /// may be applied to it.
        /// </summary>
        public abstract bool IfGeometryFit(TData Data);

        /// <summary>
        /// Takes over the other data's parameters.
        /// </summary>
        public abstract void ActualizeParameters(TData Data);

        /// <summary>
        /// Puts the host's names in place of the general content names.
        /// </summary>
        public abstract void ConvertContent2Context(IContentConverter ContentConverter);

        /// <summary>
        /// Stores the general content names of the host's names.
        /// </summary>
        public abstract void ConvertContent2General(IContentConverter ContentConverter);
    }
}
