using System.Collections.Generic;
using REX.API;

namespace REX.Elements.Main
{
    /// <summary>
    /// Elements of one type listed under one name: all elements sharing a mark, or a single element.
    /// </summary>
    public class ElementsGroup : IElementGroup
    {
        public ElementsGroup(ElementType elementType, string mark)
        {
            ElementType = elementType;
            NamingElementType = elementType;
            Mark = mark ?? "";
            Name = Mark;
            Elements = new List<IElement>();
        }

        /// <summary>
        /// The type the elements came with; it may combine flags.
        /// </summary>
        public ElementType ElementType { get; private set; }

        /// <summary>
        /// The type whose naming names the group; the user's pick when ElementType combines flags.
        /// </summary>
        public ElementType NamingElementType { get; set; }

        /// <summary>
        /// The elements' mark, empty when they have none.
        /// </summary>
        public string Mark { get; private set; }

        public string Name { get; set; }

        public List<IElement> Elements { get; private set; }
    }
}
