/*
 * Declares a document builder derived from StaticRootFamilyDocumentBuilder that keeps collections
 * of the configurator records keyed by string, plus two small data types for expressions and
 * symbol views. The constructor turns BuildCrossLinks off, creates every collection empty and
 * leaves FileNameIsFamilyName false. The one comparison method decides whether two connector
 * records agree on connector diameter for every parameter key of the first record.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.XPath;

using Autodesk.Revit.UI;
using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
    public class ConfiguratorDocumentBuilder : StaticRootFamilyDocumentBuilder {
        private bool fileNameIsFamilyName;
        private IList<string> inputFilePaths;
        private IDictionary<string, LODContent> contents;
        private IDictionary<string, SymbolContent> symbols;
        private IDictionary<string, LODInstance> contentInstances;
        private IDictionary<string, SymbolInstance> symbolInstances;
        private IDictionary<string, ConfigurationContent> configurations;
        private IDictionary<string,MetaAttributeDefinition> metaAttributes;
        private IDictionary<string,SharedAttributeDefinition> sharedAttributes;
        private IDictionary<string,ExpressionAttributeDefinition> expressionAttributes;
        /// <summary>
        /// Each key maps to a list of ConnectorDesc, so one key can carry several connectors.
        /// </summary>
        private IDictionary<string, IList<ConnectorDesc>> connectors;
        private IList<string> visibilityParameters;

        public ConfiguratorDocumentBuilder(UIApplication _app) : base(_app) {
            BuildCrossLinks = false;
            fileNameIsFamilyName = false;
            inputFilePaths = new List<string>();
            contents = new Dictionary<string, LODContent>();
            symbols = new Dictionary<string, SymbolContent>();
            contentInstances = new Dictionary<string, LODInstance>();
            symbolInstances = new Dictionary<string, SymbolInstance>();
            configurations = new Dictionary<string, ConfigurationContent>();
            metaAttributes = new Dictionary<string, MetaAttributeDefinition>();
            sharedAttributes = new Dictionary<string, SharedAttributeDefinition>();
            expressionAttributes = new Dictionary<string, ExpressionAttributeDefinition>();
            connectors = new Dictionary<string, IList<ConnectorDesc>>();
            visibilityParameters = new List<string>();
        }

        public bool FileNameIsFamilyName {
            get {
                return fileNameIsFamilyName;
            }
            set {
                fileNameIsFamilyName = value;
            }
        }

        /// <summary>
        /// Returns true only when both records have a ConnectorElement with a CONNECTOR_DIAMETER
        /// parameter and, for each key in lhs.ParameterValues, rhs has the same key and both
        /// ConnectorDesc values report equal CONNECTOR_DIAMETER values. Keys that appear only in
        /// rhs are never examined, so swapping the arguments can change the answer. An empty
        /// lhs.ParameterValues gives true once both elements pass the first checks.
        /// </summary>
        private bool CompareConnectorFamilyDiameters(ConnectorFamilyContent lhs, ConnectorFamilyContent rhs)
        {
            if (lhs.ConnectorElement != null && rhs.ConnectorElement != null) {
                // These parameters serve only as a presence check; their values are not compared
                // below.
                var leftParam = lhs.ConnectorElement.get_Parameter(BuiltInParameter.CONNECTOR_DIAMETER);
                var rightParam = rhs.ConnectorElement.get_Parameter(BuiltInParameter.CONNECTOR_DIAMETER);

                if (leftParam != null && rightParam != null) {
                    foreach (var p in lhs.ParameterValues) {
                        var paramName = p.Key;

                        if (!rhs.ParameterValues.ContainsKey(paramName)) {
                            return false;
                        }

                        var lhsValue = p.Value;
                        var rhsValue = rhs.ParameterValues[paramName];

                        var leftDiameter = lhsValue.GetParameter("CONNECTOR_DIAMETER");
                        var rightDiameter = rhsValue.GetParameter("CONNECTOR_DIAMETER");

                        // A diameter missing on either side counts as a mismatch, not as equal.
                        if (leftDiameter == null || rightDiameter == null) {
                            return false;
                        }

                        var rightValue = rightDiameter.Value;
                        
                        // Example: lhs {A: 0.5} against rhs {A: 0.5, B: 0.75} passes, because B is
                        // never visited; against rhs {A: 0.75} it fails here.
                        if (leftDiameter.Value != rightValue) {
                            return false;
                        }
                    }

                    return true;
                }

                return false;
            }

            return false;
        }
    }

    public class ExpressionDesc {
        private string variable;
        private string formula;

        public string Variable {
            get {
                return variable;
            }
            set {
                variable = value;
            }
        }

        public string Formula {
            get {
                return formula;
            }
            set {
                formula = value;
            }
        }
    }

    /// <summary>
    /// Three public string fields, each null until set.
    /// </summary>
    public class SymbolViewDesc {
        public string Direction;
        public string ResourceName;
        public string ResourceUri;
    }
}
