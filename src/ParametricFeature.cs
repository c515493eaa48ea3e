/*
 * Pairs a feature type name with the Revit family instance that realizes it and with the family
 * parameters, keyed by name, that drive it. All three are fixed at construction, since the
 * property setters are private.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
    public class ParametricFeature
    {
        #region Private

        private String type;
        private String documentPath;
        private FamilyInstance instance;
        private IDictionary<String, FamilyParameter> parameters;

        #endregion

        #region Public

        /// <summary>
        /// The dictionary is stored as given, not copied, so changes made later through the
        /// caller's reference show up in Parameters.
        /// </summary>
        public ParametricFeature(String type, FamilyInstance instance, IDictionary<String, FamilyParameter> parameters)
        {
            this.type = type;
            this.instance = instance;
            this.parameters = parameters;
        }

        public System.String FeatureType
        {
            get { return type; }
            private set { type = value; }
        }

        public FamilyInstance RevitFeature
        {
            get { return instance; }
            private set { instance = value; }
        }

        public IDictionary<String, FamilyParameter> Parameters
        {
            get { return parameters; }
            private set { parameters = value; }
        }

        #endregion
    }

}
