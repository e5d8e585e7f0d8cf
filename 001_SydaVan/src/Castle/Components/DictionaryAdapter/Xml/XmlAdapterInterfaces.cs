/*
 * Declares contracts used by the XML layer. They cover configuring an object with a typed value,
 * turning a source into a typed realizable view, reading an XML local name, namespace and CLR type
 * from a behavior, and selecting or collecting the item nodes of a collection under a parent node.
 */
namespace Castle.Components.DictionaryAdapter.Xml
{
    public interface IConfigurable<T>
    {
        #region Methods

        void Configure(T value);

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter.Xml
{
    public interface IRealizableSource
    {
        #region Methods

        Castle.Components.DictionaryAdapter.Xml.IRealizable<T> AsRealizable<T>();

        #endregion
    }

    /// <summary>
    /// IRealizable&lt;T&gt; extends IRealizableSource, so a realizable value can itself be asked
    /// for another typed view through AsRealizable.
    /// </summary>
    public interface IRealizable<T> : Castle.Components.DictionaryAdapter.Xml.IRealizableSource
    {
        #region Properties

        bool IsReal { get; }
        T Value { get; }

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter.Xml
{
    public interface IXmlBehaviorSemantics<T>
    {
        #region Methods

        string GetLocalName(T behavior);
        string GetNamespaceUri(T behavior);
        System.Type GetClrType(T behavior);

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter.Xml
{
    public interface IXmlCollectionAccessor : Castle.Components.DictionaryAdapter.Xml.IXmlAccessor
    {
        #region Methods

        Castle.Components.DictionaryAdapter.Xml.IXmlCursor SelectCollectionItems(Castle.Components.DictionaryAdapter.Xml.IXmlNode parentNode, bool mutable);
        /// <summary>
        /// The results go into the caller's IList rather than a new list, and the reference manager
        /// is passed along with the parent adapter.
        /// </summary>
        void GetCollectionItems(Castle.Components.DictionaryAdapter.Xml.IXmlNode parentNode, Castle.Components.DictionaryAdapter.IDictionaryAdapter parentObject, Castle.Components.DictionaryAdapter.Xml.XmlReferenceManager references, System.Collections.IList values);

        #endregion
    }
}
