/*
 * Provides extension helpers of two kinds. One lists every ordering of a word's letters by
 * recursive in-place swapping. The other searches a WPF visual tree for descendants of a given
 * type, either the first match (optionally by name) or all of them lazily.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace חישוב_תורני.תוספות_למחלקות
{
    public static class כללי
    {
        /// <summary>
        /// Example: "אב" gives ["אב", "בא"]. Repeated letters give repeated entries, since n
        /// letters always give n! strings. An empty string gives an empty list, because the first
        /// call has k = 0 and m = -1, so neither branch adds anything.
        /// </summary>
        public static List<string> צירופים_למילה(this string מילה)
        {
            return GetPer(מילה.ToCharArray());
        }
        private static void Swap(ref char a, ref char b)
        {
            // When k equals i, both refs point at the same array slot, and the XOR sequence would
            // zero it. The equal-value check returns before that happens.
            if (a == b) return;

            a = (char)(a ^ b);
            b = (char)(b ^ a);
            a = (char)(a ^ b);
        }
        private static List<string> GetPer(char[] list)
        {
            List<string> lst = new List<string>();
            return GetPer(list, 0, list.Length - 1, lst);
        }

        /// <summary>
        /// Fixes position k to each remaining letter in turn and recurses on k + 1. When k reaches
        /// m, the whole array is one finished ordering.
        /// </summary>
        private static List<string> GetPer(char[] list, int k, int m, List<string> lst)
        {
            if (k == m)
                lst.Add(ArrayCharToString(list));
            else
                for (int i = k; i <= m; i++)
                {
                    Swap(ref list[k], ref list[i]);
                    GetPer(list, k + 1, m, lst);
                    // Swapping back restores the array, so the next i starts from the same order
                    // the loop began with.
                    Swap(ref list[k], ref list[i]);
                }
            return lst;
        }

        private static string ArrayCharToString(char[] list)
        {
            string result = "";
            foreach (var item in list)
                result += item.ToString();
            return result;
        }


        /// <summary>
        /// Depth-first search that returns the first match or null. A child of type T whose Name
        /// differs is not searched further, so a matching element nested inside it is never found.
        /// </summary>
        public static T FindChild<T>(this DependencyObject parent, string childName)
   where T : DependencyObject
        {
            // Confirm parent is valid. 
            if (parent == null) return null;

            T foundChild = null;

            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childrenCount; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                // If the child is not of the request child type child
                T childType = child as T;
                if (childType == null)
                {
                    // recursively drill down the tree
                    foundChild = FindChild<T>(child, childName);

                    // If the child is found, break so we do not overwrite the found child. 
                    if (foundChild != null) break;
                }
                else if (!string.IsNullOrEmpty(childName))
                {
                    var frameworkElement = child as FrameworkElement;
                    // If the child's name is set for search
                    if (frameworkElement != null && frameworkElement.Name == childName)
                    {
                        // if the child's name is of the request name
                        foundChild = (T)child;
                        break;
                    }
                }
                else
                {
                    // child element found.
                    foundChild = (T)child;
                    break;
                }
            }
            return foundChild;
        }

        /// <summary>
        /// Lazily yields every descendant of type T in pre-order: a child before its own
        /// descendants. Children that match are still searched inside. A null root yields nothing.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(this DependencyObject depObj)
  where T : DependencyObject
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }
                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }
    }
}
