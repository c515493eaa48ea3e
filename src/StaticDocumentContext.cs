/*
 * Holds the state used while building static Revit content: file locations, the target and content
 * documents, detail-level visibility, axis reference planes, placement transforms and the parts
 * being built. NewPart creates a StaticPartData and makes it the part in creation. AddBody,
 * AddElement, Merge, AddError and DestroyCurrentPart all act on that part, so NewPart must run
 * first or they throw NullReferenceException. Visibility turns three detail-level flags into a
 * Revit FamilyElementVisibility or a 16-bit mask. LODInstanceDesc and ContentDesc are plain
 * records of instances and their family and type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Rentadex.BelriTia.Revit
{
    #region LOD Instance Description

    /// <summary>
    /// A family instance with flags for the coarse, medium and fine detail levels. All three start
    /// true, so a new description is shown at every level.
    /// </summary>
    public class LODInstanceDesc
    {
        public FamilyInstance Instance;
        public bool Coarse;
        public bool Medium;
        public bool Fine;

        public LODInstanceDesc()
        {
            Coarse = true;
            Medium = true;
            Fine = true;
        }
    }

    #endregion

    #region Content

    /// <summary>
    /// Names the control parameter, family and type for one piece of content and lists its
    /// instances with their detail levels. The strings start empty and FamilyType starts null.
    /// </summary>
    public class ContentDesc
    {
        public String ControlParameterName;
        public String FamilyName;
        public String TypeName;
        public FamilyType FamilyType;
        public List<LODInstanceDesc> Instances;

        public ContentDesc()
        {
            ControlParameterName = String.Empty;
            FamilyName = String.Empty;
            TypeName = String.Empty;
            FamilyType = null;
            Instances = new List<LODInstanceDesc>();
        }
    }

    #endregion

    #region LOD Visualization

    public class Visibility
    {
        /// <summary>
        /// Arguments run fine, medium, coarse, whereas LODInstanceDesc declares coarse first.
        /// </summary>
        public Visibility(bool _fine, bool _medium, bool _coarse)
        {
            this.fine = _fine;
            this.medium = _medium;
            this.coarse = _coarse;
        }

        #region Private

        /// <summary>
        /// The field initializers make every level visible, and the parameterless constructor keeps
        /// that.
        /// </summary>
        private bool fine = true;
        private bool medium = true;
        private bool coarse = true;

        #endregion

        #region Public

        public Visibility()
        {
        }

        public System.Boolean VisibleInFine
        {
            get { return fine; }
            set { fine = value; }
        }

        public System.Boolean VisibleInMedium
        {
            get { return medium; }
            set { medium = value; }
        }

        public System.Boolean VisibleInCoarse
        {
            get { return coarse; }
            set { coarse = value; }
        }

        /// <summary>
        /// Only the detail levels vary: the three flags are copied over, and every view direction
        /// (front/back, left/right, plan/RCP cut, top/bottom) is switched on.
        /// </summary>
        public FamilyElementVisibility Native()
        {
            FamilyElementVisibility visibility = new FamilyElementVisibility(FamilyElementVisibilityType.Model);

            visibility.IsShownInFine = fine;
            visibility.IsShownInMedium = medium;
            visibility.IsShownInCoarse = coarse;

            visibility.IsShownInFrontBack = true;
            visibility.IsShownInLeftRight = true;
            visibility.IsShownInPlanRCPCut = true;
            visibility.IsShownInTopBottom = true;

            return visibility;
        }

        /// <summary>
        /// Starts from 0xFFFF when fine is visible, or 0x7FFF otherwise. It then clears bit 14
        /// (mask 0xBFFF) if medium is hidden and bit 13 (0xDFFF) if coarse is hidden, while bits 0
        /// to 12 always stay set. Example: fine and coarse visible with medium hidden gives 65535
        /// &amp; 49151 = 49151. With all three hidden the value goes 32767, then 16383, then 8191.
        /// </summary>
        public Int32 Mask()
        {
            int mask = fine ? UInt16.MaxValue : UInt16.MaxValue / 2;
            mask = medium ? mask : mask & 49151; // Second bit of most significant half changes to zero only in mask
            mask = coarse ? mask : mask & 57343; // Third bit of most significant half changes to zero only in mask

            return mask;
        }

        #endregion
    }

    #endregion

    #region Static Document Context

    public class StaticDocumentContext
    {
        #region Private

        // Path configuration

        private String templateFolder;
        private String satFilePath;

        // DOT file specification

        private String targetTemplate;
        private String targetFolder;
        private String targetFile;
        private String targetSymbol;
        /// <summary>
        /// Set to 300 by the constructor.
        /// </summary>
        private Int32 targetLOD;
        private Document targetDocument;

        // CATALOGPART specification

        private String contentTemplate;
        private String contentFolder;
        private String contentFile;
        private String contentSymbol;
        private Document contentDocument;

        // LOD visualization
        private Visibility contentVisibility;

        // Working planes specification

        private ReferencePlaneDesc xReference;
        private ReferencePlaneDesc yReference;
        private ReferencePlaneDesc zReference;
        private ReferencePlaneDesc attachmentPlane;

        // Calculated positions

        private Transform contentPosition;
        private Transform contentTransform;
        private Transform memberTransform;

        // Content flow control

        private StaticPartData partInCreation;
        private List<StaticPartData> parts;
        private Element boundingBox;

        // Implementation
        private IList<String> variables; // List of identifiers (e.g. W_NF_INPUT)
        /// <summary>
        /// The CreatedFiles property exposes this list itself, so callers can change its contents
        /// but cannot replace it.
        /// </summary>
        private IList<String> createdFiles;

        private Boolean batchMode;
        private Boolean rollbackRequest;

        #endregion

        #region Construction

        /// <summary>
        /// Documents, reference planes, the part in creation and the bounding box start null.
        /// Transforms start as identity, lists start empty, and content visibility starts with
        /// every level shown.
        /// </summary>
        public StaticDocumentContext()
        {
            templateFolder = String.Empty;
            satFilePath = String.Empty;

            targetTemplate = String.Empty;
            targetFolder = String.Empty;
            targetFile = String.Empty;
            targetSymbol = String.Empty;
            targetLOD = 300;
            targetDocument = null;

            contentTemplate = String.Empty;
            contentFolder = String.Empty;
            contentFile = String.Empty;
            contentSymbol = String.Empty;
            contentDocument = null;

            xReference = null;
            yReference = null;
            zReference = null;
            attachmentPlane = null;

            contentVisibility = new Visibility();

            contentPosition = Transform.Identity;
            contentTransform = Transform.Identity;
            memberTransform = Transform.Identity;

            parts = new List<StaticPartData>();
            variables = new List<String>();
            createdFiles = new List<String>();

            boundingBox = null;
        }

        #endregion

        #region Public
        public System.String TemplateFolder
        {
            get { return templateFolder; }
            set { templateFolder = value; }
        }

        public System.String SATFilePath
        {
            get { return satFilePath; }
            set { satFilePath = value; }
        }

        public System.String TargetTemplate
        {
            get { return targetTemplate; }
            set { targetTemplate = value; }
        }

        /// <summary>
        /// Recomputed on every read from TemplateFolder and TargetTemplate, so it follows later
        /// changes to either.
        /// </summary>
        public System.String TargetTemplatePath
        {
            get { return FileSystemPath.Create(templateFolder).Append(targetTemplate); }
        }

        public System.String TargetFolder
        {
            get { return targetFolder; }
            set { targetFolder = value; }
        }

        public System.String TargetFile
        {
            get { return targetFile; }
            set { targetFile = value; }
        }

        public System.String TargetFilePath
        {
            get { return FileSystemPath.Create(targetFolder).Append(targetFile); }
        }

        public System.String TargetSymbol
        {
            get { return targetSymbol; }
            set { targetSymbol = value; }
        }

        public int TargetLOD
        {
            get { return targetLOD; }
            set { targetLOD = value; }
        }

        public Document TargetDocument
        {
            get { return targetDocument; }
            set { targetDocument = value; }
        }

        public System.String ContentTemplate
        {
            get { return contentTemplate; }
            set { contentTemplate = value; }
        }

        /// <summary>
        /// Shares TemplateFolder with TargetTemplatePath; only the template name differs.
        /// </summary>
        public System.String ContentTemplatePath
        {
            get { return FileSystemPath.Create(templateFolder).Append(contentTemplate); }
        }

        public System.String ContentFolder
        {
            get { return contentFolder; }
            set { contentFolder = value; }
        }

        public System.String ContentFile
        {
            get { return contentFile; }
            set { contentFile = value; }
        }

        /// <summary>
        /// Built from ContentFolder and ContentFile on each read.
        /// </summary>
        public System.String ContentFilePath
        {
            get { return FileSystemPath.Create(contentFolder).Append(contentFile); }
        }

        public System.String ContentSymbol
        {
            get { return contentSymbol; }
            set { contentSymbol = value; }
        }

        public Document ContentDocument
        {
            get { return contentDocument; }
            set { contentDocument = value; }
        }

        public Visibility ContentVisibility
        {
            get { return contentVisibility; }
            set { contentVisibility = value; }
        }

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

        public ReferencePlaneDesc ContentAttachmentPlane
        {
            get { return attachmentPlane; }
            set { attachmentPlane = value; }
        }

        public Transform ContentPosition
        {
            get { return contentPosition; }
            set { contentPosition = value; }
        }

        public Transform ContentTransform
        {
            get { return contentTransform; }
            set { contentTransform = value; }
        }

        public Transform MemberTransform
        {
            get { return memberTransform; }
            set { memberTransform = value; }
        }

        /// <summary>
        /// Reads return null while no part is in creation, but writes throw, because there is no
        /// part to hold the material.
        /// </summary>
        public Material PartMaterial
        {
            get
            {
                return null != partInCreation ? partInCreation.SolidMaterial : null;
            }
            set
            {
                if (null == partInCreation)
                    throw new Exception("PartMaterial cannot be set. No part in creation");

                partInCreation.SolidMaterial = value;
            }
        }

        public Element BoundingBox
        {
            get { return boundingBox; }
            set { boundingBox = value; }
        }

        /// <summary>
        /// Counts errors of the current part only, and is 0 before the first NewPart.
        /// </summary>
        public System.Int32 Errors
        {
            get { return null != partInCreation ? partInCreation.Errors : 0; }
        }

        /// <summary>
        /// Backed by rollbackRequest, which starts false as a default bool.
        /// </summary>
        public System.Boolean RollBackOnError
        {
            get { return rollbackRequest; }
            set { rollbackRequest = value; }
        }

        public IList<String> Variables
        {
            get { return variables; }
        }

        public IList<String> CreatedFiles
        {
            get { return createdFiles; }
        }

        #endregion

        #region Flow control

        /// <summary>
        /// StaticPartData receives this context and the ContentDocument reference held at this
        /// moment. Reassigning ContentDocument later does not change what it was given. The
        /// previous part stays in the list but no longer receives flow calls.
        /// </summary>
        public void NewPart()
        {
            StaticPartData newPart = new StaticPartData(this, contentDocument);
            partInCreation = newPart;
            parts.Add(newPart);
        }

        public void AddBody(GenericForm body)
        {
            partInCreation.AddPrimitive(body);
        }

        public void AddElement(Element element)
        {
            partInCreation.AddImport(element);
        }

        public void Merge()
        {
            partInCreation.Merge();
        }

        /// <summary>
        /// Destroys the part but keeps it as the part in creation and in the parts list.
        /// </summary>
        public void DestroyCurrentPart()
        {
            partInCreation.Destroy();
        }

        /// <summary>
        /// Every part, including the one in creation, is destroyed, and the list is then rebuilt to
        /// hold only the current part. Example: parts A and B with B current leave the list holding
        /// just B, already destroyed.
        /// </summary>
        public void DestroyAllParts()
        {
            foreach (StaticPartData partData in parts)
            {
                partData.Destroy();
            }

            parts.Clear();

            if (null != partInCreation)
                parts.Add(partInCreation);
        }

        /// <summary>
        /// The running count is read back through Errors.
        /// </summary>
        public void AddError()
        {
            partInCreation.AddError();
        }

        #endregion
    }

    #endregion
}
