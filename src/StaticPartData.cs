/*
 * Collects the Revit elements of one part and combines them in its document. Primitives are
 * queued; Merge sorts them into solids and voids and cuts every void from each combination formed
 * so far, each combine in its own transaction. Failures raise Errors instead of throwing. Destroy
 * deletes every gathered element, one transaction each, and resets the object for reuse.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
	public class StaticPartData
	{
		private StaticDocumentContext context;
		private Document document;
		private Material material;
		private Queue<GenericForm> primitives;
		private List<Element> imports;
		private List<CombinableElement> combinations;
		private List<GenericForm> positives;
		private List<GenericForm> negatives;
		private Group group;
		private int errors;

		public StaticPartData(StaticDocumentContext _context, Document _document)
		{
			context = _context;
			document = _document;
			material = null;
			primitives = new Queue<GenericForm>();
			imports = new List<Element>();
			combinations = new List<CombinableElement>();
			positives = new List<GenericForm>();
			negatives = new List<GenericForm>();
			errors = 0;
		}

		public StaticDocumentContext Context { get { return context; } }
		public Material SolidMaterial
		{
			get
			{
				return material;
			}
			set
			{
				material = value;
			}
		}
		public int Errors { get { return errors; } }

		public void AddPrimitive(GenericForm body)
		{
			primitives.Enqueue(body);
		}

		public void AddImport(Element element)
		{
			imports.Add(element);
		}

		public void Merge()
		{
			MergeAllPrimitives();
		}

		private void MergeAllPrimitives()
		{
			// Order matters: a void only cuts solids dequeued before it, so for S1, V1, S2, S1
			// becomes S1 cut by V1 while S2 stays whole.
			while (primitives.Count > 0)
			{
				GenericForm primitive = primitives.Dequeue();
				if (primitive.IsSolid)
				{
					positives.Add(primitive);
					combinations.Add(primitive);
				}
				else
				{
					negatives.Add(primitive);
					// A failed combine leaves that entry as it was, so the void is simply not
					// applied to it.
					for (int i = 0; i < combinations.Count; i++)
					{
						CombinableElement newPrimitive = MergeTwoPrimitives(combinations[i], primitive);
						if (newPrimitive != null)
						{
							combinations[i] = newPrimitive;
						}
					}
				}
			};
		}

		private CombinableElement MergeTwoPrimitives(CombinableElement first, CombinableElement second)
		{
			Transaction transaction = TransactionUtils.CreateClearOnRollbackTransaction("MergeTwoPrimitives", document, new StaticPartDataFailuresPreprocessor(this));

			try
			{
				transaction.Start();
				CombinableElementArray elementArray = document.Application.Create.NewCombinableElementArray();
				elementArray.Append(first);
				elementArray.Append(second);
				GeomCombination result = document.CombineElements(elementArray);
				// A combination is returned only when the commit reports Committed; other statuses
				// give null without counting an error here.
				if (transaction.Commit() == TransactionStatus.Committed)
				{
					return result;
				}
			}
			catch (System.Exception exception)
			{
				// An exception rolls back, counts one error and gives null.
				transaction.RollBack();
				errors++;
			}

			return null;
		}

		public void Destroy()
		{
			if (group != null)
			{
				DestroyElement(group);
			}
			// A solid not yet cut sits in both combinations and positives; once deleted it no
			// longer passes IsValidObject, so the second pass skips it.
			foreach (CombinableElement primitive in combinations)
			{
				DestroyElement(primitive);
			}
			foreach (GenericForm primitive in negatives)
			{
				DestroyElement(primitive);
			}
			foreach (GenericForm primitive in positives)
			{
				DestroyElement(primitive);
			}
			foreach (GenericForm primitive in primitives)
			{
				DestroyElement(primitive);
			}
			foreach (Element element in imports)
			{
				DestroyElement(element);
			}
			group = null;
			combinations.Clear();
			positives.Clear();
			negatives.Clear();
			primitives.Clear();
			imports.Clear();
			// Errors are reset as well, so the count covers only work since the last Destroy.
			errors = 0;
		}

		private void DestroyElement(Element element)
		{
			if (element.IsValidObject)
			{
				Transaction transaction = TransactionUtils.CreateClearOnRollbackTransaction("DestroyElement", document, new StaticPartDataFailuresPreprocessor(this));

				try
				{
					transaction.Start();
					document.Delete(element.Id);
					transaction.Commit();
				}
				catch (System.Exception exception)
				{
					// A delete that fails is rolled back and not counted as an error.
					transaction.RollBack();
				}
			}
		}

		public void AddError()
		{
			errors++;
		}

		/// <summary>
		/// Counts like AddError(); the failure text is not kept.
		/// </summary>
		public void AddError(string message)
		{
			errors++;
		}
	}
}
