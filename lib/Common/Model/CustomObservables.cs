/*
 * Two ObservableCollection variants whose settable Count grows or shrinks the list to a requested
 * size, filling new slots with freshly constructed items, so a bound count value can drive the
 * number of entries. One variant wraps each item with its position; the other stores items
 * directly. Both raise a Count change notification after resizing and offer array, list and
 * indexed read helpers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json;

namespace Common.Model
{
    /// <summary>
    /// Pairs a value with the position it was given when the indexable collection created it.
    /// </summary>
    public class IndexableWrapper<T>
    {
        public T Data { get; set; }
        public int Index { get; set; }
    }

    /// <summary>
    /// The new() constraint lets the Count setter create default items when the collection grows.
    /// </summary>
    public class CustomIndexableObservableCollection<T> : ObservableCollection<IndexableWrapper<T>> where T : new()
    {
        [JsonIgnore]
        public new int Count
        {
            get { return base.Count; }
            // Setting Count from 3 to 5 adds two wrappers with Index 3 and 4, because Index is
            // read before each Add; setting it to 2 instead removes the last item once.
            set
            {
                if (Count == value)
                    return;

                while (base.Count > value)
                {
                    // Removes the last wrapper instance; the wrapper has no equality override
                    // here, so removal goes by that reference.
                    base.Remove(this.Last());
                }

                while (value > base.Count)
                {
                    base.Add(new IndexableWrapper<T>() { Data = new T(), Index = base.Count});
                }

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            }
        }

        public T[] GetItemsAsArray()
        {
            return this.Select(x => x.Data).ToArray();
        }

        public List<T> GetItems()
        {
            return this.Select(x => x.Data).ToList();
        }

        public T GetItem(int idx)
        {
            // Only the upper bound is checked; an index at or past Count returns default(T).
            if (idx < Count)
            {
                return this.ToList().ElementAt(idx).Data;
            }

            return default(T);
        }
    }

    public class CustomObservableCollection<T> : ObservableCollection<T> where T : new()
    {
        [JsonIgnore]
        public new int Count
        {
            get { return base.Count; }
            // Shrinks from the end first, then appends new T() items; an unchanged value returns
            // early without raising a notification.
            set
            {
                if (Count == value)
                    return;

                while (base.Count > value)
                {
                    base.RemoveAt(base.Count - 1);
                }

                while (value > base.Count)
                {
                    base.Add(new T());
                }

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            }
        }

        public List<T> GetItems()
        {
            return this.ToList();
        }

        public T[] GetItemsAsArray()
        {
            return this.ToArray();
        }

        public T GetItem(int idx)
        {
            if (idx < Count)
            {
                return this.ToList().ElementAt(idx);
            }

            return default(T);
        }

        /// <summary>
        /// Raises the Count notification without resizing, for code that changed the collection
        /// through other members.
        /// </summary>
        public void NotifyCount()
        {
            this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
        }
    }
}
