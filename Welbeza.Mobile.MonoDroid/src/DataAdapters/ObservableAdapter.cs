using Android.App;
using Android.Widget;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Android.Views;
using Android.Content;
using Welbeza.Mobile.Generic;

namespace Welbeza.Mobile.MonoDroid.DataAdapters
{
    /// <summary>
    /// Base adapter that refreshes the list when the collection raises an event. Derived classes
    /// must override GetView, because this one only returns the recycled view.
    /// </summary>
    public class ObservableAdapter<T> : BaseAdapter<T> {
        protected readonly Activity context;
        protected readonly ObservableCollection<T> collection;

        /// <summary>
        /// SetCollectionEvents is virtual and called from the base constructor, so overrides run
        /// before the derived constructor body and must not rely on derived fields.
        /// </summary>
        public ObservableAdapter(Activity context, ObservableCollection<T> collection) : base() {
            this.context = context;
            this.collection = collection;
            SetCollectionEvents();
        }

        protected virtual void SetCollectionEvents() {
            // The handler stays attached and holds this adapter alive for as long as the
            // collection lives. The event must fire on the UI thread, because NotifyDataSetChanged
            // updates views.
            collection.CollectionChanged += (o, e) => { this.NotifyDataSetChanged(); } ;
        }

        public override int Count {
            get {
                return collection.Count;
            }
        }
     
        public override T this[int position] {
            get {
                return collection[position];
            }
        }
        public override long GetItemId(int position) {
            return position;
        }
     
        public override View GetView(int position, View convertView, ViewGroup parent) {
            return convertView;
        }
    }

    public class ViewModelObservableAdapter<T> : ObservableAdapter<T> {
        public ViewModelObservableAdapter(Activity context, ViewModelObservableCollection<T> collection) : base(context, collection) {}

        /// <summary>
        /// Replaces the per-change refresh with one refresh per CollectionUpdated event. The
        /// collection must really be a ViewModelObservableCollection, or the cast throws.
        /// </summary>
        protected override void SetCollectionEvents() {
            ((ViewModelObservableCollection<T>)collection).CollectionUpdated += (c) => { this.NotifyDataSetChanged(); };
        }
    }    

    /// <summary>
    /// Builds its rows either from a layout resource or through a caller-supplied factory. Filling
    /// the row is delegated to onFillView.
    /// </summary>
    public class SimpleListViewAdapter<T> : ViewModelObservableAdapter<T> {
        private int listItemResourceId;
        private OnCreateView onCreateView;
        private OnFillView onFillView;

        public delegate View OnCreateView(T item, View convertView, ViewGroup parent);
        public delegate void OnFillView(T item, View view);

        /// <summary>
        /// Constructs a simple list view adapter
        /// </summary>
        /// <param name="context">Current list activity</param>
        /// <param name="collection">Collection that holds the items that needs to be visualized</param>
        /// <param name="listItemResourceId">Identifier of the listitem resource</param>
        /// <param name="onFillView">Event that will be called when the items descendants need to be filled</param>
        public SimpleListViewAdapter(Activity context, ViewModelObservableCollection<T> collection, int listItemResourceId, OnFillView onFillView) : base (context, collection) {
            this.listItemResourceId = listItemResourceId;
            this.onCreateView = null;
            this.onFillView = onFillView;
        }

        /// <summary>
        /// Constructs a simple list view adapter
        /// </summary>
        /// <param name="context">Current list activity</param>
        /// <param name="collection">Collection that holds the items that needs to be visualized</param>
        /// <param name="onCreateView">Event that will be called if a new view instance needs to be created</param>
        /// <param name="onFillView">Event that will be called when the items descendants need to be filled</param>
        public SimpleListViewAdapter(Activity context, ViewModelObservableCollection<T> collection, OnCreateView onCreateView, OnFillView onFillView) : base(context, collection) {
            // No layout resource is given here, so onCreateView must always return a view. A null
            // result would lead to inflating resource id -1, which fails.
            this.listItemResourceId = -1;
            this.onCreateView = onCreateView;
            this.onFillView = onFillView;
        }

        public override View GetView(int position, View convertView, ViewGroup parent) {
            View view = convertView;

            // The factory receives the recycled view and decides whether to reuse it. Its result
            // takes the place of convertView.
            if(onCreateView != null)
                view = onCreateView(collection[position], view, parent);

            // Inflating with a null parent ignores the root layout parameters of the item layout.
            if (view == null) // If necessary create a new List item view 
                view = context.LayoutInflater.Inflate(listItemResourceId, null);

            if(onFillView != null)
                onFillView(collection[position], view);

            return view;
        }
    }

}
