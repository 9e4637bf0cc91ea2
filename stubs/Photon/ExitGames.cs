// Stand-in for ExitGames.Client.Photon (the Photon client library under PUN 2), in-process, no cloud:
// only its Hashtable, which custom properties use.
using System.Collections.Generic;

namespace ExitGames.Client.Photon
{
    /// <summary>Photon's Hashtable: a dictionary whose indexer answers null for a missing key.</summary>
    public class Hashtable : Dictionary<object, object>
    {
        public Hashtable() { }
        public Hashtable(int capacity) : base(capacity) { }
        public new object this[object key]
        {
            get => TryGetValue(key, out var v) ? v : null;
            set => base[key] = value;
        }
        public override string ToString() => "{" + string.Join(", ", System.Linq.Enumerable.Select(this, p => $"({p.Key.GetType().Name}){p.Key}=({p.Value?.GetType().Name}){p.Value}")) + "}";
    }
}
