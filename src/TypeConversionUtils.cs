/*
 * Global registry of string conversions keyed by source and target type pair. Registering a pair
 * again replaces the earlier conversion; Supports checks for a pair, and Convert trims the input,
 * looks up the pair and runs it.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Rentadex.BelriTia.Revit
{
	public static class TypeConversionUtils
	{
		private static IDictionary<Tuple<Type, Type>, TypeConversion> conversions = null;

		static TypeConversionUtils()
		{
			conversions = new Dictionary<Tuple<Type, Type>, TypeConversion>();
		}

		public static void AddTypeConversion(TypeConversion conversion)
		{
			conversions[new Tuple<Type, Type>(conversion.SourceType, conversion.TargetType)] = conversion;
		}

		public static void AddTypeConversions(IEnumerable<TypeConversion> conversions)
		{
			foreach (TypeConversion conversion in conversions)
			{
				AddTypeConversion(conversion);
			}
		}

		public static bool Supports(Type sourceType, Type targetType)
		{
			return conversions.ContainsKey(new Tuple<Type, Type>(sourceType, targetType));
		}

		public static string Convert(Type sourceType, Type targetType, string value)
		{
			try
			{
				TypeConversion conversion = conversions[new Tuple<Type, Type>(sourceType, targetType)];
				return conversion.Convert(value.Trim());
			}
			catch (Exception exception)
			{
				// Any failure, including an unregistered pair or a null value, is rethrown as one
				// exception naming both types and the cause.
				throw new Exception(string.Format("Type Conversion From {0} To {1} Failed\n{2}", sourceType.Name, targetType.Name, exception.Message));
			}
		}
	}
}
