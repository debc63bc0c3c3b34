using System;
using System.Collections.Generic;

using REX.Common;

using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Families;

using REX.API;
using REX.Common.Reinforcement;
using REX.Common.Structural.Concrete;
using REX.Common.Geometry;

namespace REX.DReinfFootingSpread
{
    /// <summary>
    /// This is the contract a reinforcement factory fills in to find owner elements, read their
    /// data, check templates and write reinforcement into the model.
    /// </summary>
    interface ReinfFactoryAPI
    {
        /// <summary>
        /// Funkcija uporeðuje da li je dati Template pogodan za Elem, vraæa TRUE/FALSE u zavisnosti od pogodnosti
        /// </summary>
        bool                     IsValidTemplate(REXElementData objElem, string template);
        /// <summary>
        /// Funkcija uporeðuje da li postoji armirani element u fajlu zadatom stringom sa datim nazivom nad elemntom
        /// </summary>
        bool                     Compare(REXElementData objElem1, REXElementData objElem2);
        /// <summary>
        /// ReinfFactory Funkcija vraæa elemente na kojima se mogu primeniti podaci
        /// </summary>
        bool                     IsOwner(Object objElem);
        /// <summary>
        /// ReinfFactory Funkcija vraæa podatke iz projekta
        /// </summary>
        REXElementData           GetElementData(Object objElem);
        /// <summary>
        /// ReinfFactory Funkcija MODEL-a: unosi podatke u model na osnovu vrednosti parametara elementa (i fajla) i vraca listu elemenata (ready)
        /// </summary>
        List<string>             Execute(Object objElem, string template);
        /// <summary>
        /// ReinfFactory Funkcija MODEL-a: unosi podatke u model na osnovu vrednosti parametara elementa (i fajla) i vraca listu elemenata (ready)
        /// </summary>
        List<string>             Execute(List<Object> objElem, string template, bool Progress);
        /// <summary>
        /// DEFAULT FUNKCIJA: ReinfFactory Funkcija vraæa elemente na kojima se mogu primeniti podaci
        /// </summary>
        bool                     IsOwner(List<Object> objElem);
    }
    

    /// <summary>
    /// This implementation answers no to every ownership, template and compare query and returns
    /// empty lists from Execute, so it never matches an element and never produces output.
    /// </summary>
    internal class ReinfFactoryOtherAPI : ReinfFactoryOther, ReinfFactoryAPI
    {
        /// <summary>
        /// The extension is handed straight to the base, which casts it to Extension; another
        /// REXExtension type fails there.
        /// </summary>
        public ReinfFactoryOtherAPI(REXExtension Extension) : base(Extension) { }

        #region ReinfFactoryAPI Members
        /// <summary>
        /// Always false, so no two elements ever count as matching.
        /// </summary>
        bool ReinfFactoryAPI.Compare(REXElementData objElem1, REXElementData objElem2)
        {
            return false;
        }
        /// <summary>
        /// Callers of this implementation always get null and must handle that.
        /// </summary>
        REXElementData ReinfFactoryAPI.GetElementData(Object objElem)
        {
            return null;
        }
        bool ReinfFactoryAPI.IsOwner(object objElem)
        {
            return false;
        }
        bool ReinfFactoryAPI.IsOwner(List<object> objElem)
        {
            return false;
        }
        /// <summary>
        /// An empty list rather than null, so callers can iterate the result without a null check.
        /// </summary>
        List<string> ReinfFactoryAPI.Execute(object objElem, string template)
        {
            return new List<string>();
        }
        List<string> ReinfFactoryAPI.Execute(List<object> objElem, string template, bool Progress)
        {
            return new List<string>();
        }
        bool ReinfFactoryAPI.IsValidTemplate(REXElementData objElem, string template)
        {
            return false;
        }
        #endregion
    }

    /// <summary>
    /// Fallback factory for the hooks: it reports a rectangular column on a rectangular footing,
    /// and its lifecycle steps do nothing.
    /// </summary>
    internal class ReinfFactoryOther : ReinfFactoryBase, ReinfFactory
    {
        #region Constructors

        public ReinfFactoryOther(REXExtension Extension) : base(Extension) { }

        #endregion

        #region IRnFFactory Metode

        /// <summary>
        /// Fixed at RECTANGLE no matter which element is selected.
        /// </summary>
        TypeColumn ReinfFactory.OnTypeColumn
        {
            get
            {
                return TypeColumn.RECTANGLE;
            }
        }
        TypeFooting ReinfFactory.OnTypeFooting
        {
            get
            {
                return TypeFooting.RECTANGLE;
            }
        }
         void ReinfFactory.OnCreate()
        {
        }

        /// <summary>
        /// Returns true whatever Result is passed in, so a failed load is not reported from here.
        /// </summary>
        bool ReinfFactory.OnDataLoaded(bool Result)
        {
            return true;
        }

        void ReinfFactory.OnSetDialogs()
        {
        }

        void ReinfFactory.OnRun()
        {
        }

        /// <summary>
        /// Always reports that clearing succeeded.
        /// </summary>
        bool ReinfFactory.OnClear()
        {
            return true;
        }

        void ReinfFactory.OnDataBack()
        {
        }

        void ReinfFactory.OnClose()
        {
        }

        #endregion
    }
}
