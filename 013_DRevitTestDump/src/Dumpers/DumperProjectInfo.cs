/*
 * Writes the document's single ProjectInformation element with all its parameters, followed by the
 * document's parameter bindings. Each instance binding becomes an InstanceBinding element that
 * holds its definition's name, group and parameter type, plus the name of every category it is
 * bound to. Every start tag is paired with an end tag in a finally block, so a throw inside leaves
 * the writer's nesting balanced.
 */
using Autodesk.Revit.DB;

namespace DRevitTestDump.Dumpers
{
    class DumperProjectInfo : DumperBase
    {
        internal override void Dump()
        {
            Element element = _revitDocument.ProjectInformation;
            try
            {
                _writer.WriteStartElement("ProjectInformation");
                // The filter returns true for each parameter, so none is excluded; an empty prefix
                // is passed last.
                DumpParameters(
                    element,
                    (param) => { return true; },
                    defaultParameterNameProvider,
                    ""
                );
                DumpParameterBindings();
            }
            finally
            {
                _writer.WriteEndElement();
            }
        }

        private void DumpParameterBindings()
        {
            try
            {
                _writer.WriteStartElement("Document.ParameterBindings");
                // The iterator walks the binding map; Key is the parameter definition and Current
                // is the binding attached to it.
                DefinitionBindingMapIterator enumerator = _revitDocument.ParameterBindings.ForwardIterator();
                while (enumerator.MoveNext())
                {
                    // The as-cast yields null for bindings that are not instance bindings, and
                    // those entries are skipped without output.
                    InstanceBinding instanceBinding = enumerator.Current as InstanceBinding;
                    Definition definition = enumerator.Key;
                    if (instanceBinding != null)
                    {
                        try
                        {
                            _writer.WriteStartElement("InstanceBinding");
                            if (definition != null)
                            {
                                try
                                {
                                    _writer.WriteStartElement("Definition");
                                    if (definition.Name != null)
                                    {
                                        _writer.WriteElementString("Name", definition.Name.ToString());
                                    }
                                    _writer.WriteElementString("ParameterGroup", definition.ParameterGroup.ToString());
                                    _writer.WriteElementString("ParameterType", definition.ParameterType.ToString());
                                }
                                finally
                                {
                                    _writer.WriteEndElement();
                                }
                            }
                            // Each bound category adds one CategoryName child, so a binding to
                            // three categories writes three.
                            foreach (Category category in instanceBinding.Categories)
                            {
                                _writer.WriteElementString("CategoryName", category.Name.ToString());
                            }
                        }
                        finally
                        {
                            _writer.WriteEndElement();
                        }
                    }
                }
            }
            finally
            {
                _writer.WriteEndElement();
            }
        }
    }
}
