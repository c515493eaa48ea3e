/*
 * Defines plain data records: level-of-detail content entries, symbols, placed instances of each,
 * configurations, connector family data and three kinds of attribute definitions. The records hold
 * state only and have no behavior. Lists such as SymbolContent.LODs and
 * ConfigurationContent.Symbols hold plain strings rather than object references, so any link
 * between records goes through those strings. Fields holding Revit objects such as FamilySymbol,
 * FamilyInstance and FamilyParameter start null until a caller assigns them. Collections start
 * empty, but every collection setter accepts any value, including null.
 */
using System;
using System.Collections.Generic;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Rentadex.BelriTia.Revit
{
    /// <summary>
    /// One content entry with source and document paths, a symbol name, a main-content flag, three
    /// visibility flags and an optional FamilySymbol. The constructor sets every string to empty
    /// except MIdent, which stays null until assigned, so readers of MIdent must allow for null.
    /// </summary>
    public class LODContent {
        private bool mainContent;
        private string sourceFilePath;
        private string documentPath;
        private string symbolName;
        private string mIdent;
        /// <summary>
        /// All three visibility flags start false, so a new entry is shown at none of the Coarse,
        /// Medium or Fine levels until a caller sets at least one.
        /// </summary>
        private bool visibleInCoarse;
        private bool visibleInMedium;
        private bool visibleInFine;
        /// <summary>
        /// Starts null, and nothing in this class resolves it from SymbolName.
        /// </summary>
        private FamilySymbol familySymbol;
        
        public LODContent() {
            mainContent = false;
            sourceFilePath = System.String.Empty;
            documentPath = System.String.Empty;
            symbolName = System.String.Empty;
            visibleInCoarse = false;
            visibleInMedium = false;
            visibleInFine = false;
            familySymbol = null;
        }

        /// <summary>
        /// Defaults to false. The setter only assigns the field and does not clear the flag on
        /// other entries, so several entries can be marked main at once.
        /// </summary>
        public bool MainContent {
            get {
                return mainContent;
            }
            set {
                mainContent = value;
            }
        }

        public string SourceFilePath {
            get {
                return sourceFilePath;
            }
            set {
                sourceFilePath = value;
            }
        }

        public string DocumentPath {
            get {
                return documentPath;
            }
            set {
                documentPath = value;
            }
        }

        public string SymbolName {
            get {
                return symbolName;
            }
            set {
                symbolName = value;
            }
        }

        public string MIdent
        {
            get
            {
                return mIdent;
            }
            set
            {
                mIdent = value;
            }
        }

        public bool VisibleInCoarse {
            get {
                return visibleInCoarse;
            }
            set {
                visibleInCoarse = value;
            }
        }

        public bool VisibleInMedium
        {
            get {
                return visibleInMedium;
            }
            set {
                visibleInMedium = value;
            }
        }

        public bool VisibleInFine
        {
            get {
                return visibleInFine;
            }
            set {
                visibleInFine = value;
            }
        }

        public FamilySymbol FamilySymbol {
            get {
                return familySymbol;
            }
            set {
                familySymbol = value;
            }
        }
    }

    /// <summary>
    /// Groups a symbol name and MIdent with a list of strings in LODs. Unlike LODContent, MIdent
    /// starts empty rather than null.
    /// </summary>
    public class SymbolContent {
        private string symbolName;
        private string mIdent;
        private IList<string> lODs;

        public SymbolContent() {
            symbolName = System.String.Empty;
            mIdent = System.String.Empty;
            lODs = new List<string>();
        }

        public string SymbolName {
            get {
                return symbolName;
            }
            set {
                symbolName = value;
            }
        }

        public string MIdent {
            get {
                return mIdent;
            }
            set {
                mIdent = value;
            }
        }

        /// <summary>
        /// The getter returns the live list, so a caller that adds to it changes this record
        /// directly; the setter replaces the reference and may store null.
        /// </summary>
        public IList<string> LODs {
            get {
                return lODs;
            }
            set {
                lODs = value;
            }
        }
    }
    /// <summary>
    /// Describes one placed content instance: its names, a family parameter name, a Position that
    /// starts at the identity transform, and a FamilyInstance that stays null until assigned.
    /// </summary>
    public class LODInstance {
        private string instanceName;
        private string symbolName;
        private string mIdent;
        private string familyParameterName;
        private Transform position;
        private FamilyInstance familyInstance;

        public LODInstance() {
            instanceName = System.String.Empty;
            symbolName = System.String.Empty;
            mIdent = System.String.Empty;
            familyParameterName = System.String.Empty;
            // Starting at identity means an unset Position applies no rotation and no translation.
            position = Transform.Identity;
            familyInstance = null;
        }

        public string InstanceName {
            get {
                return instanceName;
            }
            set {
                instanceName = value;
            }
        }

        public string SymbolName
        {
            get {
                return symbolName;
            }
            set {
                symbolName = value;
            }
        }

        public string MIdent
        {
            get {
                return mIdent;
            }
            set {
                mIdent = value;
            }
        }


        public string FamilyParameterName
        {
            get {
                return familyParameterName;
            }
            set {
                familyParameterName = value;
            }
        }

        public Transform Position {
            get {
                return position;
            }
            set {
                position = value;
            }
        }

        public FamilyInstance FamilyInstance {
            get {
                return familyInstance;
            }
            set {
                familyInstance = value;
            }
        }
    }

    /// <summary>
    /// Like LODInstance, but for a symbol: it also keeps strings in LODs, a FamilyParameter, and
    /// GenericForm objects in BarredAreas. Both lists are created empty.
    /// </summary>
    public class SymbolInstance {
        private string instanceName;
        private string symbolName;
        private string mIdent;
        private string familyParameterName;
        private Transform position;
        private IList<string> lODs;
        private FamilyParameter familyParameter;
        private IList<GenericForm> barredAreas;

        public SymbolInstance() {
            instanceName = System.String.Empty;
            symbolName = System.String.Empty;
            mIdent = System.String.Empty;
            familyParameterName = System.String.Empty;
            lODs = new List<string>();
            position = Transform.Identity;
            familyParameter = null;
            barredAreas = new List<GenericForm>();
        }

        public string InstanceName
        {
            get {
                return instanceName;
            }
            set {
                instanceName = value;
            }
        }

        public string SymbolName
        {
            get {
                return symbolName;
            }
            set {
                symbolName = value;
            }
        }

        public string MIdent
        {
            get {
                return mIdent;
            }
            set {
                mIdent = value;
            }
        }
        public string FamilyParameterName
        {
            get {
                return familyParameterName;
            }
            set {
                familyParameterName = value;
            }
        }

        public Transform Position {
            get {
                return position;
            }
            set {
                position = value;
            }
        }

        public IList<string> LODs {
            get {
                return lODs;
            }
            set {
                lODs = value;
            }
        }

        public FamilyParameter FamilyParameter {
            get {
                return familyParameter;
            }
            set {
                familyParameter = value;
            }
        }

        /// <summary>
        /// GenericForm is the type that BarredAreaBuilder.Construct returns, so forms built that
        /// way can be gathered here for each instance.
        /// </summary>
        public IList<GenericForm> BarredAreas {
            get {
                return barredAreas;
            }
            set {
                barredAreas = value;
            }
        }
    }

    /// <summary>
    /// A named configuration with MIdent, a list of symbol strings, and two string-to-string
    /// dictionaries for meta and shared attributes; every member starts empty.
    /// </summary>
    public class ConfigurationContent {
        private string configurationName;
        private string mIdent;
        private IList<string> symbols;
        /// <summary>
        /// Dictionary.Add throws on a key that already exists, while the indexer overwrites it, so
        /// any duplicate attribute name keeps at most one value.
        /// </summary>
        private IDictionary<string, string> metaAttributes;
        private IDictionary<string, string> sharedAttributes;

        public ConfigurationContent() {
            configurationName = System.String.Empty;
            symbols = new List<string>();
            mIdent = System.String.Empty;
            metaAttributes = new Dictionary<string, string>();
            sharedAttributes = new Dictionary<string, string>();
        }

        public string ConfigurationName {
            get {
                return configurationName;
            }
            set {
                configurationName = value;
            }
        }

        public string MIdent {
            get {
                return mIdent;
            }
            set {
                mIdent = value;
            }
        }

        public IList<string> Symbols {
            get {
                return symbols;
            }
            set {
                symbols = value;
            }
        }

        public IDictionary<string, string> MetaAttributes {
            get {
                return metaAttributes;
            }
            set {
                metaAttributes = value;
            }
        }

        public IDictionary<string, string> SharedAttributes
        {
            get
            {
                return sharedAttributes;
            }
            set
            {
                sharedAttributes = value;
            }
        }
    }

    /// <summary>
    /// Collects connector data: a system type, strings for family instances and parameter names, a
    /// varying flag and a ConnectorDesc for each parameter, the host FamilyInstance and the
    /// ConnectorElement. ConfiguratorDocumentBuilder.CompareConnectorFamilyDiameters reads
    /// ParameterValues and ConnectorElement to decide whether two such records match.
    /// </summary>
    public class ConnectorFamilyContent
    {
        private string systemType = System.String.Empty;
        /// <summary>
        /// The class declares no constructor, so these initializers run on construction and every
        /// collection starts empty.
        /// </summary>
        private IList<string> familyInstances = new List<string>();
        private IList<string> parameterNames = new List<string>();
        /// <summary>
        /// ParameterVaryings and ParameterValues are separate dictionaries, and nothing here keeps
        /// their keys in step with each other or with ParameterNames.
        /// </summary>
        private IDictionary<string, bool> parameterVaryings = new Dictionary<string, bool>();
        private IDictionary<string, ConnectorDesc> parameterValues = new Dictionary<string, ConnectorDesc>();
        private FamilyInstance hostElement;
        private ConnectorElement connectorElement;
        /// <summary>
        /// This is a public field rather than a property, and XYZ is a reference type, so it is
        /// null until set.
        /// </summary>
        public XYZ HostDisplacement;

        public string SystemType
        {
            get {
                return systemType;
            }
            set {
                systemType = value;
            }
        }

        public IList<string> FamilyInstances
        {
            get {
                return familyInstances;
            }
            set {
                familyInstances = value;
            }

        }

        public IList<string> ParameterNames
        {
            get {
                return parameterNames;
            }
            set {
                parameterNames = value;
            }
        }

        public IDictionary<string, bool> ParameterVaryings
        {
            get {
                return parameterVaryings;
            }
            set {
                parameterVaryings = value;
            }

        }

        public IDictionary<string, ConnectorDesc> ParameterValues
        {
            get {
                return parameterValues;
            }
            set {
                parameterValues = value;
            }
        }

        public FamilyInstance HostElement
        {
            get {
                return hostElement;
            }
            set {
                hostElement = value;
            }
        }

        public ConnectorElement ConnectorElement
        {
            get {
                return connectorElement;
            }
            set {
                connectorElement = value;
            }
        }
    }

    /// <summary>
    /// Describes one attribute entirely as strings (name, description, group, parameter type,
    /// storage type and units), with the FamilyParameter null until set. Types and units are kept
    /// as raw text, and this class never parses them.
    /// </summary>
    public class MetaAttributeDefinition {
        private string name;
        private string description;
        private string group;
        private string parameterType;
        private string storageType;
        private string units;
        private FamilyParameter parameter;

        public MetaAttributeDefinition() {
            name = System.String.Empty;
            description = System.String.Empty;
            group = System.String.Empty;
            parameterType = System.String.Empty;
            storageType = System.String.Empty;
            units = System.String.Empty;
            parameter = null;
        }

        public string Name {
            get {
                return name;
            }
            set {
                name = value;
            }
        }

        public string Description {
            get {
                return description;
            }
            set {
                description = value;
            }
        }

        public string Group {
            get {
                return group;
            }
            set {
                group = value;
            }
        }

        public string ParameterType {
            get {
                return parameterType;
            }
            set {
                parameterType = value;
            }
        }

        public string StorageType {
            get {
                return storageType;
            }
            set {
                storageType = value;
            }
        }

        public string Units {
            get {
                return units;
            }
            set {
                units = value;
            }
        }

        public FamilyParameter Parameter {
            get {
                return parameter;
            }
            set {
                parameter = value;
            }
        }
    }

    /// <summary>
    /// Holds name, origin, units and group as strings that start empty, with a FamilyParameter that
    /// starts null.
    /// </summary>
    public class SharedAttributeDefinition {
        private string name;
        private string origin;
        private string units;
        private string group;
        private FamilyParameter parameter;

        public SharedAttributeDefinition() {
            name = System.String.Empty;
            origin = System.String.Empty;
            units = System.String.Empty;
            group = System.String.Empty;
            parameter = null;
        }

        public string Name {
            get {
                return name;
            }
            set {
                name = value;
            }
        }

        public string Origin {
            get {
                return origin;
            }
            set {
                origin = value;
            }
        }

        public string Units {
            get {
                return units;
            }
            set {
                units = value;
            }
        }

        public string Group {
            get {
                return group;
            }
            set {
                group = value;
            }
        }

        public FamilyParameter Parameter {
            get {
                return parameter;
            }
            set {
                parameter = value;
            }
        }
    }

    /// <summary>
    /// Uses public fields instead of properties. Targets maps strings to strings and starts empty,
    /// and Parameter starts null.
    /// </summary>
    public class ExpressionAttributeDefinition {
        public string Name;
        public IDictionary<string, string> Targets;
        public FamilyParameter Parameter;

        public ExpressionAttributeDefinition() {
            Name = System.String.Empty;
            Targets = new Dictionary<string, string>();
            Parameter = null;
        }
    }
}
