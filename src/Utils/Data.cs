/*
 * Generic helpers: one fills a new array with default-constructed elements, and two extension
 * methods run an action on each item of a sequence or repeatedly on one value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Utils
{
    public static class Data
    {
        public static void Initialize<T>(ref T[] array, int count) where T : new()
        {
            // The caller's array is replaced, not filled in place; count 0 gives an empty array.
            array = new T[count];
            for (int i = 0; i < count; i++)
                array[i] = new T();
        }

        public static void Perform<T>(this IEnumerable<T> collection, Action<T> action)
        {
            foreach (T item in collection)
                action(item);
        }

        public static void Perform<T>(this T arg, Action<T> action, int times)
        {
            // With times 0 or less the action never runs.
            for (int i = 0; i < times; i++)
                action(arg);
        }
    }
}
