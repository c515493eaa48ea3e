/*
 * Declares a flat set of internal value types. Each is exactly 8 bytes wide, holds nothing but one
 * private 64-bit integer, and carries NativeCppClassAttribute, which marks a type as unmanaged in
 * metadata. None of them declares a method, property, constructor or interface, so C# code can
 * only make one as its zeroed default, then copy, box or pass it along. The 8 bytes are never read
 * or written anywhere in these declarations. All the types sit directly in namespace VeldaLor, so
 * inside that namespace their simple names win over any same-named types that using directives
 * bring in.
 */
namespace VeldaLor {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Every struct below repeats this pattern. LayoutKind.Sequential keeps the field in declared
	/// order. Size = 8 sets the unmanaged size to the 8 bytes of the single Int64, so there is no
	/// padding and Marshal.SizeOf reports 8. Size can only enlarge a struct, never shrink it, so
	/// adding a second Int64 would make the struct 16 bytes even with Size = 8 left in place.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct CipTools {
		/// <summary>
		/// The struct has no other members, so nothing outside it can set this field from C#. Both
		/// new CipTools() and default(CipTools) leave it 0. Assigning the struct copies these 8
		/// bytes by value, and a later change to one copy never affects another.
		/// </summary>
		private Int64 nativeData;
	}

	/// <summary>
	/// Each struct is its own distinct type even though the layouts are identical. A
	/// ClassAttrImpDataFile cannot be assigned to a ClassAttrImpDefinitionFile or to a CipTools
	/// without unsafe reinterpretation of the bytes, and the compiler rejects any attempt to mix
	/// them.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ClassAttrImpDataFile {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ClassAttrImpDefinitionFile {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ClassAttrImpImageListFile {
		private Int64 nativeData;
	}

	/// <summary>
	/// None of these structs declares == or !=, so comparing two ClassAttributeImporter values with
	/// == does not compile. Equals, inherited from ValueType, compares the single field, so two
	/// instances are equal exactly when their 64-bit values match. For example, two defaults, both
	/// 0, are equal.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ClassAttributeImporter {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ClassDelMatFile {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ClassErpDataImporter {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ClassErpImpDataFile {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ClassErpModifiedList {
		private Int64 nativeData;
	}

	/// <summary>
	/// ToString is not overridden, so calling it on a ClassImporter returns only the type's full
	/// name, "VeldaLor.ClassImporter", and never the stored 64-bit value.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ClassImporter {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ClassModifiedList {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ClassPrjTabDataFile {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ClassPrjTabImporter {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ClassStImpDefinitionFile {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ClassStImpStructureFile {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ClassStructureImporter {
		private Int64 nativeData;
	}

	/// <summary>
	/// Because the type is internal, only code in the same assembly can name ClassificationClass or
	/// any of its neighbours. A public method of a public type that used one in its signature would
	/// fail to compile with an inconsistent accessibility error.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ClassificationClass {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ClassificationParam {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ClickTab {
		private Int64 nativeData;
	}

	/// <summary>
	/// An array of ClusterDB stores the 8-byte values inline. A ClusterDB[10] therefore holds 80
	/// bytes of element data, all zero until each element is assigned.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ClusterDB {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ClusterDBConstants {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ColCells {
		private Int64 nativeData;
	}

	/// <summary>
	/// Any code inside namespace VeldaLor that writes the plain name Color gets this struct. A type
	/// declared in the enclosing namespace takes precedence over names brought in by a using
	/// directive, so System.Drawing.Color or the WPF Color must be written fully qualified in this
	/// namespace.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Color {
		/// <summary>
		/// No members are declared beyond this field. Code that expects the A, R, G or B properties
		/// of System.Drawing.Color will not compile against this plain name.
		/// </summary>
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Column {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ColumnExecProp {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ColumnFilter {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Columns {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ComApplication {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ComboBoxFull {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ComboBoxStatic {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct CommandCollection {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Config {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ConfigMgr {
		private Int64 nativeData;
	}

	/// <summary>
	/// Configuration is also a class name in System.Configuration. Even in a file inside VeldaLor
	/// that imports that namespace, the plain name still binds to this struct.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Configuration {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ConnectScope {
		private Int64 nativeData;
	}

	/// <summary>
	/// A file in namespace VeldaLor that imports System.ComponentModel still gets this struct for
	/// the plain name Container. The component container class must then be written
	/// System.ComponentModel.Container.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Container {
		private Int64 nativeData;
	}

	/// <summary>
	/// Inside namespace VeldaLor the plain name Control binds to this struct first. Code in this
	/// namespace that uses the Windows Forms or WPF control base class must qualify it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Control {
		/// <summary>
		/// This struct has no members, so calling Text, Controls or any other Windows Forms member
		/// on a variable declared with the plain name Control fails at compile time rather than at
		/// run time.
		/// </summary>
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ConversionPath {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct CryptoTools {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct CustomDialogBase {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct CustomValues {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DBElement {
		private Int64 nativeData;
	}

	/// <summary>
	/// Despite the name, DBElementIterator implements no interface and declares no MoveNext,
	/// Current or Reset. C# code cannot advance it or read from it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DBElementIterator {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DWInfo {
		private Int64 nativeData;
	}

	/// <summary>
	/// Inside namespace VeldaLor the plain name DateTime means this struct and not System.DateTime.
	/// The using System directive in this file does not change that, because a type in the
	/// enclosing namespace wins over imported ones. Calls such as DateTime.Now need the System
	/// prefix here.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DateTime {
		/// <summary>
		/// Both this struct and System.DateTime are 8 bytes, but no conversion exists in either
		/// direction. A System.DateTime value cannot be assigned to a variable of this DateTime,
		/// even with a cast.
		/// </summary>
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Dialog {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DialogBase {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DialogManager {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DllExecIO {
		private Int64 nativeData;
	}

	/// <summary>
	/// Structs cannot inherit, so DllIface, DllIfaceBase and the other DllIface types have no type
	/// relation to one another. A DllIface cannot be passed where a DllIfaceBase is expected.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DllIface {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DllIfaceBase {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DllIfaceCustomData {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DllIfaceFactory {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DllIfaceFmt {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DllIfaceFmtDesc {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DllIfaceFmtItem {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DllIfaceIOPair {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DllIfaceInFmtItem {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DllIfaceInfo {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DllIfaceInputFile {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DllIfaceOptPageList {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DllIfaceOutFmtItem {
		private Int64 nativeData;
	}

	/// <summary>
	/// DllOutfileList implements no IEnumerable and has no Count or indexer, so neither foreach nor
	/// LINQ can iterate it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DllOutfileList {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DocViewer {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DockViewArea {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DockViews {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DocumentListDialog {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DocumentWrapper {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DoubleSpinCtrl {
		private Int64 nativeData;
	}

	/// <summary>
	/// A plain EditBox always has a value, with default meaning zero. Code that must tell an unset
	/// value from a zeroed one can use EditBox? instead, which adds a separate has-value flag.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct EditBox {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct EditLine {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct EnvFunc {
		private Int64 nativeData;
	}

	/// <summary>
	/// Inside namespace VeldaLor the plain name Exception means this struct and not
	/// System.Exception. It is a struct, so it cannot be thrown or caught. A catch clause or a
	/// throw new Exception written in this namespace must name System.Exception explicitly, or it
	/// will not compile.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Exception {
		/// <summary>
		/// As a value type this Exception is never null. A check such as ex == null does not
		/// compile here, and default(Exception) is a zeroed struct rather than a missing object.
		/// </summary>
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ExcludedSubFolderItem {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ExportManager {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ExtRegExpr {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FEMeshLabel {
		private Int64 nativeData;
	}

	/// <summary>
	/// FakeApp and the other Fake types have the same 8-byte shape as every type here. Nothing in
	/// these declarations ties FakeApp to ComApplication or to any other type, and the compiler
	/// treats them as unrelated.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakeApp {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakeAssAssembly {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakeAssConnectionPoint {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakeAssMain {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakeAssNative {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakeAssNativeVariant {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakeAssPart {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakeAssRefConnectionPoint {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakeAssRefNative {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakeAssRefPart {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakeAssTableLine {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakeDlgMgr {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakeDocumentWrapper {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakeMainWindow {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakeMenu {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakePreview {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakePreviewWindow {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakeProcess {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakeProcessInfo {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakeView2D {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakeView3D {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakeViewIndexTree {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FakeViewTable {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct File3dHelper {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FileFolderBaseObj {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FileObj {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FileSystemObj {
		private Int64 nativeData;
	}

	/// <summary>
	/// Inside namespace VeldaLor the plain name Filter refers to this struct, ahead of any Filter
	/// type brought in by a using directive.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Filter {
		/// <summary>
		/// Structs are sealed, so this Filter cannot serve as a base class. It also declares no
		/// members, so any member access written against the plain name Filter in this namespace
		/// fails to compile.
		/// </summary>
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FolderObj {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FormatMgr {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ForwardingObserver {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Ftp {
		private Int64 nativeData;
	}

	/// <summary>
	/// GeomDatabase holds only an Int64 in sequential layout, which makes it blittable. When passed
	/// to native code through P/Invoke, it crosses as 8 raw bytes with no marshalling conversion.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct GeomDatabase {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct GeomDbPrjAlgo {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct GeomDbPrjAlgoSample {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct GeomDbPrjAlgos {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct GeomDbPrjSampleList {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct GeomDbPrjSampleRow {
		private Int64 nativeData;
	}

	/// <summary>
	/// Like the singular GeomDbPrjSampleRow, this plural type has a fixed managed size of 8 bytes.
	/// It contains no array or count field.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct GeomDbPrjSampleRows {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct GeomDbPrjSamples {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct GeomDbSampleData {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct GeomDbSearchResult {
		private Int64 nativeData;
	}

	/// <summary>
	/// GeomDbSearchResultSet has no reference fields, so it satisfies the unmanaged generic
	/// constraint. It can be used with stackalloc and pointers in unsafe code, where
	/// sizeof(GeomDbSearchResultSet) evaluates to 8.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct GeomDbSearchResultSet {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct GeomFolderToCache {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct GeomFoldersToCache {
		private Int64 nativeData;
	}

	/// <summary>
	/// Declared as a field of a class, a GeomImportCSVFile starts out zeroed when the containing
	/// object is allocated, without any constructor running for it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct GeomImportCSVFile {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct GeomImportClassImporterSimpleSettings {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct GeomImportClassImporterSimpleTask {
		private Int64 nativeData;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct GeomImportCleanUpSettings {
		private Int64 nativeData;
	}

	/// <summary>
	/// All types in this namespace are peers with identical layout. A type declared alongside this
	/// one keeps the same 8-byte shape only if it carries both attributes and the single Int64
	/// field.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct GeomImportCleanUpTask {
		private Int64 nativeData;
	}
}
