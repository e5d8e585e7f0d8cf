/*
 * Holds support types for XML-backed adapters and several behavior attributes.
 * DefaultXmlReferenceFormat writes a node's identity and its reference to another node as
 * invariant-culture integers in two attributes, and reads them back with a parse that reports
 * failure instead of throwing. The behavior attributes hook into the adapter at set points.
 * KeySubstitutionAttribute rewrites the key, and NewGuidAttribute fills an empty Guid on read and
 * stores it back. MemberwiseEqualityHashCodeStrategy registers itself on each adapter it
 * initializes and compares or hashes adapters by their property values. The virtual interfaces
 * describe objects that become real on demand and notify sites when they do.
 */
namespace Castle.Components.DictionaryAdapter.Xml
{
    [System.Flags]
    public enum CursorFlags
    {
        /// <summary>
        /// AllNodes names Elements and Attributes before they are declared, which C# allows, so
        /// AllNodes is 3. Flags combine by OR: Elements | Multiple | Mutable is 13.
        /// </summary>
        AllNodes = Elements | Attributes,
        Attributes = 2,
        Elements = 1,
        Multiple = 4,
        Mutable = 8,
        None = 0
    }
}

namespace Castle.Components.DictionaryAdapter.Xml
{
    public sealed partial class DefaultXmlReferenceFormat :
        Castle.Components.DictionaryAdapter.Xml.IXmlReferenceFormat
    {
        #region Fields

        /// <summary>
        /// Assigned in the static constructor. Every caller shares this single instance, whose
        /// state is only static readonly values.
        /// </summary>
        public static readonly Castle.Components.DictionaryAdapter.Xml.DefaultXmlReferenceFormat Instance;
        private const System.Globalization.NumberStyles IntegerStyle = System.Globalization.NumberStyles.Integer;
        private static readonly System.IFormatProvider Culture;

        #endregion

        /// <summary>
        /// The attributes that carry a node's identity and its reference to another node.
        /// </summary>
        private static readonly XmlName IdName = new XmlName("id", "urn:sydavan:xml-reference");
        /// <summary>
        /// Static field initializers run in textual order before the static constructor body, so
        /// both names exist before Instance is created.
        /// </summary>
        private static readonly XmlName RefName = new XmlName("ref", "urn:sydavan:xml-reference");

        static DefaultXmlReferenceFormat()
        {
            Culture = System.Globalization.CultureInfo.InvariantCulture;
            Instance = new DefaultXmlReferenceFormat();
        }

        public bool TryGetIdentity(IXmlNode node, out int id)
        {
            return TryGetInt(node, IdName, out id);
        }

        public bool TryGetReference(IXmlNode node, out int id)
        {
            return TryGetInt(node, RefName, out id);
        }

        /// <summary>
        /// Invariant culture keeps the written form stable across machines: -5 is always written as
        /// "-5", with no locale-specific sign or digit grouping.
        /// </summary>
        public void SetIdentity(IXmlNode node, int id)
        {
            node.SetAttribute(IdName, id.ToString(Culture));
        }

        public void SetReference(IXmlNode node, int id)
        {
            node.SetAttribute(RefName, id.ToString(Culture));
        }

        public void ClearIdentity(IXmlNode node)
        {
            // Clearing uses the same SetAttribute call as setting, with a null value in place of
            // the text.
            node.SetAttribute(IdName, null);
        }

        public void ClearReference(IXmlNode node)
        {
            node.SetAttribute(RefName, null);
        }

        private static bool TryGetInt(IXmlNode node, XmlName name, out int value)
        {
            string text = node.GetAttribute(name);
            value = 0;
            // value is set to 0 first so that a missing attribute also reports 0 along with false.
            // NumberStyles.Integer allows surrounding white space and a leading sign, so " -7 "
            // gives -7. "1.5" or "99999999999" (beyond Int32) returns false with 0.
            return text != null && int.TryParse(text, IntegerStyle, Culture, out value);
        }
    }
}

namespace Castle.Components.DictionaryAdapter.Xml
{
    public static class DictionaryAdapterExtensions
    {
        #region Fields

        private const string XmlAccessorKey = "XmlAccessor";
        private const string XmlMetaKey = "XmlMeta";
        private const string XmlTypeKey = "XmlType";

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    [System.AttributeUsage(System.AttributeTargets.Property | System.AttributeTargets.Interface, AllowMultiple = true, Inherited = true)]
    public partial class KeySubstitutionAttribute :
        Castle.Components.DictionaryAdapter.DictionaryBehaviorAttribute,
        Castle.Components.DictionaryAdapter.IDictionaryKeyBuilder,
        Castle.Components.DictionaryAdapter.IDictionaryBehavior
    {
        #region Fields

        private readonly string oldValue;
        private readonly string newValue;

        #endregion

        public KeySubstitutionAttribute(string oldValue, string newValue)
        {
            this.oldValue = oldValue;
            this.newValue = newValue;
        }

        /// <summary>
        /// The key with every occurrence of oldValue replaced by newValue.
        /// </summary>
        public string GetKey(IDictionaryAdapter dictionaryAdapter, string key, PropertyDescriptor property)
        {
            // With AllowMultiple, a property or interface can carry several substitutions.
            // Example: key "Order_Id" with ("_", ".") gives "Order.Id". string.Replace throws for
            // a null or empty oldValue, and a null newValue removes the matches.
            return key.Replace(oldValue, newValue);
        }

        IDictionaryBehavior IDictionaryBehavior.Copy()
        {
            // The only state is two readonly strings, so every adapter shares this one instance.
            return this;
        }
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public partial class MemberwiseEqualityHashCodeStrategy :
        Castle.Components.DictionaryAdapter.DictionaryBehaviorAttribute,
        Castle.Components.DictionaryAdapter.IDictionaryEqualityHashCodeStrategy,
        Castle.Components.DictionaryAdapter.IDictionaryInitializer,
        Castle.Components.DictionaryAdapter.IDictionaryBehavior,
        System.Collections.Generic.IEqualityComparer<Castle.Components.DictionaryAdapter.IDictionaryAdapter>
    {
        #region Inner Types

        internal class MemberwiseVisitor :
            Castle.Components.DictionaryAdapter.AbstractDictionaryAdapterVisitor
        {
            #region Fields

            /// <summary>
            /// Holds the running hash between VisitProperty calls. This is why GetHashCode creates
            /// a new visitor for each call instead of sharing one.
            /// </summary>
            private int hashCode;

            #endregion

            /// <summary>
            /// Combines the hash codes of the adapter's property values, in property order.
            /// </summary>
            public int CalculateHashCode(IDictionaryAdapter dictionaryAdapter)
            {
                // Each property value is folded in as hash = hash * 13 + valueHash, starting from
                // 27, with overflow wrapping under unchecked. Example: values hashing to 5 and
                // then null give 27*13+5 = 356, then 356*13+0 = 4628.
                hashCode = 27;
                VisitDictionaryAdapter(dictionaryAdapter, null);
                return hashCode;
            }

            protected override void VisitProperty(IDictionaryAdapter dictionaryAdapter, PropertyDescriptor property, object state)
            {
                object value = dictionaryAdapter.GetProperty(property.PropertyName, true);
                hashCode = unchecked(hashCode * 13 + (value == null ? 0 : value.GetHashCode()));
            }

            /// <summary>
            /// Nested adapters and collections are not walked into. Their value's own GetHashCode
            /// is used as if they were plain properties.
            /// </summary>
            protected override void VisitInterface(IDictionaryAdapter dictionaryAdapter, PropertyDescriptor property, object state)
            {
                VisitProperty(dictionaryAdapter, property, state);
            }

            protected override void VisitCollection(IDictionaryAdapter dictionaryAdapter, PropertyDescriptor property, System.Type collectionItemType, object state)
            {
                VisitProperty(dictionaryAdapter, property, state);
            }
        }

        #endregion

        /// <summary>
        /// Two adapters are equal when they adapt the same interface and every property value is
        /// equal.
        /// </summary>
        public bool Equals(IDictionaryAdapter adapter1, IDictionaryAdapter adapter2)
        {
            if (ReferenceEquals(adapter1, adapter2))
                return true;
            // Both null is already caught by ReferenceEquals above. A single null, or adapters of
            // different interface types, are never equal.
            if (adapter1 == null || adapter2 == null || adapter1.Meta.Type != adapter2.Meta.Type)
                return false;
            // Only adapter1's properties are enumerated. Because the types match, both adapters
            // share the same property set.
            foreach (PropertyDescriptor property in adapter1.This.Properties.Values)
            {
                // object.Equals treats two nulls as equal and otherwise calls the first value's
                // Equals. Like the hash, it reads values through GetProperty with the same true
                // argument.
                if (!object.Equals(adapter1.GetProperty(property.PropertyName, true), adapter2.GetProperty(property.PropertyName, true)))
                    return false;
            }
            return true;
        }

        public bool GetHashCode(IDictionaryAdapter adapter, out int hashCode)
        {
            hashCode = new MemberwiseVisitor().CalculateHashCode(adapter);
            return true;
        }

        /// <summary>
        /// This overload lets the strategy act as an IEqualityComparer&lt;IDictionaryAdapter&gt;,
        /// for example as the comparer of a Dictionary or HashSet keyed by adapters.
        /// </summary>
        public int GetHashCode(IDictionaryAdapter adapter)
        {
            int hashCode;
            GetHashCode(adapter, out hashCode);
            return hashCode;
        }

        /// <summary>
        /// The adapter's own EqualityHashCodeStrategy slot takes only the package's interface, so
        /// the strategy is kept in the instance's ExtendedProperties under this interface's type.
        /// </summary>
        public void Initialize(IDictionaryAdapter dictionaryAdapter, object[] behaviors)
        {
            dictionaryAdapter.This.ExtendedProperties[typeof(IDictionaryEqualityHashCodeStrategy)] = this;
        }

        IDictionaryBehavior IDictionaryBehavior.Copy()
        {
            return this;
        }
    }
}

namespace Castle.Components.DictionaryAdapter
{
    [System.AttributeUsage(System.AttributeTargets.Property | System.AttributeTargets.Interface, AllowMultiple = false)]
    public partial class NewGuidAttribute :
        Castle.Components.DictionaryAdapter.DictionaryBehaviorAttribute,
        Castle.Components.DictionaryAdapter.IDictionaryPropertyGetter,
        Castle.Components.DictionaryAdapter.IDictionaryBehavior
    {
        #region Fields

        /// <summary>
        /// Never assigned, so it holds default(Guid). The Equals test below can only match a stored
        /// value that is a boxed Guid.
        /// </summary>
        private static readonly System.Guid emptyGuid;

        #endregion

        /// <summary>
        /// A missing or empty Guid is replaced by a new one, which is stored back through the
        /// property so later reads return the same value.
        /// </summary>
        public object GetPropertyValue(IDictionaryAdapter dictionaryAdapter, string key, object storedValue, PropertyDescriptor property, bool ifExists)
        {
            if (storedValue == null || storedValue.Equals(emptyGuid))
            {
                storedValue = System.Guid.NewGuid();
                // storedValue is passed by ref, so if the setter chain replaces it, that replaced
                // value is what the getter returns. Writing through the property, rather than into
                // the dictionary directly, runs the property's other setter behaviors.
                property.SetPropertyValue(dictionaryAdapter, key, ref storedValue, dictionaryAdapter.This.Descriptor);
            }
            return storedValue;
        }

        IDictionaryBehavior IDictionaryBehavior.Copy()
        {
            return this;
        }
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public interface IVirtual
    {
        #region Properties

        bool IsReal { get; }

        #endregion

        #region Methods

        void Realize();

        #endregion

        #region Events

        event System.EventHandler Realized;

        #endregion
    }

    public interface IVirtualSite<T>
    {
        #region Methods

        void OnRealizing(T node);

        #endregion
    }

    public interface IVirtualTarget<TNode, TMember>
    {
        #region Methods

        void OnRealizing(TNode node, TMember member);

        #endregion
    }

    public interface IVirtual<T> : Castle.Components.DictionaryAdapter.IVirtual
    {
        #region Methods

        /// <summary>
        /// Realize here returns T, while IVirtual.Realize returns void. Both have an empty
        /// parameter list, so an implementer must implement at least one of them explicitly.
        /// </summary>
        T Realize();
        /// <summary>
        /// Sites are added and removed one at a time. IVirtualSite&lt;T&gt;.OnRealizing takes the
        /// same T that Realize returns.
        /// </summary>
        void AddSite(Castle.Components.DictionaryAdapter.IVirtualSite<T> site);
        void RemoveSite(Castle.Components.DictionaryAdapter.IVirtualSite<T> site);

        #endregion
    }
}
