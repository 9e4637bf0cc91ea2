// Stand-in for UnityEngine.Events (UnityEngine.CoreModule): UnityAction delegates and UnityEvent with
// AddListener, RemoveListener, RemoveAllListeners and Invoke. Scenes are built in code, so the listeners
// Unity keeps as "persistent" (set in the inspector) are added by the start's table with AddListener.
// A UI component's event belongs to that component: a copy made by Instantiate gets its own event with
// the same listeners; a listener that is a method of a component inside the copied tree is pointed at
// that component's copy, as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public abstract class UnityEventBase
    {
        internal readonly List<Delegate> calls = new List<Delegate>();
        internal Component owner;

        protected void Add(Delegate d) { if (d != null) calls.Add(d); }
        protected void Remove(Delegate d) => calls.RemoveAll(c => c.Equals(d));
        // Listeners added while the event runs wait for the next Invoke, as in Unity.
        protected Delegate[] Calls() => calls.ToArray();
        public void RemoveAllListeners() => calls.Clear();

        /// <summary>The event of a UI component, made its own when the component is a copy (Instantiate).</summary>
        internal static T Own<T>(ref T ev, Component by) where T : UnityEventBase, new()
        {
            ev ??= new T();
            if (ReferenceEquals(ev.owner, null)) ev.owner = by;
            else if (!ReferenceEquals(ev.owner, by))
            {
                var from = ev.owner;
                var copy = new T { owner = by };
                copy.calls.AddRange(ev.calls.Select(d => Repoint(d, from, by)));
                ev = copy;
            }
            return ev;
        }

        static Delegate Repoint(Delegate d, Component from, Component to)
        {
            if (d.Method.IsStatic || d.Target is not Component t) return d;
            var m = Counterpart(t, from, to);
            return m == null ? d : Delegate.CreateDelegate(d.GetType(), m, d.Method);
        }

        // The component that stands in `to`'s tree where `t` stands in the tree of `from` (of which `to` is a copy).
        static Component Counterpart(Component t, Component from, Component to)
        {
            Transform a = from.transform, b = to.transform;
            if (a == null || b == null || t.transform == null) return null;
            while (!t.transform.IsChildOf(a))
            {
                a = a.parent; b = b?.parent;
                if (a == null || b == null || !a.gameObject.components.Select(c => c.GetType()).SequenceEqual(b.gameObject.components.Select(c => c.GetType()))) return null;
            }
            var path = new List<int>();
            for (var x = t.transform; x != a; x = x.parent) path.Insert(0, x.GetSiblingIndex());
            foreach (var i in path) { if (i >= b.childCount) return null; b = b.GetChild(i); }
            int k = Array.IndexOf(t.gameObject.GetComponents(t.GetType()), t);
            var same = b.gameObject.GetComponents(t.GetType());
            return k >= 0 && k < same.Length ? same[k] : null;
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => Add(call);
        public void RemoveListener(UnityAction call) => Remove(call);
        public void Invoke() { foreach (UnityAction c in Calls()) c(); }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => Add(call);
        public void RemoveListener(UnityAction<T0> call) => Remove(call);
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> c in Calls()) c(arg0); }
    }

    [Serializable]
    public class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> call) => Add(call);
        public void RemoveListener(UnityAction<T0, T1> call) => Remove(call);
        public void Invoke(T0 arg0, T1 arg1) { foreach (UnityAction<T0, T1> c in Calls()) c(arg0, arg1); }
    }
}
