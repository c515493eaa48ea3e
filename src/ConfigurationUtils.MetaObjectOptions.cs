using System;
using System.Globalization;
using Microsoft.Win32;

namespace Rentadex.BelriTia.Revit {
	/// <summary>
	/// Utility class for several query operations on configuration items
	/// </summary>
	public static unsafe partial class ConfigurationUtils {
        /// <summary>
        /// A missing key yields 0.
        /// </summary>
        public static int GetDocument2dIntOption(m2dDocumentC* metaObject, string key) {
            return GetDocument2dIntOption(metaObject, key, 0);
        }

		/// <summary>
		/// Get creation option requests a valid Part meta representation object
		/// in order to get the sub type and underlying assoc tree. This function may not
		/// be called in wrapper level. It is used for C-API Client internals
		/// and may be reachable only from inside Revit during Initialize.
		/// Use GetXXXXCreationOption with actual sub type during the callback.
		/// </summary>
		public static string GetParamPartStringOption(m3dParamPartC* metaObject, string key) {
            // The part pointer is reinterpreted as a model pointer. A missing key yields an empty
            // string.
            return GetStringCreationOption(((m3dParamModelC*)(metaObject)), key, String.Empty);
		}

		public static string GetParamModelStringOption(m3dParamModelC* metaObject, string key) {
            return GetStringCreationOption(metaObject, key, String.Empty);
		}

        public static int GetParamPartIntOption(m3dParamPartC* metaObject, string key) {
            return GetParamPartIntOption(metaObject, key, 0);
        }

        /// <summary>
        /// Same parse rule as GetDocumentIntOption. Text such as "1.5" or "" throws an Exception
        /// naming the key and the raw value.
        /// </summary>
        public static int GetParamPartIntOption(m3dParamPartC* metaObject, string key, int defaultValue) {
            return ParseIntOption(key, () => GetStringCreationOption(((m3dParamModelC*)(metaObject)), key, defaultValue.ToString(CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// The instance pointer is reinterpreted as a model instance pointer. A missing key yields
		/// an empty string.
		/// </summary>
		public static string GetParamPartInstanceStringOption(m3dParamPartInstanceC* metaObject, string key) {
            return GetStringCreationOption(((m3dParamModelInstanceC*)(metaObject)), key, String.Empty);
		}

        /// <summary>
        /// Each two-argument overload here defaults to 0.
        /// </summary>
        public static int GetAsmIntOption(Assembly3d* metaObject, string key) {
            return GetAsmIntOption(metaObject, key, 0);
        }

        public static int GetPartIntOption(m3dPartC* metaObject, string key) {
            return GetPartIntOption(metaObject, key, 0);
        }

        public static int GetDocument3dIntOption(m3dDocumentC* metaObject, string key) {
            return GetDocument3dIntOption(metaObject, key, 0);
        }

        /// <summary>
        /// Same parse rule as GetParamPartIntOption.
        /// </summary>
        public static int GetDocument2dIntOption(m2dDocumentC* metaObject, string key, int defaultValue) {
            return ParseIntOption(key, () => GetStringCreationOption(metaObject, key, defaultValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static int GetAsmIntOption(Assembly3d* metaObject, string key, int defaultValue) {
            return ParseIntOption(key, () => GetStringCreationOption(metaObject, key, defaultValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static int GetPartIntOption(m3dPartC* metaObject, string key, int defaultValue) {
            return ParseIntOption(key, () => GetStringCreationOption(metaObject, key, defaultValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static int GetDocument3dIntOption(m3dDocumentC* metaObject, string key, int defaultValue) {
            return ParseIntOption(key, () => GetStringCreationOption(metaObject, key, defaultValue.ToString(CultureInfo.InvariantCulture)));
        }

        private static int ParseIntOption(string key, Func<string> read) {
			// Starts empty, so the error message shows an empty value when the read itself fails.
			string value_ = String.Empty;
			try {
                value_ = read();
				return Int32.Parse(value_, CultureInfo.InvariantCulture);
			} catch (Exception e) {
				throw new Exception(String.Format("CreationOption Error. \nKey: {0}, \nType: System.Int32, \nValue: {1}", key, value_), e);
			}
        }
	}
} // namespace
