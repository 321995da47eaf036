/*
 * Extension methods that search the WPF visual tree by element type, used here to map a hit-tested
 * or focused element to the stop control that encloses it.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace tavl.Routing
{
    public static class VisualTreeUtils
    {
        /// <summary>
        /// Depth-first search: each child is tested before its descendants, and the first match in
        /// that order is returned, or null if none.
        /// </summary>
        public static TChildItem FindVisualChild<TChildItem>(this DependencyObject obj)
            where TChildItem : DependencyObject
        {
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                var child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is TChildItem)
                {
                    return (TChildItem)child;
                }

                var childOfChild = FindVisualChild<TChildItem>(child);
                if (childOfChild != null)
                {
                    return childOfChild;
                }
            }

            return null;
        }

        /// <summary>
        /// Descends only into children that do not match, so a match nested inside another match is
        /// left out of the list.
        /// </summary>
        public static IList<TChild> FindVisualChildren<TChild>(this DependencyObject obj)
            where TChild : DependencyObject
        {
            var list = new List<TChild>();
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                var child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is TChild)
                {
                    list.Add((TChild)child);
                }
                else
                {
                    list.AddRange(FindVisualChildren<TChild>(child));
                }
            }
            return list;
        }

        public static TParent FindVisualParent<TParent>(this DependencyObject obj)
            where TParent : DependencyObject
        {
            // Starts at the parent, so obj itself is never returned even when it is a TParent;
            // reaching the root gives null.
            var parent = VisualTreeHelper.GetParent(obj);
            if (parent == null)
            {
                return null;
            }
            return parent is TParent ? (TParent)parent : FindVisualParent<TParent>(parent);
        }
    }
}
