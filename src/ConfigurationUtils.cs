using System;
using System.Globalization;
using Microsoft.Win32;

namespace Rentadex.BelriTia.Revit {
    public static unsafe partial class ConfigurationUtils {
        /// <summary>
        /// Get creation option requests a valid document meta representation object
        /// in order to get the underlying assoc tree. This function may not
        /// be called in wrapper level. It is used for C-API Client internals
        /// and may be reachable only from inside Revit during Initialize.
        /// Use GetXXXXCreationOption with actual sub type during the callback.
        /// </summary>
        public static int GetDocumentIntOption(mDocumentC* metaObject, string key) {
            // A missing key yields 0.
            return GetDocumentIntOption(metaObject, key, 0);
        }

        /// <summary>
        /// The default is passed as invariant text, so a missing key parses back to defaultValue.
        /// Any read or parse failure is rethrown wrapped, with the key and raw text in the message.
        /// </summary>
        public static int GetDocumentIntOption(mDocumentC* metaObject, string key, int defaultValue) {
            string value_ = null;
            Exception ex = null;
            // Starts empty, so the error message shows an empty value when the read itself fails.
            value_ = String.Empty;
            try {
                value_ = GetStringCreationOption(metaObject, key, defaultValue.ToString(CultureInfo.InvariantCulture));
                return Int32.Parse(value_, CultureInfo.InvariantCulture);
            } catch (Exception e) {
                ex = e;
                throw new Exception(String.Format("CreationOption Error. \nKey: {0}, \nType: System.Int32, \nValue: {1}", key, value_), ex);
            }
        }
    }
} // namespace
