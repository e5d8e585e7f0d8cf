/*
 * Declares the contracts through which the dictionary adapter is extended: key builders, property
 * getters and setters, initializers, copy and equality strategies, editing, notification and
 * validation. It also holds two working types. BindingListInitializer links a BindingList<T> to up
 * to five owner callbacks: AddingNew supplies new items, and ListChanged sends each add, change,
 * delete or reset to the matching callback. When the add or change callback returns an item, that
 * item is written back into the list while ListScope holds list events off. DynamicValue<T>
 * exposes a typed Value through the untyped IDynamicValue.GetValue.
 */
namespace Castle.Components.DictionaryAdapter
{
    public interface IValueInitializer
    {
        #region Methods

        void Initialize(IDictionaryAdapter dictionaryAdapter, object value);

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public partial class BindingListInitializer<T> : IValueInitializer
    {
        #region Fields

        /// <summary>
        /// Any of the five callbacks may be null. Initialize then attaches no AddingNew handler
        /// (for addNew), or the ListChanged handler returns early for that kind of change.
        /// </summary>
        private readonly System.Func<object> addNew;
        private readonly System.Func<int, object, object> addAt;
        private readonly System.Func<int, object, object> setAt;
        private readonly System.Action<int> removeAt;
        private readonly System.Action reset;
        /// <summary>
        /// Set by the AddingNew handler and cleared by the next ItemAdded. There is one flag per
        /// initializer instance, so every list this instance initializes shares it.
        /// </summary>
        private bool addingNew;

        #endregion

        /// <summary>
        /// Only stores the callbacks. Nothing is attached to a list until Initialize runs.
        /// </summary>
        public BindingListInitializer(System.Func<object> addNew, System.Func<int, object, object> addAt, System.Func<int, object, object> setAt, System.Action<int> removeAt, System.Action reset)
        {
            this.addNew = addNew;
            this.addAt = addAt;
            this.setAt = setAt;
            this.removeAt = removeAt;
            this.reset = reset;
        }

        /// <summary>
        /// Hooks the BindingList&lt;T&gt; value so its changes reach the callbacks. An item that
        /// addAt or setAt hands back replaces the list's item, with list events held off meanwhile.
        /// </summary>
        public void Initialize(IDictionaryAdapter dictionaryAdapter, object value)
        {
            // A direct cast, so a value that is not a BindingList<T> throws InvalidCastException.
            // A null value passes the cast and then fails with NullReferenceException at the first
            // event subscription.
            var list = (System.ComponentModel.BindingList<T>)value;
            if (addNew != null)
            {
                list.AddingNew += (sender, e) =>
                {
                    // BindingList.AddNew raises AddingNew and adds e.NewObject. It then raises
                    // ListChanged with ItemAdded, which is where the flag is seen.
                    e.NewObject = addNew();
                    addingNew = true;
                };
            }
            list.ListChanged += (sender, e) =>
            {
                object item;
                switch (e.ListChangedType)
                {
                    case System.ComponentModel.ListChangedType.ItemAdded:
                        // An item made by addNew is already known to the owner.
                        if (addingNew)
                        {
                            // Clearing the flag here means only the single ItemAdded that follows
                            // AddingNew is skipped. A later Add or Insert reaches addAt again.
                            addingNew = false;
                            return;
                        }
                        if (addAt == null)
                            return;
                        // The callback gets the index and the item the list holds there. Example:
                        // Add(x) lands at index 3, so addAt(3, x) runs; if it returns y, the code
                        // below sets list[3] = y.
                        item = addAt(e.NewIndex, list[e.NewIndex]);
                        break;
                    case System.ComponentModel.ListChangedType.ItemChanged:
                        if (setAt == null)
                            return;
                        // BindingList raises ItemChanged both for an indexer set and for a
                        // property change on an item that implements INotifyPropertyChanged. setAt
                        // therefore sees both kinds of change.
                        item = setAt(e.NewIndex, list[e.NewIndex]);
                        break;
                    // At ItemDeleted the item is already gone from the list, so only its former
                    // index can be passed on.
                    case System.ComponentModel.ListChangedType.ItemDeleted:
                        if (removeAt != null)
                            removeAt(e.NewIndex);
                        return;
                    // BindingList raises Reset for Clear() and ResetBindings(). reset takes no
                    // arguments, so the owner must rebuild from the list as a whole.
                    case System.ComponentModel.ListChangedType.Reset:
                        if (reset != null)
                            reset();
                        return;
                    // ItemMoved and the PropertyDescriptor change kinds are ignored.
                    default:
                        return;
                }
                // A null result leaves the list's item as it is.
                if (item != null)
                {
                    // Setting the indexer would raise ItemChanged and call setAt again for the
                    // item just stored. ListScope turns events off so the write does not re-enter
                    // this handler. (T)item throws InvalidCastException if the callback returns
                    // something that is not a T.
                    using (new ListScope(list))
                        list[e.NewIndex] = (T)item;
                }
            };
        }

        #region Inner Types

        private partial class ListScope : System.IDisposable
        {
            #region Fields

            private readonly bool raiseListChangedEvents;
            private readonly System.ComponentModel.BindingList<T> list;

            #endregion

            public ListScope(System.ComponentModel.BindingList<T> list)
            {
                this.list = list;
                // Keeps the previous setting so that Dispose restores it rather than forcing
                // events on. A list that already had events off stays off, and nested scopes
                // unwind correctly.
                raiseListChangedEvents = list.RaiseListChangedEvents;
                list.RaiseListChangedEvents = false;
            }

            public void Dispose()
            {
                list.RaiseListChangedEvents = raiseListChangedEvents;
            }
        }

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public interface IBindingListSource
    {
        #region Properties

        System.ComponentModel.IBindingList AsBindingList { get; }

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public class DynamicDictionary : System.Dynamic.DynamicObject
    {
        #region Fields

        private readonly System.Collections.IDictionary dictionary;

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public abstract partial class DynamicValue<T> : Castle.Components.DictionaryAdapter.IDynamicValue<T>
    {
        #region Properties

        public abstract T Value { get; }

        #endregion

        public object GetValue()
        {
            // Reads the abstract Value on each call. When T is a value type, the result is boxed
            // each time.
            return Value;
        }
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public interface ICollectionProjection : System.Collections.ICollection
    {
        #region Methods

        void Replace(System.Collections.IEnumerable source);
        void Clear();
        void ClearReferences();

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public interface ICondition
    {
        #region Methods

        bool SatisfiedBy(object value);

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public interface IDictionaryBehavior
    {
        #region Properties

        int ExecutionOrder { get; }

        #endregion

        #region Methods

        /// <summary>
        /// The implementations in this document return the same instance rather than a new object.
        /// </summary>
        Castle.Components.DictionaryAdapter.IDictionaryBehavior Copy();

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public interface IDictionaryBehaviorBuilder
    {
        #region Methods

        object[] BuildBehaviors();

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public interface IDictionaryCoerceStrategy
    {
        #region Methods

        object Coerce(Castle.Components.DictionaryAdapter.IDictionaryAdapter adapter, System.Type type);

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public interface IDictionaryCopyStrategy
    {
        #region Methods

        /// <summary>
        /// selector is passed by ref, so an implementation can replace it and the caller then sees
        /// the replaced delegate.
        /// </summary>
        bool Copy(Castle.Components.DictionaryAdapter.IDictionaryAdapter source, Castle.Components.DictionaryAdapter.IDictionaryAdapter target, ref System.Func<Castle.Components.DictionaryAdapter.PropertyDescriptor, bool> selector);

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public interface IDictionaryCreateStrategy
    {
        #region Methods

        object Create(Castle.Components.DictionaryAdapter.IDictionaryAdapter adapter, System.Type type, System.Collections.IDictionary dictionary);

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public interface IDictionaryEdit : System.ComponentModel.IRevertibleChangeTracking, System.ComponentModel.IChangeTracking, System.ComponentModel.IEditableObject
    {
        #region Properties

        bool CanEdit { get; }
        bool IsEditing { get; }
        bool SupportsMultiLevelEdit { get; set; }

        #endregion

        #region Methods

        System.IDisposable SuppressEditingBlock();
        void SuppressEditing();
        void ResumeEditing();

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public interface IDictionaryEqualityHashCodeStrategy
    {
        #region Methods

        bool Equals(Castle.Components.DictionaryAdapter.IDictionaryAdapter adapter1, Castle.Components.DictionaryAdapter.IDictionaryAdapter adapter2);
        /// <summary>
        /// Returns a bool and passes the hash back through the out parameter.
        /// MemberwiseEqualityHashCodeStrategy always returns true.
        /// </summary>
        bool GetHashCode(Castle.Components.DictionaryAdapter.IDictionaryAdapter adapter, out int hashCode);

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public interface IDictionaryInitializer : Castle.Components.DictionaryAdapter.IDictionaryBehavior
    {
        #region Methods

        void Initialize(Castle.Components.DictionaryAdapter.IDictionaryAdapter dictionaryAdapter, object[] behaviors);

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public interface IDictionaryKeyBuilder : Castle.Components.DictionaryAdapter.IDictionaryBehavior
    {
        #region Methods

        string GetKey(Castle.Components.DictionaryAdapter.IDictionaryAdapter dictionaryAdapter, string key, Castle.Components.DictionaryAdapter.PropertyDescriptor property);

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public interface IDictionaryMetaInitializer : Castle.Components.DictionaryAdapter.IDictionaryBehavior
    {
        #region Methods

        void Initialize(Castle.Components.DictionaryAdapter.IDictionaryAdapterFactory factory, Castle.Components.DictionaryAdapter.DictionaryAdapterMeta dictionaryMeta);
        bool ShouldHaveBehavior(object behavior);

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public interface IDictionaryNotify : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
    {
        #region Properties

        bool CanNotify { get; }
        bool ShouldNotify { get; }

        #endregion

        #region Methods

        System.IDisposable SuppressNotificationsBlock();
        void SuppressNotifications();
        void ResumeNotifications();

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public interface IDictionaryPropertyGetter : Castle.Components.DictionaryAdapter.IDictionaryBehavior
    {
        #region Methods

        object GetPropertyValue(Castle.Components.DictionaryAdapter.IDictionaryAdapter dictionaryAdapter, string key, object storedValue, Castle.Components.DictionaryAdapter.PropertyDescriptor property, bool ifExists);

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public interface IDictionaryPropertySetter : Castle.Components.DictionaryAdapter.IDictionaryBehavior
    {
        #region Methods

        /// <summary>
        /// value is passed by ref. NewGuidAttribute relies on this: it returns whatever value the
        /// setter chain leaves in the variable.
        /// </summary>
        bool SetPropertyValue(Castle.Components.DictionaryAdapter.IDictionaryAdapter dictionaryAdapter, string key, ref object value, Castle.Components.DictionaryAdapter.PropertyDescriptor property);

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public interface IDictionaryValidate : System.ComponentModel.IDataErrorInfo
    {
        #region Properties

        bool CanValidate { get; set; }
        bool IsValid { get; }

        #endregion

        #region Methods

        Castle.Components.DictionaryAdapter.DictionaryValidateGroup ValidateGroups(params object[] groups);
        void AddValidator(Castle.Components.DictionaryAdapter.IDictionaryValidator validator);

        #endregion

        #region Properties

        System.Collections.Generic.IEnumerable<Castle.Components.DictionaryAdapter.IDictionaryValidator> Validators { get; }

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public interface IDynamicValue
    {
        #region Methods

        object GetValue();

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public interface IDynamicValue<T> : Castle.Components.DictionaryAdapter.IDynamicValue
    {
        #region Properties

        /// <summary>
        /// DynamicValue&lt;T&gt; shows the expected pairing: GetValue returns this typed Value as
        /// an object.
        /// </summary>
        T Value { get; }

        #endregion
    }
}

namespace Castle.Components.DictionaryAdapter
{
    public interface IPropertyDescriptorInitializer : Castle.Components.DictionaryAdapter.IDictionaryBehavior
    {
        #region Methods

        void Initialize(Castle.Components.DictionaryAdapter.PropertyDescriptor propertyDescriptor, object[] behaviors);

        #endregion
    }
}
