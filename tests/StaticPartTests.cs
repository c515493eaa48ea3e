/*
 * Checks static and parametric part building against a Revit family document: each test opens a
 * part on a fresh document, adds elements in committed transactions, then drives the context or
 * part and asserts on the document's elements, error counts and stored parameter values. Static
 * tests follow the order NewPart, AddBody or AddElement, Merge, then DestroyCurrentPart. Failure
 * tests commit through the part's preprocessor and read back both the transaction status and the
 * part's error count. Parametric tests create family types and parameters in separate
 * transactions, so the order of those calls decides which types receive a value.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Xunit;

namespace Rentadex.BelriTia.Revit.Tests
{
	/// <summary>
	/// Static parts as a static builder drives them: bodies go into the context's part, Merge
	/// combines them in transactions of their own, whose failures the part's preprocessor judges.
	/// </summary>
	public class StaticPartTests
	{
		/// <summary>
		/// xUnit builds a new class instance per test, so every test starts with its own empty
		/// document.
		/// </summary>
		private readonly Document document = new Document(new Autodesk.Revit.ApplicationServices.Application(), "part.rfa", true);

		/// <summary>
		/// Commits the element in its own transaction before the context sees it, and returns the
		/// same object so it can be declared and added in one expression.
		/// </summary>
		private T Add<T>(T element) where T : Element
		{
			using (Transaction t = new Transaction(document, "add"))
			{
				t.Start();
				document.AddElement(element);
				t.Commit();
			}
			return element;
		}

		private StaticDocumentContext NewContext()
		{
			StaticDocumentContext context = new StaticDocumentContext { ContentDocument = document };
			// Opens a part at once, so the static tests have a current part to add bodies to,
			// merge or destroy.
			context.NewPart();
			return context;
		}

		/// <summary>
		/// Adds a form and posts one failure in a transaction judged by the part's preprocessor.
		/// </summary>
		private TransactionStatus CommitWithFailure(StaticPartData part, FailureSeverity severity, FailureDefinitionId id)
		{
			// Commit's status shows whether the preprocessor let the posted failure through or
			// rolled the whole insert back.
			Transaction t = TransactionUtils.CreateClearOnRollbackTransaction("insert", document, new StaticPartDataFailuresPreprocessor(part));
			t.Start();
			document.AddElement(new GenericForm());
			document.PostFailure(new FailureMessage(id) { Severity = severity, Description = "failed" });
			return t.Commit();
		}

		[Fact]
		public void Preprocessor_WarningsOnlyCommit_ErrorRollsBackAndCounts()
		{
			StaticPartData part = new StaticPartData(NewContext(), document);
			FailureDefinitionId other = new FailureDefinitionId(Guid.NewGuid());
			Assert.Equal(TransactionStatus.Committed, CommitWithFailure(part, FailureSeverity.Warning, other));
			Assert.Equal(0, part.Errors);

			// The error rolls back and is counted, and the single element left is the form from
			// the earlier warning commit, so the rolled-back form was removed.
			Assert.Equal(TransactionStatus.RolledBack, CommitWithFailure(part, FailureSeverity.Error, other));
			Assert.Equal(1, part.Errors);
			Assert.Single(document.Elements);
		}

		[Fact]
		public void Preprocessor_DisjointJoinErrors_RollBackUnrecorded()
		{
			StaticPartData part = new StaticPartData(NewContext(), document);
			// Both disjoint-join ids still roll back, yet the error count stays at zero; the empty
			// document shows neither form survived.
			Assert.Equal(TransactionStatus.RolledBack, CommitWithFailure(part, FailureSeverity.Error, BuiltInFailures.JoinElementsFailures.JoiningDisjoint));
			Assert.Equal(TransactionStatus.RolledBack, CommitWithFailure(part, FailureSeverity.Error, BuiltInFailures.JoinElementsFailures.JoiningDisjointWarn));
			Assert.Equal(0, part.Errors);
			Assert.Empty(document.Elements);
		}

		[Fact]
		public void Merge_VoidCutsOnlySolidsQueuedBeforeIt()
		{
			StaticDocumentContext context = NewContext();
			// The void sits between two solids, so the test can tell whether it cuts only solids
			// queued before it.
			GenericForm first = Add(new GenericForm()), cut = Add(new GenericForm { IsSolid = false }), second = Add(new GenericForm());
			context.AddBody(first);
			context.AddBody(cut);
			context.AddBody(second);
			context.Merge();

			GeomCombination combination = Assert.Single(document.Elements.OfType<GeomCombination>());
			// The combination holds first and cut only; second, queued after the void, is left
			// out.
			Assert.Equal(new Element[] { first, cut }, combination.AllMembers.Cast<Element>());
			Assert.Equal(0, context.Errors);
		}

		[Fact]
		public void Destroy_DeletesEverythingAndResetsErrors()
		{
			StaticDocumentContext context = NewContext();
			context.AddBody(Add(new GenericForm()));
			context.AddBody(Add(new GenericForm { IsSolid = false }));
			// A plain element, a solid, a void and the combination Merge makes must all disappear
			// on destroy.
			context.AddElement(Add(new Element()));
			context.Merge();
			context.AddError();
			Assert.Equal(1, context.Errors);

			context.DestroyCurrentPart();
			Assert.Empty(document.Elements);
			Assert.Equal(0, context.Errors);
		}

		[Fact]
		public void VisibilityMask_ClearsOneBitPerHiddenLevel()
		{
			// Each hidden level clears one bit of 65535: first 32768, second 16384, third 8192;
			// all three hidden gives 65535 - 57344 = 8191.
			Assert.Equal(65535, new Visibility().Mask());
			Assert.Equal(32767, new Visibility(false, true, true).Mask());
			Assert.Equal(49151, new Visibility(true, false, true).Mask());
			Assert.Equal(57343, new Visibility(true, true, false).Mask());
			Assert.Equal(8191, new Visibility(false, false, false).Mask());
			// Hiding the first and third levels leaves only medium shown, so the middle argument
			// maps to medium.
			FamilyElementVisibility native = new Visibility(false, true, false).Native();
			Assert.False(native.IsShownInFine || native.IsShownInCoarse);
			Assert.True(native.IsShownInMedium);
		}

		private ParametricPart NewParametricPart(out ParametricPartInstance instance)
		{
			ParametricPart part = new ParametricPart { RevitDocument = document };
			instance = part.NewInstance();
			// Assignments go to the type named "B", which the tests create later.
			instance.Symbol = "B";
			return part;
		}

		private T InTransaction<T>(Func<T> action)
		{
			using (Transaction t = new Transaction(document, "part"))
			{
				t.Start();
				T result = action();
				t.Commit();
				return result;
			}
		}

		[Fact]
		public void ParametricPart_LinearStartsAt100_NegativeAngleGetsFullTurn()
		{
			ParametricPart part = NewParametricPart(out ParametricPartInstance instance);
			FamilyType a = InTransaction(() => document.FamilyManager.NewType("A"));
			FamilyParameter length = InTransaction(() => part.AddLinearControlParameter("L"));
			FamilyParameter angle = InTransaction(() => part.AddAngularControlParameter("W"));
			FamilyType b = InTransaction(() => document.FamilyManager.NewType("B"));
			// Type A existed before L was added and holds 100.
			Assert.Equal(100.0, a.AsDouble(length));

			// -π/2 is stored as -π/2 + 2π = 1.5π, and only on type B; type A has no angle value.
			InTransaction(() => { part.AssignAngularControlParameter(instance, "W", -Math.PI / 2); return 0; });
			Assert.Equal(1.5 * Math.PI, b.AsDouble(angle));
			Assert.Null(a.AsDouble(angle));
			// A positive value is stored unchanged.
			InTransaction(() => { part.AssignAngularControlParameter(instance, "W", 45); return 0; });
			Assert.Equal(45.0, b.AsDouble(angle));
			// The added parameter is kept in ControlParameters under its name.
			Assert.Same(part.ControlParameters["W"], angle);
		}

		[Fact]
		public void ParametricPart_BooleanStoredAsOneOrZero()
		{
			ParametricPart part = NewParametricPart(out ParametricPartInstance instance);
			FamilyType b = InTransaction(() => document.FamilyManager.NewType("B"));
			FamilyParameter flag = InTransaction(() => part.AddBooleanControlParameter("F"));
			InTransaction(() => { part.AssignBooleanControlParameter(instance, "F", true); return 0; });
			// The boolean is read back as an integer, 1 for true and 0 for false.
			Assert.Equal(1, b.AsInteger(flag));
			InTransaction(() => { part.AssignBooleanControlParameter(instance, "F", false); return 0; });
			Assert.Equal(0, b.AsInteger(flag));
		}
	}
}
