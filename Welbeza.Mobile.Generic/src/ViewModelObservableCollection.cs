using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Welbeza.Mobile.Generic
{
    /// <summary>
    /// Raises CollectionUpdated once when the outermost update ends, and after each change made
    /// outside an update. CollectionChanged still fires for every change.
    /// </summary>
    public class ViewModelObservableCollection<T> : ObservableCollection<T>
    {
        private int updating;

        public event Action<ViewModelObservableCollection<T>> CollectionUpdated;

        public void StartUpdating()
        {
            updating++;
        }

        public void EndUpdating()
        {
            if (updating > 0 && --updating == 0)
                RaiseCollectionUpdated();
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);

            if (updating == 0)
                RaiseCollectionUpdated();
        }

        private void RaiseCollectionUpdated()
        {
            var handler = CollectionUpdated;
            if (handler != null)
                handler(this);
        }
    }
}
