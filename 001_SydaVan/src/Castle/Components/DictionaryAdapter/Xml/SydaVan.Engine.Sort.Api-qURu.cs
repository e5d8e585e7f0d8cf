namespace Castle.Components.DictionaryAdapter.Xml
{
    [System.Flags]
    public enum CursorFlags
    {
        /// <summary>
        /// Combination of 1 and 2, equal to 3. Multiple (4) and Mutable (8) are independent bits
        /// that can be added to it. For example, Elements | Mutable is 9.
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

        public static readonly Castle.Components.DictionaryAdapter.Xml.DefaultXmlReferenceFormat Instance;
        /// <summary>
        /// NumberStyles.Integer permits leading and trailing whitespace and a leading sign, but no
        /// decimal point or thousands separator.
        /// </summary>
        private const System.Globalization.NumberStyles IntegerStyle = System.Globalization.NumberStyles.Integer;
        private static readonly System.IFormatProvider Culture;

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter.Xml
{
    public static class DictionaryAdapterExtensions
    {
        #region Fields

        /// <summary>
        /// These strings are the lookup keys. Renaming one changes which stored entry is found.
        /// </summary>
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

        /// <summary>
        /// Substitution pair applied when a key is built. AllowMultiple on the attribute lets
        /// several pairs apply to the same property or interface.
        /// </summary>
        private readonly string oldValue;
        private readonly string newValue;

        #endregion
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

            private int hashCode;

            #endregion
        }

        #endregion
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

        private static readonly System.Guid emptyGuid;

        #endregion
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

        T Realize();
        void AddSite(Castle.Components.DictionaryAdapter.IVirtualSite<T> site);
        void RemoveSite(Castle.Components.DictionaryAdapter.IVirtualSite<T> site);

        #endregion
    }
}
