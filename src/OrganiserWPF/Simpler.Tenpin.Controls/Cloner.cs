/*
 * Copies every writable public property from one object of type T to another by reflection, either
 * into a new instance or into an existing one. The copy is shallow, so reference-typed values end
 * up shared by both objects. The in-place copy also calls a public NotifyPropertyChanged(string)
 * method on the destination after each property, when one exists, so bindings refresh.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Reflection;
using Simpler.Tenpin.Controls;


namespace Simpler.Tenpin.Controls
{
    public static class Cloner<T> where T : new()
    {
        public static T Clone(T source)
        {
            var clone = new T();
            foreach (var prop in typeof(T).GetProperties())
                if (prop.CanWrite) prop.SetValue(clone, prop.GetValue(source, null), null);
            return clone;
        }
        public static void Clone(T source, T destination)
        {
            var notify = destination.GetType().GetMethod("NotifyPropertyChanged", new Type[] {typeof(string)});
            foreach (var prop in typeof(T).GetProperties())
                if (prop.CanWrite) {
                    prop.SetValue(destination, prop.GetValue(source, null), null);
                    if(notify != null) notify.Invoke(destination, new object[] { prop.Name });
                }
        }
        public static void CreateClone(T source, ref T destination)
        {
            // Whatever object the caller passed in is replaced by a new one, not filled.
            destination = new T();
            Clone(source, destination);
        }
    }
}
