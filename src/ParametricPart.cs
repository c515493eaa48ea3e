/*
 * Holds the working state of one parametric part: file and template names, the Revit family
 * document and transaction, placement values, and the reference planes that the base-point
 * calculation resolves. Control parameters are created in the family through the document's
 * FamilyManager and remembered by name in ControlParameters. The Assign methods later switch the
 * family's current type to the one named by an instance's Symbol and write a value there.
 * RevitDocument must therefore hold a family document before any Add, Assign or Bind call.
 * NewInstance appends instances and makes each new one current.
 */
using System;
using System.Collections.Generic;

namespace Rentadex.BelriTia.Revit
{
    public class ParametricPart
    {
        #region Private

        private String filePath;
        private String fileName;
        private String templatePath;
        private String templateName;

        private Autodesk.Revit.DB.Document document;
        private Autodesk.Revit.DB.Transaction transaction;
        private Autodesk.Revit.DB.XYZ basePoint;
        private Autodesk.Revit.DB.Transform transform;

        private IList<ParametricPartInstance>instances;
        private ParametricPartInstance currentInstance;

        private IDictionary<String, Autodesk.Revit.DB.FamilySymbol> symbols;
        private IDictionary<String, Autodesk.Revit.DB.FamilyParameter> parameters;

        private ReferencePlaneDesc xReference;
        private ReferencePlaneDesc yReference;
        private ReferencePlaneDesc zReference;
        private ReferencePlaneDesc attachmentPlane;

        #endregion

        #region Construction

        /// <summary>
        /// Document, transaction, base point, references and current instance all start null; only
        /// the strings, the identity transform and the instance list get values here.
        /// </summary>
        public ParametricPart()
        {
            filePath = String.Empty;
            fileName = String.Empty;
            templatePath = String.Empty;
            templateName = String.Empty;
            transform = Autodesk.Revit.DB.Transform.Identity;
            instances = new List<ParametricPartInstance>();
        }

        #endregion

        #region Public

        public String FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        public String FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public String TemplatePath
        {
            get { return templatePath; }
            set { templatePath = value; }
        }

        public String TemplateName
        {
            get { return templateName; }
            set { templateName = value; }
        }

        public Autodesk.Revit.DB.Document RevitDocument
        {
            get { return document; }
            set { document = value; }
        }

        public Autodesk.Revit.DB.Transaction RevitTransaction
        {
            get { return transaction; }
            set { transaction = value; }
        }

        public Autodesk.Revit.DB.Transform MemberTransform
        {
            get { return transform; }
            set { transform = value; }
        }

        /// <summary>
        /// Defaults lazily to XYZ.Zero, so readers never see null. Assigning null makes the next
        /// read return the origin again.
        /// </summary>
        public Autodesk.Revit.DB.XYZ BasePoint
        {
            get
            {
                if (basePoint == null)
                    basePoint = Autodesk.Revit.DB.XYZ.Zero;

                return basePoint;
            }
            set
            {
                basePoint = value;
            }
        }

        /// <summary>
        /// Created on first read, so callers can add symbols without checking for null.
        /// </summary>
        public IDictionary<String, Autodesk.Revit.DB.FamilySymbol> Symbols
        {
            get
            {
                if (symbols == null)
                    symbols = new Dictionary<string, Autodesk.Revit.DB.FamilySymbol>();

                return symbols;
            }
        }

        public IList<ParametricPartInstance> Instances
        {
            get { return instances; }
        }

        public ParametricPartInstance CurrentInstance
        {
            get { return currentInstance; }
            set { currentInstance = value; }
        }

        /// <summary>
        /// Created on first read, like Symbols. The Add methods register each new family parameter
        /// here under the name it was created with.
        /// </summary>
        public IDictionary<String, Autodesk.Revit.DB.FamilyParameter> ControlParameters
        {
            get
            {
                if (parameters == null)
                    parameters = new Dictionary<String, Autodesk.Revit.DB.FamilyParameter>();

                return parameters;
            }
        }

        /// <summary>
        /// Appends the instance and makes it current, so CurrentInstance returns it until it is
        /// reassigned.
        /// </summary>
        public ParametricPartInstance NewInstance()
        {
            ParametricPartInstance instance = new ParametricPartInstance();
            instances.Add(instance);
            currentInstance = instance;
            return instance;
        }

        /// <summary>
        /// The X, Y and Z references name the planes that the base-point calculation treats as the
        /// YZ, XZ and XY planes, resolving each one through RevitDocument.
        /// </summary>
        public ReferencePlaneDesc ContentXReference
        {
            get { return xReference; }
            set { xReference = value; }
        }

        public ReferencePlaneDesc ContentYReference
        {
            get { return yReference; }
            set { yReference = value; }
        }

        public ReferencePlaneDesc ContentZReference
        {
            get { return zReference; }
            set { zReference = value; }
        }

        /// <summary>
        /// Passing false makes this a type parameter, not an instance parameter, in the General
        /// group. It is then set to 100.0 in Revit's internal length unit, feet, on the family's
        /// current type. Changes through FamilyManager need an open transaction on the document.
        /// </summary>
        public Autodesk.Revit.DB.FamilyParameter AddLinearControlParameter(String name)
        {
            Autodesk.Revit.DB.FamilyParameter p = document.FamilyManager.AddParameter(name,
                Autodesk.Revit.DB.BuiltInParameterGroup.PG_GENERAL,
                Autodesk.Revit.DB.ParameterType.Length, false);
            document.FamilyManager.Set(p, 100.0);

            // Dictionary.Add throws on a name that is already registered here, and by that point
            // the Revit parameter has already been created.
            ControlParameters.Add(name, p);

            return p;
        }

        /// <summary>
        /// Works like the linear case but with the Angle type, and no value is written here.
        /// </summary>
        public Autodesk.Revit.DB.FamilyParameter AddAngularControlParameter(String name)
        {
            Autodesk.Revit.DB.FamilyParameter p = document.FamilyManager.AddParameter(name,
                Autodesk.Revit.DB.BuiltInParameterGroup.PG_GENERAL,
                Autodesk.Revit.DB.ParameterType.Angle, false);

            ControlParameters.Add(name, p);

            return p;

        }

        /// <summary>
        /// Yes/No parameters hold an integer, which is why AssignBooleanControlParameter writes 1
        /// or 0.
        /// </summary>
        public Autodesk.Revit.DB.FamilyParameter AddBooleanControlParameter(String name)
        {
            Autodesk.Revit.DB.FamilyParameter p = document.FamilyManager.AddParameter(name,
                Autodesk.Revit.DB.BuiltInParameterGroup.PG_GENERAL,
                Autodesk.Revit.DB.ParameterType.YesNo, false);

            ControlParameters.Add(name, p);

            return p;
        }

        /// <summary>
        /// FamilyManager.Set writes to the current type, so the loop first finds the type whose
        /// name equals instance.Symbol and makes it current. The first match wins, and the family
        /// stays on that type after return. The parameter is looked up by name in the family, not
        /// in ControlParameters.
        /// </summary>
        public void AssignLinearControlParameter(ParametricPartInstance instance, String parameterName, double value)
        {
            Autodesk.Revit.DB.FamilyManager fm = document.FamilyManager;
            Autodesk.Revit.DB.FamilyType t = null;

            foreach (Autodesk.Revit.DB.FamilyType i in fm.Types)
            {
                if (i.Name == instance.Symbol)
                {
                    t = i;
                    break;
                }
            }

            fm.CurrentType = t;
            Autodesk.Revit.DB.FamilyParameter p = fm.get_Parameter(parameterName);
            fm.Set(p, value);
        }

        public void AssignAngularControlParameter(ParametricPartInstance instance, String parameterName, double value)
        {
            Autodesk.Revit.DB.FamilyManager fm = document.FamilyManager;
            Autodesk.Revit.DB.FamilyType t = null;

            // Takes care of negative angle values because METACOM defines its angles
            // in an + / - range instead of the 0-360° as Revit demands.
            if (value < 0)
            {
                // Revit angles are radians: maps -pi/2 to 3pi/2 but leaves values below -2pi
                // negative and values above 2pi unchanged.
                value = value + 2 * Math.PI;
            }

            // Example: a value of -0.5 becomes about 5.783 before the type lookup, while 1.2
            // passes through unchanged.
            foreach (Autodesk.Revit.DB.FamilyType i in fm.Types)
            {
                if (i.Name == instance.Symbol)
                {
                    t = i;
                    break;
                }
            }

            fm.CurrentType = t;
            Autodesk.Revit.DB.FamilyParameter p = fm.get_Parameter(parameterName);
            fm.Set(p, value);
        }

        public void AssignBooleanControlParameter(ParametricPartInstance instance, String parameterName, bool value)
        {
            Autodesk.Revit.DB.FamilyManager fm = document.FamilyManager;
            Autodesk.Revit.DB.FamilyType t = null;

            foreach (Autodesk.Revit.DB.FamilyType i in fm.Types)
            {
                if (i.Name == instance.Symbol)
                {
                    t = i;
                    break;
                }
            }

            fm.CurrentType = t;
            Autodesk.Revit.DB.FamilyParameter p = fm.get_Parameter(parameterName);
            // True is written as 1 and false as 0, the integer form that a Yes/No parameter holds.
            fm.Set(p, value ? 1 : 0);
        }

        /// <summary>
        /// Ties an element's parameter to the family parameter of the given name, so the element
        /// follows the family value. The name does not have to come from ControlParameters.
        /// </summary>
        public void BindElementParameter(Autodesk.Revit.DB.Parameter elementParameter, String familyParameterName)
        {
            Autodesk.Revit.DB.FamilyParameter p = document.FamilyManager.get_Parameter(familyParameterName);
            document.FamilyManager.AssociateElementParameterToFamilyParameter(elementParameter, p);
        }

        #endregion
    }
}
