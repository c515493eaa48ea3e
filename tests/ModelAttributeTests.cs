/*
 * Checks attribute proxies, material value setters and a part option helper. Each test instance
 * creates a fresh Application, a ScriptingRootProxy built inside an API context, and a document
 * "project.rvt"; Dispose releases the root. Material tests create a material with a length
 * parameter and a text parameter in one transaction, and change values only through InTransaction,
 * so each change has a started transaction around it. Numeric text goes through
 * MaterialInternalUnitsValueConverter first, which takes a DUT_ unit name, and the setters then
 * receive the converted text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace Rentadex.BelriTia.Revit.Tests
{
	/// <summary>
	/// Attribute proxies on the scripting root, material value setters with the unit converter, and
	/// the creation options of a meta part.
	/// </summary>
	public class ModelAttributeTests : IDisposable
	{
		private readonly Autodesk.Revit.ApplicationServices.Application application = new Autodesk.Revit.ApplicationServices.Application();
		private readonly ScriptingRootProxy root;
		private readonly Document document;

		public ModelAttributeTests()
		{
			using (UIApplication.EnterApiContext())
			{
				// The root is built inside an API context, which the using closes again before any
				// test runs.
				root = new ScriptingRootProxy(new UIControlledApplication(new UIApplication(application)));
			}
			document = new Document(application, "project.rvt", false);
		}

		public void Dispose()
		{
			root.Dispose();
		}

		[Fact]
		public void FamilyProxies_AreConstantReadOnly_SortedByName()
		{
			Family family = new Family { FamilyCategory = new Category("Rohrformteile", BuiltInCategory.OST_PlumbingFixtures) };
			AttributeProxy category = new FamilyCategoryParameterProxy(root, document, family);
			AttributeProxy partType = new FamilyPartTypeParameterProxy(root, document, family);

			Assert.Equal("Rohrformteile", category.GetValue());
			Assert.True(category.IsReadOnly());
			Assert.Equal((int)AttributeProxy.AttributeClasses.Constant, category.GetAttributeClass());
			// Setting a value on a read-only proxy throws a plain Exception with exactly this
			// message.
			Assert.Equal("Cannot change ReadOnly parameter", Assert.Throws<Exception>(() => category.SetValue("Rohre")).Message);
			Assert.Throws<Exception>(() => partType.SetValue("Normal"));

			List<AttributeProxy> sorted = new List<AttributeProxy> { partType, category };
			// The list starts out of order, so the assertion shows that Sort, through
			// AttributeProxy's comparison, reorders it.
			sorted.Sort();
			Assert.Equal(new[] { category, partType }, sorted);
		}

		[Fact]
		public void PartTypeProxy_NamesKnownTypes_DigitsForUnknown_UndefinedWithoutParameter()
		{
			Family family = new Family();
			AttributeProxy proxy = new FamilyPartTypeParameterProxy(root, document, family);
			// A family without a part-type parameter reads "Undefined".
			Assert.Equal("Undefined", proxy.GetValue());

			// The proxy reads the parameter marked FAMILY_CONTENT_PART_TYPE. A PartType member
			// gives its name, and 99, which is not a member, gives its digits.
			Parameter partType = family.AddParameter(new InternalDefinition("Part Type", ParameterType.Integer) { BuiltInParameter = BuiltInParameter.FAMILY_CONTENT_PART_TYPE });
			partType.Set((int)PartType.Normal);
			Assert.Equal("Normal", proxy.GetValue());
			partType.Set(99);
			Assert.Equal("99", proxy.GetValue());
		}

		private Material NewMaterial()
		{
			using (Transaction t = new Transaction(document, "material"))
			{
				t.Start();
				// Material.Create returns an ElementId, so GetElement is needed to get the
				// Material itself.
				Material material = (Material)document.GetElement(Material.Create(document, "Stahl"));
				material.AddParameter(new InternalDefinition("Wandstärke", ParameterType.Length));
				material.AddParameter(new InternalDefinition("Hersteller", ParameterType.Text));
				t.Commit();
				return material;
			}
		}

		private void InTransaction(Action action)
		{
			using (Transaction t = new Transaction(document, "set"))
			{
				t.Start();
				action();
				t.Commit();
			}
		}

		[Fact]
		public void ParameterSetter_TakesConvertedNumbersAndText()
		{
			Material material = NewMaterial();
			MaterialContext context = new MaterialContext(material);
			// Millimetres go to feet, Revit's internal length unit: 152.4 / 304.8 = 0.5.
			string internalValue = new MaterialInternalUnitsValueConverter("DUT_MILLIMETERS").Convert(document, "152.4");
			// Comparing to 12 decimal places tolerates floating-point rounding in the division.
			Assert.Equal(0.5, double.Parse(internalValue, CultureInfo.InvariantCulture), 12);

			InTransaction(() => new MaterialParameterValueSetter("Wandstärke").SetValue(context, internalValue));
			InTransaction(() => new MaterialParameterValueSetter("Hersteller").SetValue(context, "Rentadex"));
			Assert.Equal(0.5, material.LookupParameter("Wandstärke").AsDouble(), 12);
			Assert.Equal("Rentadex", material.LookupParameter("Hersteller").AsString());
		}

		[Fact]
		public void Converter_UnknownUnitOrNoNumber_Throws()
		{
			// A unit name that is not a DUT_ name is rejected with ArgumentException.
			Assert.Throws<ArgumentException>(() => new MaterialInternalUnitsValueConverter("Millimeter").Convert(document, "1"));
			// The number is read with a '.' decimal point, so the comma in "1,5" gives a
			// FormatException.
			Assert.Throws<FormatException>(() => new MaterialInternalUnitsValueConverter("DUT_METERS").Convert(document, "1,5 m"));
			// Decimal feet are already the internal unit, so the text comes back unchanged.
			Assert.Equal("1", new MaterialInternalUnitsValueConverter("DUT_DECIMAL_FEET").Convert(document, "1"));
		}

		[Fact]
		public void AssetSetters_StoreTheChangedAssetOnItsPropertySet()
		{
			Material material = NewMaterial();
			PropertySetElement thermal = null, structural = null;
			InTransaction(() =>
			{
				thermal = PropertySetElement.Create(document, new ThermalAsset("Stahl", ThermalMaterialType.Solid));
				structural = PropertySetElement.Create(document, new StructuralAsset("Stahl", StructuralAssetClass.Metal));
			});
			// The context carries both property sets, so each asset setter can find its own asset.
			MaterialContext context = new MaterialContext(material, structural, thermal);

			InTransaction(() => new MaterialThermalAssetParameterValueSetter("ThermalConductivity").SetValue(context, "50.2"));
			InTransaction(() => new MaterialPhysicalAssetParameterValueSetter("Density").SetValue(context, "7850"));
			InTransaction(() => new MaterialPropertyValueSetter("Transparency").SetValue(context, "30"));
			// The values are read back from the property set elements after commit, which shows
			// the changed assets were stored on them and not only changed in memory.
			Assert.Equal(50.2, thermal.GetThermalAsset().ThermalConductivity);
			Assert.Equal(7850.0, structural.GetStructuralAsset().Density);
			// Transparency is given as text and lands on the material as the integer 30.
			Assert.Equal(30, material.Transparency);
		}

		[Fact]
		public unsafe void ParamPartIntOption_WithoutCreationOptions_GivesTheDefault()
		{
			// With a null part pointer the helper returns the given default, or 0 when no default
			// is passed.
			Assert.Equal(7, ConfigurationUtils.GetParamPartIntOption((m3dParamPartC*)null, "LOD", 7));
			Assert.Equal(0, ConfigurationUtils.GetParamPartIntOption((m3dParamPartC*)null, "LOD"));
		}
	}
}
