/*
 * Writes every structural load (LoadBase) in the collected elements as an element tagged by its id
 * suffix. Outside unstable-values mode, each load first gets the common element data, then the
 * fields shared by all loads. It then gets the fields for whichever of point, line or area load it
 * is, and last its parameters. The per-kind helpers write vectors and points through DumpPoint and
 * write flags as True/False text.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace DRevitTestDump.Dumpers
{
    class DumperLoads : DumperBase
    {
        internal override void Dump()
        {
            var collector = GetElements();

            foreach (Element element in collector)
            {
                if (element is LoadBase)
                {
                    LoadBase load = element as LoadBase;
                    _writer.WriteStartElement("Load_" + GetElementIdSuffix(element));
                    try
                    {
                        if (_dumpQuery.UnstableValues)
                        {
                            DumpUnstableParameters(element);
                            // The continue skips the stable data, but the finally still runs
                            // first, so the load's tag is closed before the next element.
                            continue;
                        }
                        DumpElementData(element);
                        DumpLoadBaseData(load);

                        // The three kind checks are separate ifs, so a load that matches none of
                        // them still gets its base data and parameters.
                        if (load is PointLoad)
                        {
                            DumpPointLoadData(load as PointLoad);
                        }

                        if (load is LineLoad)
                        {
                            DumpLineLoadData(load as LineLoad);
                        }

                        if (load is AreaLoad)
                        {
                            DumpAreaLoadData(load as AreaLoad);
                        }
                        DumpParameters(element, "");
                    }
                    finally
                    {
                        _writer.WriteEndElement();
                    }
                }
            }
        }

        /// <summary>
        /// Dump LoadBase-specific data.
        /// </summary>
        /// <param name="load">The load to dump.</param>
        private void DumpLoadBaseData(LoadBase load)
        {
            // The host is written by the number returned from GetElementRobotUserNumber, not by
            // its element id.
            _writer.WriteElementString("HostElement_RobotUserNumber", GetElementRobotUserNumber(load.HostElement).ToString());
            _writer.WriteElementString("LoadCaseName", load.LoadCaseName);
            _writer.WriteElementString("LoadCategoryName", load.LoadCategoryName);
            _writer.WriteElementString("LoadNatureName", load.LoadNatureName);
        }

        /// <summary>
        /// Dump AreaLoad-specific data.
        /// </summary>
        /// <param name="areaLoad">The load to dump.</param>
        private void DumpAreaLoadData(AreaLoad areaLoad)
        {
            DumpPoint("Force1", areaLoad.ForceVector1);
            DumpPoint("Force2", areaLoad.ForceVector2);
            DumpPoint("Force3", areaLoad.ForceVector3);
            // Only the count of loops is written, not their geometry.
            _writer.WriteElementString("NumLoops", areaLoad.GetLoops().Count.ToString());
            _writer.WriteElementString("NumRefPoints", areaLoad.NumRefPoints.ToString());
        }

        /// <summary>
        /// Dump LineLoad-specific data.
        /// </summary>
        /// <param name="lineLoad">The load to dump.</param>
        private void DumpLineLoadData(LineLoad lineLoad)
        {
            DumpPoint("EndPoint", lineLoad.EndPoint);
            DumpPoint("Force1", lineLoad.ForceVector1);
            DumpPoint("Force2", lineLoad.ForceVector2);
            DumpPoint("Moment1", lineLoad.MomentVector1);
            DumpPoint("Moment2", lineLoad.MomentVector2);
            // Output order follows these calls exactly, so StartPoint comes after the moments and
            // the projection flag, not before EndPoint.
            _writer.WriteElementString("ProjectedLoad", lineLoad.IsProjected.ToString());
            DumpPoint("StartPoint", lineLoad.StartPoint);
            _writer.WriteElementString("UniformLoad", lineLoad.IsUniform.ToString());
        }

        /// <summary>
        /// Dump PointLoad-specific data.
        /// </summary>
        /// <param name="load">The load to dump.</param>
        private void DumpPointLoadData(PointLoad load)
        {
            DumpPoint("Force", load.ForceVector);
            DumpPoint("Moment", load.MomentVector);
            DumpPoint("Point", load.Point);
        }
    }
}
