/*
 * Defines a barred-area description made of a class name, a transform and a parameter dictionary,
 * together with an abstract builder. A builder reports through Supports whether it handles a
 * description, and Construct makes a GenericForm in a Revit document from a member transform. A
 * static holder keeps a list of builders.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.XPath;
using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
    public class BarredAreaDesc {
        private string className;
        private Transform position;
        private IDictionary<string, object> parameters;

        public BarredAreaDesc(string _className, Transform _position) {
            className = _className;
            position = _position;
            parameters = new Dictionary<string, object>();
        }

        public string ClassName {
            get {
                return className;
            }
        }

        public Transform Position {
            get {
                return position;
            }
        }

        public IDictionary<string, object> Parameters {
            get {
                return parameters;
            }
        }
    }

    public abstract class BarredAreaBuilder {
        public abstract bool Supports(BarredAreaDesc desc);

        public abstract GenericForm Construct(Document document, Transform memberTransform, BarredAreaDesc desc);
    }

    public abstract class BarredAreaUtils {
        /// <summary>
        /// The list is private and static, so every user of the type shares one instance; the
        /// static constructor creates it empty before the type is first used.
        /// </summary>
        private static IList<BarredAreaBuilder> builders;

        static BarredAreaUtils() {
            builders = new List<BarredAreaBuilder>();
        }
    }
}
